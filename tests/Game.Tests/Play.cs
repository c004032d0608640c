using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>Starts the game as the start program does (Scene.Load, frames, typed commands) on fresh prefs.</summary>
	public static class Play
	{
		public static void Start(Action prefs = null)
		{
			EngineHost.Reset();
			EngineHost.logToConsole = false;
			EngineHost.prefsPath = null;
			EngineHost.systemLanguage = SystemLanguage.Unknown;
			EngineHost.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			PlayerPrefs.DeleteAll();
			prefs?.Invoke();
			Scene.Load();
			EngineHost.Run(1f);
		}

		public static void Do(params string[] commands)
		{
			foreach (string c in commands) Scene.Command(c);
		}

		/// <summary>The text of the active label at that path, or null.</summary>
		public static string Label(string path)
		{
			foreach (string l in Scene.Labels(path))
				if (l.StartsWith(path + ": ")) return l.Substring(path.Length + 2);
			return null;
		}

		public static bool Active(string path)
		{
			string[] rest;
			return Scene.Find(path, out rest).activeInHierarchy;
		}
	}
}
