// The scene's stand-in: builds in code what the game's scene file would hold, the root objects at the paths the
// scripts look up with the components Unity would have there, GameCore last. The engine stand-in fills the rest
// (inspector fields, children found by name). Used by the start (Program.cs) and by the tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Scene
{
	public static GameObject Load()
	{
		// Inspector fields that the scene leaves empty.
		EngineHost.emptyFields.Add("FENNOVO_Button.objIndicator");

		GameObject root = new GameObject("UI Root");
		root.SetActive(false);
		root.AddComponent<UIRoot>();
		root.AddComponent<Core.Global.GCore_Audio>();
		root.AddComponent<Core.Global.GCore_Effects>();
		root.AddComponent<Core.Global.GCore_Net>();
		root.AddComponent<Core.Global.SpriteCollection>();
		root.AddComponent<Core.Global.GCore_CurveCollection>();
		Child(root.transform, "Prefabs").gameObject.AddComponent<PrefabCollection>();
		Transform camera = Child(root.transform, "Camera");
		Transform scenes = Child(camera, "Scenes");
		Child(scenes, "Lang").gameObject.AddComponent<UI.UILang>();
		Child(scenes, "Login").gameObject.AddComponent<UI.UILogin>();
		Child(scenes, "MainMenu").gameObject.AddComponent<UI.UIMainMenu>();
		Child(scenes, "Reward").gameObject.AddComponent<UI.UIReward>();
		GameObject battle = Child(scenes, "Battle").gameObject;
		UI.UIBattle uiBattle = battle.AddComponent<UI.UIBattle>();
		// The four field lanes of each side sit apart, 170 as the hand's slots, so a dropped card reaches each lane:
		// a hand card dropped at (-255 + 170 * lane, 500) lands on that lane, at (-240, 250) in the discard box (CardComponent.OnDragEnd).
		for (int i = 0; i < 4; i++)
		{
			uiBattle.objAnchors[i].transform.localPosition = new Vector3(-255 + 170 * i, 0, 0);
			uiBattle.objAnchorsTarget[i].transform.localPosition = new Vector3(-255 + 170 * i, 250, 0);
		}
		battle.AddComponent<UI.Battle.MyDeck>();
		foreach (Transform scene in scenes) scene.gameObject.AddComponent<UIPanel>();
		Child(camera, "CardInformation").gameObject.AddComponent<UI.UICardInformation>();
		Child(camera, "HalpGirl").gameObject.AddComponent<HalpGirl>();
		Child(camera, "Tooltips").gameObject.AddComponent<UI.UITooltips>();
		new GameObject("UnityInApp").AddComponent<IAP.InAppManager>();

		// The language buttons' labels name each language in itself.
		string[] names = { "RU", "Русский", "EN", "English", "DE", "Deutsch", "FR", "Français", "IT", "Italiano", "SP", "Español", "JP", "日本語", "CH", "中文" };
		for (int i = 0; i < names.Length; i += 2)
			scenes.FindChild("Lang/btn_" + names[i] + "/Loc").GetComponent<UILabel>().text = names[i + 1];

		GameCore core = root.AddComponent<GameCore>();
		core.trSceneAnchor = scenes;
		core.sceneSwitcher = scenes.gameObject.AddComponent<Tools.FENNOVO_SceneSwitcher>();
		root.SetActive(true);
		return root;
	}

	static Transform Child(Transform parent, string name)
	{
		Transform t = new GameObject(name).transform;
		t.parent = parent;
		return t;
	}

	/// <summary>The object at the longest leading part of text that is a path ("UI Root/Camera/..."), without making it;
	/// the words after it go to rest.</summary>
	public static GameObject Find(string text, out string[] rest)
	{
		string[] words = text.Split(' ');
		for (int k = words.Length; k > 0; k--)
		{
			GameObject go = Lookup(string.Join(" ", words, 0, k));
			if (go != null)
			{
				rest = words[k..];
				return go;
			}
		}
		throw new ArgumentException("no object at " + text);
	}

	static GameObject Lookup(string path)
	{
		string[] parts = path.Trim('/').Split('/');
		foreach (GameObject root in EngineHost.roots)
		{
			if (root.name != parts[0]) continue;
			Transform t = root.transform;
			for (int i = 1; i < parts.Length && t != null; i++)
			{
				Transform next = null;
				foreach (Transform c in t)
					if (c.name == parts[i] && (next == null || !next.gameObject.activeSelf)) next = c;
				t = next;
			}
			if (t != null) return t.gameObject;
		}
		return null;
	}

	/// <summary>The renderer's stand-in: "path: text" of every label that is active in the hierarchy and not empty.</summary>
	public static List<string> Labels(string under = "")
	{
		List<string> lines = new List<string>();
		foreach (GameObject root in EngineHost.roots) Walk(root.transform, root.name, under.Trim('/'), lines);
		return lines;
	}

	static string Path(Transform t)
	{
		return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
	}

	static void Walk(Transform t, string path, string under, List<string> lines)
	{
		if (!t.gameObject.activeSelf || !(path.StartsWith(under) || under.StartsWith(path))) return;
		foreach (UILabel l in t.gameObject.GetComponents<UILabel>())
			if (l.enabled && !string.IsNullOrEmpty(l.text) && path.StartsWith(under)) lines.Add(path + ": " + l.text.Replace("\n", "\\n"));
		foreach (Transform c in t) Walk(c, path + "/" + c.name, under, lines);
	}

	/// <summary>Runs one typed command of the start (README.md).</summary>
	public static void Command(string line)
	{
		string[] w = line.Split(' ', 2);
		string rest = w.Length > 1 ? w[1] : "";
		string[] a = null;
		GameObject go = w[0] == "click" || w[0] == "send" || w[0] == "type" || w[0] == "drag" ? Find(rest, out a) : null;
		switch (w[0])
		{
		case "click":
			EngineHost.SendMessage(go, "OnPress", true);
			EngineHost.SendMessage(go, "OnPress", false);
			EngineHost.SendMessage(go, "OnClick");
			EngineHost.Frame();
			break;
		case "send":
			EngineHost.SendMessage(go, a[0], a.Length > 1 ? a[1] : null);
			EngineHost.Frame();
			break;
		case "type":
			go.GetComponent<UIInput>().value = string.Join(" ", a);
			break;
		case "key":
			EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true));
			EngineHost.Frame();
			break;
		case "drag":
			EngineHost.SendMessage(go, "OnDragStart");
			go.transform.position = new Vector3(float.Parse(a[0], CultureInfo.InvariantCulture), float.Parse(a[1], CultureInfo.InvariantCulture), 0);
			EngineHost.SendMessage(go, "OnDragEnd");
			EngineHost.Frame();
			break;
		case "wait":
			EngineHost.Run(float.Parse(rest, CultureInfo.InvariantCulture));
			break;
		case "show":
			foreach (string l in Labels(rest)) Console.WriteLine(l);
			break;
		case "panels":
			foreach (UIPanel p in Resources.FindObjectsOfTypeAll<UIPanel>())
				if (p.gameObject.activeInHierarchy) Console.WriteLine(Path(p.transform) + " [panel, alpha " + p.alpha.ToString("0.##", CultureInfo.InvariantCulture) + "]");
			break;
		case "notifications":
			foreach (var n in Assets.SimpleAndroidNotifications.NotificationManager.scheduled)
				Console.WriteLine(n.due.ToString("yyyy-MM-dd HH:mm") + " " + n.title + ": " + n.message);
			break;
		default:
			Console.WriteLine("! unknown command " + w[0]);
			break;
		}
	}
}
