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
		EngineHost.emptyFields.Add("UIMainMenu_Shop.pnlBoosters");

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
		UI.UILogin login = Child(scenes, "Login").gameObject.AddComponent<UI.UILogin>();
		// The login screen's widgets sit in their panels; the avatar picker (two panels with a sprite two levels down,
		// the arrows) has its own switcher inside the new-game panel, the second panel hidden; two title sprites (Russian, others).
		Under(login.pnlStart.transform, login.bntStartNewGame, login.bntStartLogIn);
		Under(login.pnlNewGame.transform, login.bntBackToStart, login.bntRegistrate, login.newGameDescr, login.inputLoginStart, login.inputPassStart,
			login.sprCheckedLogin.transform, login.sprCheckedPass.transform);
		Under(login.pnlLogIn.transform, login.inputLoginLogin, login.inputPassLogin, login.bntLogIn, login.bntBackToStart2);
		Transform avatar = Child(login.pnlNewGame.transform, "Avatar");
		avatar.gameObject.AddComponent<Tools.FENNOVO_SceneSwitcher>();
		Under(avatar, login.pnlAvatar1, login.pnlAvatar2, login.bntAvatarLeft, login.bntAvatarRight);
		login.pnlAvatar1.transform.FindChild("Frame/Avatar");
		login.pnlAvatar2.transform.FindChild("Frame/Avatar");
		login.pnlAvatar2.gameObject.SetActive(false);
		login.sprTitles = new[] { new Sprite(), new Sprite() };
		Child(scenes, "MainMenu").gameObject.AddComponent<UI.UIMainMenu>();
		// The shop's booster button opens the booster panel (named as UIMainMenu_Shop_Bossters.inst looks it up).
		Transform menu = scenes.FindChild("MainMenu");
		GameObject boosters = menu.FindChild("Shop_Booster").gameObject;
		boosters.AddComponent<UIMainMenu_Shop_Bossters>();
		menu.FindChild("Shop_Categories").GetComponent<UIMainMenu_Shop>().pnlBoosters = boosters.GetComponent<UIPanel>();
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
		UI.UICardInformation info = Child(camera, "CardInformation").gameObject.AddComponent<UI.UICardInformation>();
		// The card popup: everything but the blocker inside its anchor, the ability text inside its window, the upgrade
		// view inside pnlUpgrade with each cost label on its own row, and the Change button's caption two levels down.
		foreach (Transform t in info.transform)
			if (t != info.anchor.transform && t != info.blocker.transform) t.parent = info.anchor.transform;
		Under(info.windowAbility.transform, info.sprAbilityIco, info.sprAbilityDescr);
		Under(info.pnlUpgrade.transform, info.lblResGems, info.lblResGold, info.lblResOrbs, info.lblLevel, info.lblStr, info.lblHlth,
			info.btnUpgradeClose, info.btnUpgradeBackClose, info.btnUpgradeUpgrade);
		Under(Child(info.pnlUpgrade.transform, "CostGems"), info.lblCostGems);
		Under(Child(info.pnlUpgrade.transform, "CostGold"), info.lblCostGold);
		Under(Child(info.pnlUpgrade.transform, "CostOrbs"), info.lblCostOrbs);
		Child(Child(info.objBtnChange.transform, "Button"), "Label").gameObject.AddComponent<UILabel>();
		// The Upgrade button's click (its FENNOVO_Button, which the tutorial marks) opens the upgrade view.
		info.objBtnUpgrade.GetComponent<FENNOVO_Button>().onClickEvents.Add(new EventDelegate(info.UpgradeCard));
		Child(camera, "HalpGirl").gameObject.AddComponent<HalpGirl>();
		UI.UITooltips tips = Child(camera, "Tooltips").gameObject.AddComponent<UI.UITooltips>();
		// The dialog's frame and buttons show and hide with it.
		Under(tips.enableDialog.transform, tips.objFialogFrame.transform, tips.objButtonOk.transform, tips.objButtonYesNo.transform);
		new GameObject("UnityInApp").AddComponent<IAP.InAppManager>();

		// The language buttons' labels name each language in itself.
		string[] names = { "RU", "Русский", "EN", "English", "DE", "Deutsch", "FR", "Français", "IT", "Italiano", "SP", "Español", "JP", "日本語", "CH", "中文" };
		for (int i = 0; i < names.Length; i += 2)
			scenes.FindChild("Lang/btn_" + names[i] + "/Loc").GetComponent<UILabel>().text = names[i + 1];

		// The admin panel starts closed; clicking AdminPanel (its toggle) opens and closes it.
		Transform admin = scenes.FindChild("MainMenu/panelMain/AdminPanel/AdminAnchor");
		admin.gameObject.AddComponent<AdminFunctions_Add>();
		FENNOVO_ObjectManipulation adminSwitch = admin.gameObject.AddComponent<FENNOVO_ObjectManipulation>();
		admin.parent.gameObject.AddComponent<FENNOVO_Click>().onClick.Add(new EventDelegate(adminSwitch.onSwitchState));
		admin.gameObject.SetActive(false);

		// Debug tools: the notification manager, the FPS meter (its two templates kept with the prefabs), the sound test
		// panel (its sliders call SaveParams) and the effect test keys in the battle.
		Transform prefabs = root.transform.FindChild("Prefabs");
		root.AddComponent<FENNOVO.FENNOVO_NotificationManager>();
		Core.Global.GCore_FpsMeter fps = root.AddComponent<Core.Global.GCore_FpsMeter>();
		fps.FpsMeterPrefab.AddComponent<UI2DSprite>();
		fps.FpsMeterPrefab.transform.parent = prefabs;
		fps.FpsMeterLabelPrefab.AddComponent<UILabel>();
		fps.FpsMeterLabelPrefab.transform.parent = prefabs;
		Test_Audio sound = Child(camera, "TestAudio").gameObject.AddComponent<Test_Audio>();
		sound.slideBg.onChange.Add(new EventDelegate(sound.SaveParams));
		sound.slideFx.onChange.Add(new EventDelegate(sound.SaveParams));
		Child(battle.transform, "FXTest").gameObject.AddComponent<Core.Global.Arch_Effects.Arch_FX_testIniter>();

		// The effect prefabs GCore_Effects spawns by name (dEffects' and the test keys'), in an inactive holder: a sprite
		// that removes itself after its delay, with particles that its depth setter draws just above it.
		Transform effects = Child(root.transform, "Effects");
		effects.gameObject.SetActive(false);
		EngineHost.emptyFields.Add("EffectsDepthSetter.spr");
		List<string> fxNames = new List<string>(Core.Global.GCore_Effects.dEffects.Values) { "skull-3", "fx-cross-slash", "smoky-fire-1" };
		foreach (string n in fxNames)
		{
			GameObject fx = Child(effects, n).gameObject;
			fx.AddComponent<UI2DSprite>();
			fx.AddComponent<ParticleSystemRenderer>();
			fx.AddComponent<SelfDestruct>();
			if (Core.Global.GCore_Effects.dEffects.ContainsValue(n)) fx.AddComponent<Core.Global.Arch_Effects.EffectsDepthSetterBySprite>();
			else fx.AddComponent<Core.Global.Arch_Effects.EffectsDepthSetter>();
			root.GetComponent<Core.Global.GCore_Effects>().prefabEffects.Add(fx);
		}
		// The upgrade's twinkling star.
		GameObject star = prefabs.FindChild("Star").gameObject;
		star.AddComponent<UI2DSprite>();
		star.AddComponent<FENNOVO_Parallax>();
		star.AddComponent<StarAnimation>();

		GameCore core = root.AddComponent<GameCore>();
		core.trSceneAnchor = scenes;
		core.sceneSwitcher = scenes.gameObject.AddComponent<Tools.FENNOVO_SceneSwitcher>();
		root.SetActive(true);
		return root;
	}

	static void Under(Transform parent, params Component[] kids)
	{
		foreach (Component c in kids) c.transform.parent = parent;
	}

	/// <summary>The BBox test scene: Test_BBox alone (it wipes the prefs when it wakes) with its keys.</summary>
	public static GameObject LoadBBoxTest()
	{
		GameObject go = new GameObject("Test_BBox");
		go.AddComponent<Test_BBox>();
		return go;
	}

	static Transform Child(Transform parent, string name)
	{
		Transform t = new GameObject(name).transform;
		t.parent = parent;
		return t;
	}

	/// <summary>The object at the longest leading part of text that is a path ("UI Root/Camera/...", a part "name#k" being
	/// the k-th child of that name), without making it; the words after it go to rest.</summary>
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
				// "name#k" is the k-th child of that name (e.g. the 5th card of a list), else the first active one.
				string name = parts[i];
				int h = name.LastIndexOf('#'), k = 0;
				if (h > 0 && int.TryParse(name.Substring(h + 1), out k)) name = name.Substring(0, h);
				Transform next = null;
				foreach (Transform c in t)
					if (c.name == name && (k > 0 ? --k == 0 : next == null || !next.gameObject.activeSelf)) next = c;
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
		case "where":
			foreach (Transform t in Resources.FindObjectsOfTypeAll<Transform>())
				if (t.name == rest && t.gameObject.activeInHierarchy) Console.WriteLine(Path(t));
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
