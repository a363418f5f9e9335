// Stand-in for the Unity engine's player loop: the life cycle of scripts in Unity's order,
// coroutines, Invoke, delayed Destroy and scene loading. The host program and the tests drive it,
// one Step() a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static List<GameObject> objects = new List<GameObject>();
		static readonly List<(Object target, float at)> toDestroy = new List<(Object, float)>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static int pendingScene = -1;
		static readonly List<AsyncOperation> pendingOps = new List<AsyncOperation>();
		internal static int holdWake;
		static int order;

		/// <summary>Builds the scene of a build index; the host sets it.</summary>
		public static Action<int> SceneBuilder;
		/// <summary>The scenes' names, by build index.</summary>
		public static string[] SceneNames = new string[0];
		public static int CurrentScene { get; private set; } = -1;
		/// <summary>Every exception that a script threw, in order.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static Action<string> Log = Console.WriteLine;

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float at, repeat;
		}

		/// <summary>Destroys everything and starts the clock again, as a new run of the player.</summary>
		public static void Reset()
		{
			objects = new List<GameObject>();
			toDestroy.Clear();
			invokes.Clear();
			pendingOps.Clear();
			pendingScene = -1;
			holdWake = 0;
			CurrentScene = -1;
			Errors.Clear();
			Time.Reset();
			Input.Reset();
			Random.InitState(Settings.Int("UNITY_RANDOM_SEED", 12345));
		}

		internal static void Register(GameObject go)
		{
			go.sceneOrder = order++;
			objects.Add(go);
		}

		/// <summary>Runs build with the life cycle held, as while a scene loads.</summary>
		public static void Hold(Action build)
		{
			holdWake++;
			try { build(); }
			finally { holdWake--; }
		}

		/// <summary>Takes an object tree out of the scene, as a prefab that Instantiate copies.</summary>
		public static void MakePrefab(GameObject go)
		{
			HashSet<GameObject> tree = new HashSet<GameObject>(go.transform.Walk());
			objects.RemoveAll(tree.Contains);
		}

		public static List<GameObject> AllObjects() { return objects.Where(g => !g.destroyed).ToList(); }

		// ---- life cycle ----

		internal static void ComponentAdded(Component c)
		{
			if (holdWake == 0 && c is MonoBehaviour mb && c.gameObject.activeInHierarchy) WakeComponent(mb);
		}

		internal static void ActiveChanged(GameObject go)
		{
			if (holdWake > 0) return;
			foreach (GameObject g in go.transform.Walk())
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
				{
					if (g.activeInHierarchy) WakeComponent(mb);
					else
					{
						mb.StopAllCoroutines();
						SleepComponent(mb);
					}
				}
		}

		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (holdWake > 0 || !mb.awoken || !mb.gameObject.activeInHierarchy) return;
			if (mb.enabled) WakeComponent(mb);
			else SleepComponent(mb);
		}

		/// <summary>Runs Awake and OnEnable on every active script below go that has not had them.</summary>
		public static void Wake(GameObject go) { ActiveChanged(go); }

		static void WakeComponent(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			if (mb.enabled && !mb.enableSent && mb.gameObject.activeInHierarchy && !mb.destroyed)
			{
				mb.enableSent = true;
				Call(mb, "OnEnable");
			}
		}

		static void SleepComponent(MonoBehaviour mb)
		{
			if (!mb.enableSent) return;
			mb.enableSent = false;
			Call(mb, "OnDisable");
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return objects.ToList().Where(g => !g.destroyed && g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());
		}

		// ---- the frame ----

		/// <summary>Advances one frame.</summary>
		public static void Step()
		{
			Time.Advance();
			RunStarts();
			if (Time.timeScale > 0f)
			{
				// FixedUpdate runs exactly once per frame here whenever time moves. Unity runs it
				// once for each whole fixed timestep that has passed, which can be zero or several
				// times in one frame.
				Send("FixedUpdate");
				Physics.Step();
			}
			Send("Update");
			RunRoutines();
			RunInvokes();
			Send("LateUpdate");
			Input.EndFrame();
			RunDestroys();
			PlayerPrefs.Flush();
			if (pendingScene >= 0)
			{
				int scene = pendingScene;
				pendingScene = -1;
				LoadScene(scene);
			}
		}

		public static void Frames(int count) { for (int i = 0; i < count; i++) Step(); }
		public static void Seconds(float seconds) { Frames((int)Math.Ceiling(seconds / Time.frameTime)); }

		static void RunStarts()
		{
			List<MonoBehaviour> fresh;
			while ((fresh = Running().Where(mb => mb.enabled && mb.awoken && !mb.started).ToList()).Count > 0)
				foreach (MonoBehaviour mb in fresh)
				{
					if (mb.started || mb.destroyed || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
					mb.started = true;
					if (Call(mb, "Start") is IEnumerator routine) mb.StartCoroutine(routine);
				}
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour mb in Running())
				if (mb.enabled && mb.started && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, message);
		}

		/// <summary>Calls a method by name on a component, whatever its access; returns its result.</summary>
		public static object Call(object target, string name, params object[] args)
		{
			MethodInfo m = FindMethod(target.GetType(), name, args.Length);
			if (m == null) return null;
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Fail(e.InnerException);
				return null;
			}
		}

		internal static void Fail(Exception e)
		{
			Errors.Add(e);
			Log("Exception: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		public static MethodInfo FindMethod(Type type, string name, int argCount = 0)
		{
			if (methods.TryGetValue((type, name, argCount), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition);
			methods[(type, name, argCount)] = found;
			return found;
		}

		/// <summary>Sends a message to every script on an object, as SendMessage does.</summary>
		public static void SendMessage(GameObject go, string name, params object[] args)
		{
			// Here a disabled script is skipped and a missing method passes silently. Unity's
			// SendMessage also reaches disabled scripts and, by default, logs an error when no
			// script has the method.
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
				if (mb.enabled) Call(mb, name, args);
		}

		// ---- coroutines and Invoke ----

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine(owner, routine, name);
			if (!owner.gameObject.activeInHierarchy)
			{
				Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				c.done = true;
				return c;
			}
			owner.routines.Add(c);
			Advance(c);
			return c;
		}

		static void RunRoutines()
		{
			foreach (MonoBehaviour mb in Running().ToList())
				foreach (Coroutine c in mb.routines.ToList())
					if (!c.done && Ready(c)) Advance(c);
		}

		static bool Ready(Coroutine c)
		{
			switch (c.waiting)
			{
				case null: return true;
				case WaitForSeconds _: return Time.time >= c.resumeAt;
				case WaitUntil w: return w.predicate();
				case AsyncOperation op: return op.isDone;
				case WWW www: return www.isDone;
				case Coroutine inner: return inner.done;
				default: return true;
			}
		}

		static void Advance(Coroutine c)
		{
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Fail(e);
					more = false;
					c.stack.Clear();
					break;
				}
				if (c.done) return;
				if (!more)
				{
					c.stack.Pop();
					c.waiting = null;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested)
				{
					c.stack.Push(nested);
					continue;
				}
				c.waiting = y;
				if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
				if (Ready(c) && !(y == null || y is WaitForSeconds)) continue;
				return;
			}
			c.done = true;
			c.owner.routines.Remove(c);
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { target = target, method = method, at = Time.time + time, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour target, string method)
		{
			invokes.RemoveAll(i => i.target == target && i.method == method);
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToList())
			{
				if (i.target.destroyed) { invokes.Remove(i); continue; }
				if (Time.time < i.at || !invokes.Contains(i)) continue;
				if (i.repeat < 0) invokes.Remove(i);
				else i.at += Math.Max(i.repeat, Time.frameTime);
				if (i.target.gameObject.activeInHierarchy) Call(i.target, i.method);
			}
		}

		// ---- destroying ----

		internal static void ScheduleDestroy(Object obj, float at) { toDestroy.Add((obj, at)); }

		static void RunDestroys()
		{
			foreach (var d in toDestroy.Where(d => Time.time >= d.at).ToList())
			{
				toDestroy.Remove(d);
				DestroyNow(d.target);
			}
		}

		public static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (GameObject g in go.transform.Walk().Reverse())
				{
					foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>())
					{
						mb.StopAllCoroutines();
						SleepComponent(mb);
						if (mb.awoken) Call(mb, "OnDestroy");
						mb.destroyed = true;
					}
					foreach (Component c in g.components) c.destroyed = true;
					g.destroyed = true;
				}
				go.transform.parent?.children.Remove(go.transform);
				objects.RemoveAll(g => g.destroyed);
			}
			else if (obj is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour mb)
				{
					mb.StopAllCoroutines();
					SleepComponent(mb);
					if (mb.awoken) Call(mb, "OnDestroy");
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		// ---- scenes ----

		internal static AsyncOperation RequestLoad(int index)
		{
			pendingScene = index;
			AsyncOperation op = new AsyncOperation();
			pendingOps.Add(op);
			return op;
		}

		internal static int SceneIndex(string name) { return Array.IndexOf(SceneNames, name); }

		/// <summary>Destroys the objects not kept across loads, then builds the scene and wakes it.</summary>
		public static void LoadScene(int index)
		{
			foreach (GameObject g in AllObjects().Where(g => g.transform.parent == null && !g.keepOnLoad))
				DestroyNow(g);
			invokes.RemoveAll(i => i.target.destroyed);
			CurrentScene = index;
			holdWake++;
			try
			{
				SceneBuilder?.Invoke(index);
			}
			finally
			{
				holdWake--;
			}
			foreach (GameObject g in AllObjects().Where(g => g.transform.parent == null)) Wake(g);
			foreach (AsyncOperation op in pendingOps) op.isDone = true;
			pendingOps.Clear();
		}
	}
}
