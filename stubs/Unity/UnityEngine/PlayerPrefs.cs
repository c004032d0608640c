// Stand-in for UnityEngine.PlayerPrefs: a typed store (int, float and string kept apart, as Unity does) kept in the
// JSON file EngineHost.prefsPath names (null = memory only). Loaded on first use, written at the end of every frame
// when changed, and on Save(), EngineHost.ReloadPrefs() and quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints = new Dictionary<string, int>();
			public Dictionary<string, float> floats = new Dictionary<string, float>();
			public Dictionary<string, string> strings = new Dictionary<string, string>();
		}

		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };
		static Store store;
		static string loadedPath;
		static bool dirty;

		static PlayerPrefs() { AppDomain.CurrentDomain.ProcessExit += (s, e) => Flush(); }

		static Store S
		{
			get
			{
				if (store == null)
				{
					loadedPath = EngineHost.prefsPath;
					store = loadedPath != null && File.Exists(loadedPath)
						? JsonSerializer.Deserialize<Store>(File.ReadAllText(loadedPath), options) : new Store();
				}
				return store;
			}
		}

		static void Changed() { dirty = true; }

		public static void SetInt(string key, int value) { Remove(key); S.ints[key] = value; Changed(); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return S.ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetFloat(string key, float value) { Remove(key); S.floats[key] = value; Changed(); }
		public static float GetFloat(string key, float defaultValue) { float v; return S.floats.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetString(string key, string value) { Remove(key); S.strings[key] = value ?? ""; Changed(); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return S.strings.TryGetValue(key, out v) ? v : defaultValue ?? ""; }
		public static bool HasKey(string key) { return S.ints.ContainsKey(key) || S.floats.ContainsKey(key) || S.strings.ContainsKey(key); }
		public static void DeleteKey(string key) { if (HasKey(key)) { Remove(key); Changed(); } }
		public static void DeleteAll() { S.ints.Clear(); S.floats.Clear(); S.strings.Clear(); Changed(); }
		public static void Save() { dirty = true; Flush(); }

		/// <summary>A key holds one type at a time, as in Unity.</summary>
		static void Remove(string key) { S.ints.Remove(key); S.floats.Remove(key); S.strings.Remove(key); }

		internal static void Flush()
		{
			if (!dirty || store == null) return;
			dirty = false;
			if (loadedPath != null) File.WriteAllText(loadedPath, JsonSerializer.Serialize(store, options));
		}

		internal static void Reload()
		{
			Flush();
			store = null;
			Store unused = S;
		}
	}
}
