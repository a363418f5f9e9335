// Stand-in for Unity's runtime services: Time, Input, Application, SceneManager, PlayerPrefs,
// Resources, SystemInfo, Debug, the coroutine yield types, WWW and the small components
// (AudioSource, Animator, Animation, Camera, Renderer, Material, UnityEngine.UI.Text).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Time
	{
		/// <summary>One frame of the stand-in lasts 1/60 s.</summary>
		public const float frameTime = 1f / 60f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		/// <summary>
		/// Always 1/60 s here; Unity measures the real time between frames, regardless of
		/// timeScale.
		/// </summary>
		public static float unscaledDeltaTime { get { return frameTime; } }
		public static float timeScale { get; set; } = 1f;

		internal static void Advance()
		{
			deltaTime = frameTime * timeScale;
			time += deltaTime;
		}
		internal static void Reset()
		{
			time = deltaTime = 0f;
			timeScale = 1f;
		}
	}

	public enum KeyCode { A = 97, B = 98, F = 102, K = 107, R = 114, X = 120, Mouse0 = 323 }

	/// <summary>Input fed from outside: the host's commands or a test.</summary>
	public class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static float horizontal;
		public static Vector3 acceleration { get; set; }

		public static void Press(KeyCode key)
		{
			if (held.Add(key)) down.Add(key);
		}
		public static void Release(KeyCode key)
		{
			if (held.Remove(key)) up.Add(key);
		}
		public static void SetAxis(string axisName, float value) { if (axisName == "Horizontal") horizontal = value; }

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && GetKeyDown(KeyCode.Mouse0); }
		/// <summary>
		/// Any axis other than "Horizontal" gives 0 here, and the value is exactly what SetAxis
		/// stored; Unity throws for an axis that is not set up and smooths keyboard axes over time.
		/// </summary>
		public static float GetAxis(string axisName) { return axisName == "Horizontal" ? horizontal : 0f; }

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
		}
		internal static void Reset()
		{
			held.Clear();
			EndFrame();
			horizontal = 0f;
			acceleration = Vector3.zero;
		}
	}

	public enum RuntimePlatform { Android = 11, IPhonePlayer = 8, LinuxPlayer = 13 }
	public enum SystemLanguage { English = 10, Vietnamese = 39 }

	public class Application
	{
		public static int targetFrameRate { get; set; } = -1;
		/// <summary>
		/// Fixed to LinuxPlayer in this stub; Unity reports the platform the player actually runs
		/// on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		/// <summary>From the setting UNITY_SYSTEM_LANGUAGE; English by default.</summary>
		public static SystemLanguage systemLanguage
		{
			get { return Enum.TryParse(Settings.Get("UNITY_SYSTEM_LANGUAGE", "English"), true, out SystemLanguage l) ? l : SystemLanguage.English; }
		}
		public static string loadedLevelName
		{
			get { int i = Engine.CurrentScene; return i >= 0 && i < Engine.SceneNames.Length ? Engine.SceneNames[i] : ""; }
		}
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static void LoadLevel(string name) { Engine.RequestLoad(Engine.SceneIndex(name)); }
		public static AsyncOperation LoadLevelAsync(int index) { return Engine.RequestLoad(index); }
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	namespace SceneManagement
	{
		public class SceneManager
		{
			public static void LoadScene(int sceneBuildIndex) { Engine.RequestLoad(sceneBuildIndex); }
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitUntil
	{
		internal readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
	}

	/// <summary>PlayerPrefs kept in the JSON file that the setting UNITY_PLAYERPREFS names.</summary>
	public class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;
		static bool dirty;

		static string FilePath { get { return Path.GetFullPath(Settings.Get("UNITY_PLAYERPREFS", "playerprefs.json")); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					values = File.Exists(loadedFrom)
						? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(loadedFrom))
						: new Dictionary<string, string>();
				}
				return values;
			}
		}

		static string Get(string key, char kind)
		{
			return Values.TryGetValue(key, out string v) && v[0] == kind ? v.Substring(2) : null;
		}
		static void Set(string key, char kind, string value)
		{
			Values[key] = kind + ":" + value;
			dirty = true;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v); }
		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString()); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			string v = Get(key, 'f');
			return v == null ? defaultValue : float.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
		}
		public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
		public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll()
		{
			Values.Clear();
			dirty = true;
		}
		public static void Save() { dirty = true; Flush(); }

		/// <summary>Every saved key with its kind and value, sorted by key.</summary>
		public static IEnumerable<KeyValuePair<string, string>> All() { return Values.OrderBy(p => p.Key, StringComparer.Ordinal); }

		internal static void Flush()
		{
			if (!dirty) return;
			dirty = false;
			File.WriteAllText(loadedFrom, JsonSerializer.Serialize(Values));
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; private set; }
	}

	/// <summary>Prefabs that the host registers by path, and TextAssets from the Resources/ folder.</summary>
	public static class Resources
	{
		public static readonly Dictionary<string, Object> Registered = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			if (Registered.TryGetValue(path, out Object o)) return o;
			foreach (string ext in new[] { ".txt", ".json", ".bytes", "" })
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
				if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
			}
			return null;
		}
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o = Load(path);
			return o != null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}
	}

	public class SystemInfo
	{
		public static string deviceModel { get { return Settings.Get("UNITY_DEVICE_MODEL", "Stand-in PC"); } }
		public static string deviceUniqueIdentifier { get { return Settings.Get("UNITY_DEVICE_ID", "standin-device-0001"); } }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log("[log] " + message); }
		public static void LogError(object message) { Engine.Log("[error] " + message); }
	}

	/// <summary>A real HTTP GET; text and error are set when it completes.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly Task<(string text, string error)> request;

		public WWW(string url) { request = Fetch(url); }

		static async Task<(string, string)> Fetch(string url)
		{
			try
			{
				using HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false);
				string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				return response.IsSuccessStatusCode ? (body, null) : (body, ((int)response.StatusCode) + " " + response.ReasonPhrase);
			}
			catch (Exception e)
			{
				return ("", e.Message);
			}
		}

		public bool isDone { get { return request.IsCompleted; } }
		public string text { get { return isDone ? request.Result.text : ""; } }
		public string error { get { return isDone ? request.Result.error : null; } }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }
		/// <summary>
		/// No sound is played, and isPlaying stays true until Stop; in Unity it turns false on its
		/// own when a clip that does not loop reaches its end.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// Empty body: Unity stores the parameter in the controller, but this stub keeps nothing.
		/// </summary>
		public void SetFloat(string name, float value) { }
	}

	/// <summary>A legacy animation whose clip, length seconds long, ends by turning its object off.</summary>
	public class Animation : MonoBehaviour
	{
		public float length = 1f;
		float played;
		void OnEnable() { played = 0; }
		void Update() { played += Time.deltaTime; if (played >= length) gameObject.SetActive(false); }
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera of the active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get { return Engine.AllObjects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public void SetColor(string name, Color value) { colors[name] = value; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public int lightmapIndex { get; set; } = -1;
		public Vector4 lightmapScaleOffset { get; set; }
	}

	namespace UI
	{
		public class Text : MonoBehaviour
		{
			public string text { get; set; } = "";
		}
	}
}
