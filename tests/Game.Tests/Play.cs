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
		const string battle = "UI Root/Camera/Scenes/Battle/";

		public static void Start(Action prefs = null, string prefsPath = null)
		{
			EngineHost.Reset();
			EngineHost.logToConsole = false;
			EngineHost.prefsPath = prefsPath;
			EngineHost.systemLanguage = SystemLanguage.Unknown;
			EngineHost.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			GameCore.playerId = null;
			EngineHost.ReloadPrefs();
			PlayerPrefs.DeleteAll();
			FENNOVO_Button.isHalpIndicator = false;
			FENNOVO_Button.poolIndicator = null;
			GameCore.listEvents.Clear();
			prefs?.Invoke();
			Scene.Load();
			EngineHost.Run(1f);
		}

		static int players;

		/// <summary>Prefs of a registered English player with the start deck, as NetLogin leaves them; halp 10 skips the guidance;
		/// offline, so no sync runs. Each is a new player, so no value SCore_BBox keeps in memory for a player carries over.</summary>
		public static void Player()
		{
			EngineHost.reachability = NetworkReachability.NotReachable;
			PlayerPrefs.SetInt("LangValue", 2);
			GameCore.playerId = "bob" + ++players;
			Memory.SMem_Player.InitNewPlayer("bob", 1);
			Memory.SMem_Player.halp = 10;
		}

		public static void Do(params string[] commands)
		{
			foreach (string c in commands) Scene.Command(c);
		}

		/// <summary>Fills the player's deck with 30 cards of that id and level.</summary>
		public static void Deck(int id, int lvl)
		{
			for (int i = 0; i < 30; i++) Memory.SMem_Player.SetCard(id, lvl, i, true);
		}

		/// <summary>Drags hand card i onto lane 0..3, or onto the discard box with lane -1 (places as example/Scene.cs sets them).</summary>
		public static void Drop(int i, int lane)
		{
			string card = battle + "anchor/" + UI.UIBattle.inst.deck.listOfCards[i].name;
			Do("drag " + card + (lane < 0 ? " -240 250" : " " + (-255 + 170 * lane) + " 500"), "wait 0.5");
		}

		/// <summary>Ends the turn and runs frames until the action queue is empty: the AI has played and the player acts again.</summary>
		public static void EndTurn()
		{
			Do("click " + battle + "btnNextTurn", "wait 1");
			for (int i = 0; i < 30 && UI.Battle.ActionsParser.listActions.Count > 0; i++) Do("wait 1");
		}

		/// <summary>Puts hand cards on every free lane while mana lasts and ends turns, until one side's hero has no health left.</summary>
		public static void PlayOut()
		{
			for (int t = 0; t < 15 && Memory.SMem_Battle.target.hp > 0 && Memory.SMem_Battle.player.hp > 0; t++)
			{
				for (int lane = 0; lane < 4; lane++)
					if (Memory.SMem_Battle.player.field.cards[lane].id < 0 && Memory.SMem_Battle.player.mp > 0 && UI.UIBattle.inst.deck.listOfCards.Count > 0) Drop(0, lane);
				EndTurn();
			}
		}

		/// <summary>The text of the active label at that path, or null.</summary>
		public static string Label(string path)
		{
			foreach (string l in Scene.Labels(path))
				if (l.StartsWith(path + ": ")) return l.Substring(path.Length + 2);
			return null;
		}

		/// <summary>Whether a shown label under that path holds the text.</summary>
		public static bool Shows(string under, string text)
		{
			return Scene.Labels(under).Exists(l => l.EndsWith(": " + text));
		}

		/// <summary>The tooltips' texts, one a line.</summary>
		public static string Tooltips()
		{
			return string.Join("\n", Scene.Labels("UI Root/Camera/Tooltips"));
		}

		/// <summary>The text of the newest simple tooltip, or null.</summary>
		public static string LastTooltip()
		{
			List<string> tips = Scene.Labels("UI Root/Camera/Tooltips/simpleTooltip(Clone)");
			return tips.Count == 0 ? null : tips[tips.Count - 1].Substring(tips[tips.Count - 1].IndexOf(": ") + 2);
		}

		public static bool Active(string path)
		{
			string[] rest;
			return Scene.Find(path, out rest).activeInHierarchy;
		}
	}
}
