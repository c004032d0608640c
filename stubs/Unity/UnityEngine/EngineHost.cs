// Stand-in for Unity's player loop (not a Unity API): the host that the start program and the tests drive.
// It runs the MonoBehaviour messages as Unity calls them, the frame clock, coroutines, Invoke, delayed Destroy,
// key presses, and holds the settings the other stand-ins read (prefs file, URL map, language, network).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>Game time of one frame (Time.deltaTime), &gt; 0.</summary>
		public static float frameStep = 1f / 30f;
		/// <summary>PlayerPrefs file; null keeps them in memory only.</summary>
		public static string prefsPath;
		/// <summary>URL prefix → replacement, applied by WWW before sending.</summary>
		public static Dictionary<string, string> urlMap = new Dictionary<string, string>();
		public static NetworkReachability reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static SystemLanguage systemLanguage = SystemLanguage.Unknown;
		/// <summary>"Type.field" names that the scene leaves unassigned, so the scene-loading stand-in does not fill them.</summary>
		public static HashSet<string> emptyFields = new HashSet<string>();
		/// <summary>Set by Application.Quit.</summary>
		public static bool quitRequested;
		/// <summary>Debug.Log* print to the console.</summary>
		public static bool logToConsole = true;

		internal static readonly List<GameObject> allObjects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly HashSet<KeyCode> keysPending = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
		internal static double clock;
		internal static int frameCount;

		class Routine { public MonoBehaviour owner; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public double wake; public int frame; }
		class Timed { public Object target; public string method; public double due; }
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Timed> invokes = new List<Timed>(), destroys = new List<Timed>();
		static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Live root objects, in creation order.</summary>
		public static IEnumerable<GameObject> roots
		{
			get { foreach (GameObject go in allObjects.ToArray()) if (go.transform.parentValue is null && !go.destroyed) yield return go; }
		}

		/// <summary>One frame: Start for new behaviours, Update for active enabled ones (creation order), Invokes, coroutines,
		/// delayed destroys, end-of-frame destroys, key presses cleared, prefs written.</summary>
		public static void Frame()
		{
			frameCount++;
			clock += frameStep;
			keysDown.Clear();
			keysDown.UnionWith(keysPending);
			keysPending.Clear();
			MonoBehaviour[] list = behaviours.ToArray();
			foreach (MonoBehaviour mb in list)
				if (mb.isOnEnabled && !mb.isStarted) { mb.isStarted = true; Call(mb, "Start"); }
			foreach (MonoBehaviour mb in list)
			{
				if (!mb.isOnEnabled) continue;
				if (!mb.isStarted) { mb.isStarted = true; Call(mb, "Start"); if (!mb.isOnEnabled) continue; }
				Call(mb, "Update");
			}
			foreach (Timed t in invokes.ToArray())
			{
				if (t.due > clock + 1e-6) continue;
				invokes.Remove(t);
				if (!t.target.destroyed) Call(t.target, t.method);
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
				if (r.frame != frameCount && r.wake <= clock + 1e-6) Step(r);
			}
			foreach (Timed t in destroys.ToArray())
			{
				if (t.due > clock + 1e-6) continue;
				destroys.Remove(t);
				DestroyNow(t.target);
			}
			keysDown.Clear();
			PlayerPrefs.Flush();
		}

		/// <summary>Runs frames until that much game time has passed.</summary>
		public static void Run(float seconds)
		{
			int n = (int)Math.Ceiling(seconds / frameStep - 1e-3);
			for (int i = 0; i < n; i++) Frame();
		}

		/// <summary>Input.GetKeyDown(k) is true during the next Frame.</summary>
		public static void PressKey(KeyCode k) { keysPending.Add(k); }

		/// <summary>As Unity's SendMessage: calls method (any visibility, with or without arg) on every component of go that has it.
		/// A string arg is converted to the parameter's type.</summary>
		public static void SendMessage(GameObject go, string method, object arg = null)
		{
			bool received = false;
			if (go && go.activeInHierarchy)
			{
				foreach (Component c in go.components.ToArray())
				{
					if (!(c is MonoBehaviour) || c.destroyed) continue;
					MethodInfo m = Find(c.GetType(), method, arg == null ? 0 : 1) ?? Find(c.GetType(), method, arg == null ? 1 : 0);
					if (m == null) continue;
					received = true;
					object[] args = new object[m.GetParameters().Length];
					if (args.Length == 1)
					{
						Type pt = m.GetParameters()[0].ParameterType;
						args[0] = arg is string s && pt != typeof(string) && typeof(IConvertible).IsAssignableFrom(pt)
							? Convert.ChangeType(s, pt, CultureInfo.InvariantCulture) : arg;
					}
					Invoke(c, m, args);
				}
			}
			if (!received) Debug.LogWarning("SendMessage " + method + " has no receiver on " + (go ? go.name + (go.activeInHierarchy ? "" : " (inactive)") : "null"));
		}

		/// <summary>For tests: destroys every object at once (no messages), clears invokes, coroutines, keys and the clock.</summary>
		public static void Reset()
		{
			foreach (GameObject go in allObjects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			allObjects.Clear();
			behaviours.Clear();
			routines.Clear();
			invokes.Clear();
			destroys.Clear();
			keysPending.Clear();
			keysDown.Clear();
			clock = 0;
			frameCount = 0;
			quitRequested = false;
		}

		/// <summary>Writes pending prefs, then loads them again from prefsPath (a restart of the player's store).</summary>
		public static void ReloadPrefs() { PlayerPrefs.Reload(); }

		// ---- lifecycle ----

		/// <summary>Brings a behaviour's messages in line with its state: Awake once when first active in the hierarchy,
		/// then OnEnable/OnDisable as (active and enabled) changes.</summary>
		internal static void Refresh(MonoBehaviour mb)
		{
			if (mb.destroyed) return;
			if (!mb.isAwake && mb.gameObject.activeInHierarchy) { mb.isAwake = true; Call(mb, "Awake"); }
			bool want = mb.isAwake && !mb.destroyed && mb.enabledValue && mb.gameObject.activeInHierarchy;
			if (want && !mb.isOnEnabled) { mb.isOnEnabled = true; Call(mb, "OnEnable"); }
			else if (!want && mb.isOnEnabled) { mb.isOnEnabled = false; Call(mb, "OnDisable"); }
		}

		internal static void RefreshTree(Transform root)
		{
			foreach (MonoBehaviour mb in Collect(root, new List<MonoBehaviour>())) Refresh(mb);
		}

		static List<MonoBehaviour> Collect(Transform t, List<MonoBehaviour> list)
		{
			foreach (Component c in t.owner.components) if (c is MonoBehaviour mb) list.Add(mb);
			foreach (Transform child in t.children) Collect(child, list);
			return list;
		}

		internal static void DestroyLater(Object obj, float t)
		{
			if (obj is null || obj.destroyed || obj is Transform) return;
			destroys.Add(new Timed { target = obj, due = clock + Math.Max(0f, t) });
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			List<MonoBehaviour> dying = go is null ? new List<MonoBehaviour>() : Collect(go.transform, new List<MonoBehaviour>());
			if (obj is MonoBehaviour one) dying.Add(one);
			foreach (MonoBehaviour mb in dying)
				if (mb.isOnEnabled) { mb.isOnEnabled = false; Call(mb, "OnDisable"); }
			foreach (MonoBehaviour mb in dying)
				if (mb.isAwake) Call(mb, "OnDestroy");
			if (go is null)
			{
				Component c = (Component)obj;
				c.destroyed = true;
				c.owner.components.Remove(c);
				if (c is MonoBehaviour mb) behaviours.Remove(mb);
				return;
			}
			if (!(go.transform.parentValue is null)) go.transform.parentValue.children.Remove(go.transform);
			go.transform.parentValue = null;
			MarkDestroyed(go.transform);
		}

		static void MarkDestroyed(Transform t)
		{
			GameObject go = t.owner;
			go.destroyed = true;
			allObjects.Remove(go);
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour mb) behaviours.Remove(mb);
			}
			foreach (Transform child in t.children) MarkDestroyed(child);
		}

		// ---- coroutines and Invoke ----

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner };
			r.stack.Push(routine);
			routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			r.frame = frameCount;
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogError(e.ToString()); more = false; r.stack.Clear(); }
				if (!more) { if (r.stack.Count > 0) r.stack.Pop(); continue; }
				object cur = top.Current;
				if (cur is IEnumerator nested) { r.stack.Push(nested); continue; }
				r.wake = cur is WaitForSeconds w ? clock + w.seconds : clock;
				return;
			}
			routines.Remove(r);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time)
		{
			invokes.Add(new Timed { target = owner, method = method, due = clock + time });
		}

		// ---- messages by reflection ----

		/// <summary>The method of that name and parameter count, any visibility, declared on the type or a base type.</summary>
		static MethodInfo Find(Type type, string name, int paramCount)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == paramCount && !m.ContainsGenericParameters) return m;
			return null;
		}

		static void Call(Object target, string name)
		{
			Type type = target.GetType();
			MethodInfo m;
			if (!methodCache.TryGetValue((type, name), out m))
				methodCache[(type, name)] = m = Find(type, name, 0);
			if (m != null) Invoke(target, m, null);
		}

		/// <summary>As in Unity, an exception in a message is logged and the frame goes on.</summary>
		static void Invoke(Object target, MethodInfo m, object[] args)
		{
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogError((e.InnerException ?? e).ToString()); }
		}
	}
}
