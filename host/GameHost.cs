// The host's commands: what a player's taps, keys and tilts would do, and what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class GameHost
{
	public static Action<string> Print = Console.WriteLine;

	/// <summary>Starts the program at scene 0, with the settings of this machine.</summary>
	public static void Start(int scene = 0)
	{
		Engine.Reset();
		Scenes.Install();
		if (scene >= 0) Engine.LoadScene(scene);
	}

	/// <summary>Runs one command line; returns false on quit. An error is printed and the program goes on.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return true;
		try
		{
			switch (words[0])
			{
				case "frames": Engine.Frames(int.Parse(words[1])); break;
				case "wait": Engine.Seconds(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
				case "press": Input.Press(KeyCode.Mouse0); Engine.Step(); break;
				case "release": Input.Release(KeyCode.Mouse0); Engine.Step(); break;
				case "key":
					KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1], true);
					Input.Press(key);
					Engine.Step();
					Input.Release(key);
					break;
				case "steer": Input.SetAxis("Horizontal", float.Parse(words[1], CultureInfo.InvariantCulture)); break;
				case "call": Call(words[1], words.Skip(2).ToArray()); Engine.Step(); break;
				case "open": Object(words[1]).SetActive(true); break;
				case "close": Object(words[1]).SetActive(false); break;
				case "show": Show(words.Length > 1 ? words[1] : null); break;
				case "prefs":
					foreach (var p in PlayerPrefs.All()) Print(p.Key + " = " + p.Value);
					break;
				case "scene": Engine.LoadScene(int.Parse(words[1])); break;
				case "quit": return false;
				default: Print("unknown command: " + words[0]); break;
			}
		}
		catch (Exception e)
		{
			Print("error: " + (e is TargetInvocationException t ? t.InnerException : e).Message);
		}
		return true;
	}

	static GameObject Object(string path)
	{
		return Scenes.Find(path) ?? throw new ArgumentException("no object " + path);
	}

	/// <summary>Sends a handler to the scene's active component of that type (or the one on PATH/Type), or calls a static method or one of a new plain object.</summary>
	public static object Call(string target, params string[] args)
	{
		int dot = target.LastIndexOf('.');
		string typeName = target.Substring(0, dot), method = target.Substring(dot + 1), path = null;
		int slash = typeName.LastIndexOf('/');
		if (slash >= 0) { path = typeName.Substring(0, slash); typeName = typeName.Substring(slash + 1); }
		Type type = typeof(GUI_Menu).Assembly.GetType(typeName) ?? throw new ArgumentException("no class " + typeName);
		MethodInfo m = Engine.FindMethod(type, method, args.Length) ?? throw new ArgumentException("no method " + target + " with " + args.Length + " arguments");
		// The store's and the phone's answers are not buttons: only their stand-ins give them.
		if ((type == typeof(Purchaser) && method == "ProcessPurchase") || typeof(AndroidJavaProxy).IsAssignableFrom(type))
			throw new ArgumentException(target + " is a payment answer, not a button");
		object[] values = m.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
		object receiver = null;
		if (!m.IsStatic && path != null)
			receiver = Object(path).GetComponent(type) ?? throw new ArgumentException("no " + typeName + " on " + path);
		else if (!m.IsStatic && !typeof(Component).IsAssignableFrom(type))
			receiver = Activator.CreateInstance(type);
		else if (!m.IsStatic)
			receiver = Engine.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>())
				.FirstOrDefault(c => type.IsInstanceOfType(c) && c.enabled) ?? throw new ArgumentException("no active " + typeName);
		object result = m.Invoke(receiver, values);
		if (result is System.Collections.IEnumerator routine) ((MonoBehaviour)receiver).StartCoroutine(routine);
		else if (m.ReturnType != typeof(void)) Print(target + " -> " + Describe(result));
		return result;
	}

	static object Convert(string arg, Type type)
	{
		if (type == typeof(GameObject)) return Object(arg);
		if (typeof(Component).IsAssignableFrom(type)) return Object(arg).GetComponent(type);
		if (type.IsEnum) return Enum.Parse(type, arg, true);
		return System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
	}

	static string Describe(object value)
	{
		if (value is System.Collections.IEnumerable list && !(value is string))
			return "[" + string.Join(", ", list.Cast<object>().Select(Describe)) + "]";
		if (value == null) return "null";
		FieldInfo[] fields = value.GetType().GetFields();
		if (value.GetType().IsClass && !(value is string) && fields.Length > 0)
			return "{" + string.Join(", ", fields.Select(f => f.Name + "=" + f.GetValue(value))) + "}";
		return value.ToString();
	}

	/// <summary>Prints whether PATH is shown (a widget's alpha, whether its collider takes taps), then the active labels, sprites, sliders, bars and playing sounds under it, or in the whole scene.</summary>
	public static void Show(string path)
	{
		IEnumerable<GameObject> roots = path == null
			? Engine.AllObjects().Where(g => g.transform.parent == null)
			: new[] { Object(path) };
		if (path != null)
		{
			GameObject at = roots.First();
			UIWidget widget = at.GetComponent<UIWidget>();
			Collider box = at.GetComponent<Collider>();
			Print(path + (at.activeInHierarchy ? " shown" : " hidden")
				+ (widget != null ? ", alpha " + widget.alpha.ToString("0.###", CultureInfo.InvariantCulture) : "")
				+ (box != null ? ", taps " + (box.enabled ? "on" : "off") : ""));
		}
		foreach (GameObject root in roots)
			foreach (GameObject g in Engine.AllObjects().Where(g => g.activeInHierarchy && IsUnder(g.transform, root.transform)))
			{
				string at = Scenes.Path(g.transform);
				UILabel label = g.GetComponent<UILabel>();
				if (label != null && label.enabled && label.text != "") Print(at + " label: " + label.text);
				UnityEngine.UI.Text text = g.GetComponent<UnityEngine.UI.Text>();
				if (text != null && text.text != "") Print(at + " text: " + text.text);
				AudioSource audio = g.GetComponent<AudioSource>();
				if (audio != null && audio.isPlaying && audio.clip != null) Print(at + " audio: " + audio.clip.name + " at volume " + audio.volume);
				UISprite sprite = g.GetComponent<UISprite>();
				if (sprite != null && sprite.enabled && sprite.spriteName != "") Print(at + " sprite: " + sprite.spriteName);
				UIProgressBar bar = g.GetComponent<UIProgressBar>();
				if (bar != null) Print(at + " value: " + bar.value.ToString("0.###", CultureInfo.InvariantCulture));
				if (sprite != null && sprite.fillAmount < 1f) Print(at + " fill: " + sprite.fillAmount.ToString("0.###", CultureInfo.InvariantCulture));
			}
	}

	internal static bool IsUnder(Transform t, Transform root)
	{
		for (; t != null; t = t.parent) if (t == root) return true;
		return false;
	}
}
