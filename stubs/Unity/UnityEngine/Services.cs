// Stand-in for UnityEngine's engine services: Time, Input, KeyCode, Debug, Application, Screen, SystemInfo,
// Resources and the Android bridge, reporting a plain desktop driven by EngineHost.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch watch = Stopwatch.StartNew();

		/// <summary>The host's fixed frame step.</summary>
		public static float deltaTime { get { return EngineHost.frameStep; } }
		/// <summary>Time.timeScale is never set here, so the same fixed step.</summary>
		public static float unscaledDeltaTime { get { return EngineHost.frameStep; } }
		public static float realtimeSinceStartup { get { return (float)watch.Elapsed.TotalSeconds; } }
	}

	public static class Input
	{
		/// <summary>True only during the frame after EngineHost.PressKey(key).</summary>
		public static bool GetKeyDown(KeyCode key) { return EngineHost.keysDown.Contains(key); }
	}

	public enum KeyCode
	{
		Escape = 27, C = 99, E = 101, F, G, H, K = 107, L, O = 111, Q = 113, T = 116, U, V, W, Y = 121, Delete = 127, F5 = 286, F6,
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return true; } }
		public static void Log(object message) { if (EngineHost.logToConsole) Console.WriteLine(message); }
		public static void LogWarning(object message) { if (EngineHost.logToConsole) Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { if (EngineHost.logToConsole) Console.WriteLine("Error: " + message); }
	}

	public enum RuntimePlatform { OSXPlayer = 1, WindowsEditor = 7, IPhonePlayer = 8, LinuxPlayer = 13 }

	public enum SystemLanguage
	{
		Belarusian = 3, Bulgarian = 4, Chinese = 6, English = 10, French = 14, German = 15, Italian = 21, Japanese = 22,
		Russian = 30, Spanish = 34, Ukrainian = 38, Unknown = 42
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static SystemLanguage systemLanguage { get { return EngineHost.systemLanguage; } }
		public static NetworkReachability internetReachability { get { return EngineHost.reachability; } }

		/// <summary>Sets EngineHost.quitRequested and writes the prefs; the host decides when to stop.</summary>
		public static void Quit()
		{
			EngineHost.quitRequested = true;
			PlayerPrefs.Save();
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "Desktop"; } }
	}

	public static class Resources
	{
		/// <summary>A blank placeholder asset named after the path (a Sprite has a blank Texture2D); null for non-asset types.</summary>
		public static T Load<T>(string path) where T : Object
		{
			if (typeof(Component).IsAssignableFrom(typeof(T)) || typeof(T) == typeof(GameObject) || typeof(T).IsAbstract) return null;
			T asset = (T)Activator.CreateInstance(typeof(T), true);
			asset.name = path.Substring(path.LastIndexOf('/') + 1);
			return asset;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

		/// <summary>Every live GameObject or component of type T, inactive ones included.</summary>
		public static T[] FindObjectsOfTypeAll<T>() where T : Object
		{
			List<T> list = new List<T>();
			foreach (GameObject go in EngineHost.allObjects)
			{
				if (go is T g) list.Add(g);
				foreach (Component c in go.components)
					if (c is T t) list.Add(t);
			}
			return list.ToArray();
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }

		public void Dispose() { }

		/// <summary>No Java here: a string result is empty (no referral), anything else the default.</summary>
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			return typeof(ReturnType) == typeof(string) ? (ReturnType)(object)"" : default(ReturnType);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
