// The start: does Unity's part for the game and no more. It loads the scene (Scene.Load), runs frames at a fixed
// step and reads typed commands from standard input, one a line (see README.md).
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = "game.prefs", sheet = null, scene = "game";
		EngineHost.logToConsole = false;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			string v = args[i + 1];
			switch (args[i])
			{
			case "--prefs": prefs = v; break;
			case "--server": Core.Global.GCore_Net.serverAddress = v; break;
			case "--lang": EngineHost.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), v, true); break;
			case "--map": EngineHost.urlMap[v.Substring(0, v.IndexOf('='))] = v.Substring(v.IndexOf('=') + 1); break;
			case "--log": EngineHost.logToConsole = v == "on"; break;
			case "--sheet": sheet = v; break;
			case "--scene": scene = v; break;
			case "--net": EngineHost.reachability = v == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; break;
			default: Console.Error.WriteLine("unknown setting " + args[i]); return 2;
			}
		}
		EngineHost.prefsPath = prefs;
		GameObject root = scene == "bbox" ? Scene.LoadBBoxTest() : Scene.Load();
		if (sheet != null)
		{
			// The editor tool ticked on the root: downloads the sheet and writes Assets/Arch_Localization/Content.
			Core.Global.GCore_Localization loc = root.AddComponent<Core.Global.GCore_Localization>();
			loc.googleSpreadshitKey = sheet;
			loc.isGenerateLocalization = true;
		}
		EngineHost.Run(1f);
		string line;
		while (!EngineHost.quitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			try { Scene.Command(line); }
			catch (Exception e) { Console.WriteLine("! " + e.Message); }
		}
		if (EngineHost.quitRequested) Console.WriteLine("application quit");
		PlayerPrefs.Save();
		return 0;
	}
}
