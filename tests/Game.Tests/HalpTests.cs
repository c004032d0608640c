/*
 * Tests the first-time guidance by setting SMem_Player.halp before the main menu loads and then
 * driving the UI. Dialog clicks through the guide's lines, and Texts builds the expected localized
 * lines. The two lists are compared, and Marked reports which buttons carry a marker. Inside the
 * battle the tutorial step is read from UIBattle.halpState, and UpdateHalpState moves it on
 * without the dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Memory;
using UI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Issue 6: first-time guidance, HalpGirl's dialogs, the hint markers and the tutorial battle.</summary>
	public class HalpTests
	{
		/// <summary>
		/// Root of the guide dialog; Dialog clicks its btnBlocker and reads its dialogText.
		/// </summary>
		const string Girl = "UI Root/Camera/HalpGirl";
		const string Menu = "UI Root/Camera/Scenes/MainMenu/";
		const string B = "UI Root/Camera/Scenes/Battle/";

		/// <summary>A logged-in English player (offline) at that halp step, on the main menu.</summary>
		static void Start(int halp)
		{
			Play.Start(() =>
			{
				Play.Player();
				// Set after Play.Player, so it replaces the player's step.
				SMem_Player.halp = halp;
			});
		}

		/// <summary>Clicks HalpGirl's blocker through the shown dialog: one click finishes a line (read), the next goes on.</summary>
		static List<string> Dialog()
		{
			List<string> lines = new List<string>();
			// Six lines at most, stopping once the guide is hidden; the label is read between the
			// two clicks, when the line is fully shown.
			for (int i = 0; i < 6 && Play.Active(Girl); i++)
			{
				Play.Do("click " + Girl + "/btnBlocker");
				lines.Add(Play.Label(Girl + "/dialogText"));
				Play.Do("click " + Girl + "/btnBlocker");
			}
			return lines;
		}

		static List<string> Texts(int dialog, int lines)
		{
			// Keys follow halp_<dialog>_<line>; Texts(1, 4) gives halp_1_0 to halp_1_3.
			return Enumerable.Range(0, lines).Select(s => FENNOVO_Localization.GetText("halp_" + dialog + "_" + s)).ToList();
		}

		/// <summary>The buttons that hold a shown marker.</summary>
		static List<string> Marked()
		{
			// Searches all transforms, inactive ones included, keeps the active marker clones and
			// returns each one's parent button name.
			return Resources.FindObjectsOfTypeAll<Transform>().Where(t => t.name == "BtnIndicator(Clone)" && t.gameObject.activeInHierarchy)
				.Select(t => t.parent.name).ToList();
		}

		[Fact]
		public void TheChainRunsFrom0To10ThroughTheDialogs()
		{
			Start(0);
			// Step 0 shows dialog 0, then moves to step 1 and marks the fast match button.
			Assert.Equal(Texts(0, 2), Dialog());
			Assert.Equal(1, SMem_Player.halp);
			Assert.Equal(new[] { "btnFastMatch" }, Marked());

			Play.Do("click " + Menu + "panelMain/btnFastMatch", "wait 1");
			Assert.Equal(Texts(1, 4), Dialog());
			Play.Do("wait 2");
			Assert.True(Play.Active(B + "halper/objStepCard"));
			Play.Do("click " + B + "halper/btnBlocker");
			Assert.Equal(Texts(2, 2), Dialog());
			Assert.Equal("Hobbit", Play.Label(B + "halper/objCard/CARD_HALP/labelName"));
			Play.Do("click " + B + "halper/btnBlocker");
			Assert.Equal(Texts(3, 2), Dialog());
			// Card_5 dragged to -240 250 discards it and Card_1 dragged to -255 500 places it;
			// each opens the next dialog.
			Play.Do("drag " + B + "anchor/Card_5 -240 250");
			Assert.Equal(Texts(4, 1), Dialog());
			Play.Do("drag " + B + "anchor/Card_1 -255 500");
			Assert.Equal(Texts(5, 2), Dialog());
			Assert.Equal(new[] { "btnNextTurn" }, Marked());
			Play.Do("click " + B + "btnNextTurn");
			// Ending the turn sets halpState to -1 and halpStateTarget to 1.
			Assert.Equal((-1, 1), (UIBattle.halpState, UIBattle.halpStateTarget));

			// The match goes on to its end (here a loss); its reward leads on to halp 2.
			for (int t = 0; t < 20 && SMem_Battle.player.hp > 0; t++) Play.Do("click " + B + "btnNextTurn", "wait 10");
			Play.Do("wait 3", "click UI Root/Camera/Scenes/Reward/btnPickUp", "wait 1");
			Assert.Equal(Texts(6, 2), Dialog());
			// The reward leads to dialog 6, which leaves the step at 3.
			Assert.Equal(3, SMem_Player.halp);
			Assert.Equal(new[] { "btnCards" }, Marked());
			// Fast match, which held the first marker, now refuses clicks too.
			Play.Do("click " + Menu + "panelMain/btnFastMatch", "wait 1");
			// The menu stays on panelMain.
			Assert.True(Play.Active(Menu + "panelMain"));
			Play.Do("click " + Menu + "panelMain/btnCards", "wait 1");
			Assert.Equal(new[] { "btnDeck" }, Marked());
			Play.Do("click " + Menu + "panelCards/btnDeck", "wait 1");
			Assert.Equal(Texts(7, 1), Dialog());
			Play.Do("click " + Menu + "panelCardsDeck/scroller/CardList(Clone)#1", "wait 1");
			Assert.Equal(new[] { "objBtnUpgrade", "btnUpgradeUpgrade" }, Marked());
			Play.Do("click UI Root/Camera/CardInformation/anchor/objBtnUpgrade", "wait 1",
				"click UI Root/Camera/CardInformation/anchor/pnlUpgrade/btnUpgradeUpgrade", "wait 5");
			// The upgrade takes the step to 4.
			Assert.Equal(4, SMem_Player.halp);
			Play.Do("key Escape", "wait 1");
			Assert.Equal(new[] { "btnBack" }, Marked());
			// Two Back clicks return to the main menu, where dialog 8 ends the chain at step 10
			// with no marker left.
			Play.Do("click " + Menu + "header/btnBack", "wait 1", "click " + Menu + "header/btnBack", "wait 1");
			Assert.Equal(Texts(8, 3), Dialog());
			Assert.Equal(10, SMem_Player.halp);
			Assert.Empty(Marked());
		}

		[Fact]
		public void WhileAMarkerShowsOtherButtonsAndBackDoNothing()
		{
			Start(1);
			Assert.Equal(new[] { "btnFastMatch" }, Marked());
			// Cards, shop and Escape are all ignored while fast match is marked.
			Play.Do("click " + Menu + "panelMain/btnCards", "click " + Menu + "panelMain/btnShop", "key Escape", "wait 1");
			Assert.True(Play.Active(Menu + "panelMain"));
			Assert.Equal(new[] { "btnFastMatch" }, Marked());

			Play.Do("click " + Menu + "panelMain/btnFastMatch", "wait 1");
			Assert.True(Play.Active(B));
			Assert.Empty(Marked());
		}

		[Fact]
		public void TheTutorialBattleLetsACardBeDiscardedOnlyAt5PlacedAt7AndTheTurnEndedAt9()
		{
			Start(1);
			Play.Do("click " + Menu + "panelMain/btnFastMatch", "wait 3");
			// Five updates take halpState to 5.
			for (int i = 0; i < 5; i++) UIBattle.UpdateHalpState();
			int mp = SMem_Battle.player.mp;

			// 5: no placing, no end of turn; the discard goes on to 6.
			Play.Do("drag " + B + "anchor/Card_1 -255 500", "click " + B + "btnNextTurn");
			Assert.Equal(-1, SMem_Battle.player.field.cards[0].id);
			// Still turn 1 at state 5: the lane drop and the end of turn were both refused.
			Assert.Equal((1, 5), (SMem_Battle.turn, UIBattle.halpState));
			Play.Do("drag " + B + "anchor/Card_5 -240 250");
			// The discard adds one mana and moves to 6.
			Assert.Equal((mp + 1, 6), (SMem_Battle.player.mp, UIBattle.halpState));

			// 7: no discard, no end of turn; placing goes on to 8.
			UIBattle.UpdateHalpState();
			Play.Do("drag " + B + "anchor/Card_1 -240 250", "click " + B + "btnNextTurn");
			// Mana, turn and state are unchanged: the discard and the end of turn were refused.
			Assert.Equal((mp + 1, 1, 7), (SMem_Battle.player.mp, SMem_Battle.turn, UIBattle.halpState));
			Play.Do("drag " + B + "anchor/Card_1 -255 500");
			Assert.NotEqual(-1, SMem_Battle.player.field.cards[0].id);
			Assert.Equal(8, UIBattle.halpState);

			// 9: neither discard nor placing; ending the turn ends the tutorial.
			UIBattle.UpdateHalpState();
			Play.Do("drag " + B + "anchor/Card_1 -240 250", "drag " + B + "anchor/Card_1 -85 500");
			// Neither the discard nor the drop on lane 1 took effect: lane 1 is empty and mana
			// stays 0.
			Assert.Equal(-1, SMem_Battle.player.field.cards[1].id);
			Assert.Equal((0, 9), (SMem_Battle.player.mp, UIBattle.halpState));
			Play.Do("click " + B + "btnNextTurn", "wait 1");
			Assert.Equal(-1, UIBattle.halpState);
			// The turn moves past 1 once the tutorial ends.
			Assert.NotEqual(1, SMem_Battle.turn);
		}
	}
}
