/*
 * Plays the cards menu end to end. Each test seeds an offline player with storage cards through
 * Player, walks the menus with Open and Play.Do clicks, sends and Escapes, then checks
 * SMem_Player's deck and storage slots against the labels and tooltips shown. In GetCard, x is the
 * card id and y its level, as SetCard received them.
 */
using System;
using System.Linq;
using Memory;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Issue 8: deck, storage, card information, upgrade, swap, reforge and the encyclopedia.</summary>
	public class CardsTests
	{
		const string Menu = "UI Root/Camera/Scenes/MainMenu/";
		/// <summary>
		/// Without a suffix this picks the first listed card; a "#n" suffix picks the n-th, counted
		/// from 1, so "#5" is deck slot 4.
		/// </summary>
		const string List = Menu + "panelCardsDeck/scroller/CardList(Clone)";
		const string Info = "UI Root/Camera/CardInformation";

		/// <summary>A logged-in player past the tutorial (as NetLogin.NewGameAction leaves one), offline, with
		/// storage cards "id:level" and what more sets.</summary>
		static void Player(Action more, params string[] storage)
		{
			Play.Start(() =>
			{
				Play.Player();
				foreach (string s in storage)
				{
					string[] p = s.Split(':');
					// repoNum serves as both the next storage slot and the count, so "20:2",
					// "35:0" fill slots 0 and 1; the reforge test's four cards leave it at 4, and
					// one reforge brings it to 3.
					SMem_Player.SetCard(int.Parse(p[0]), int.Parse(p[1]), SMem_Player.repoNum++, false);
				}
				more?.Invoke();
			});
		}

		static void Open(string list)
		{
			// Always enters through btnCards, so the caller must be on panelMain.
			Play.Do("click " + Menu + "panelMain/btnCards", "wait 1", "click " + Menu + "panelCards/" + list, "wait 1");
		}

		/// <summary>Cards listed: each shows its number ("- 1 -").</summary>
		static int Cards()
		{
			return Scene.Labels(Menu + "panelCardsDeck/scroller").Count(l => l.Contains("/Number_l: "));
		}

		[Fact]
		public void DeckAndStorageListTheirCardsAndACardShowsItsInformation()
		{
			// Storage gets Crab at level 2 and Wild Griffin at level 0; the deck shown first lists
			// 30 cards.
			Player(null, "20:2", "35:0");
			Open("btnDeck");
			Assert.Equal("DECK", Play.Label(Menu + "panelCardsDeck/btnBack"));
			Assert.Equal(30, Cards());

			Play.Do("key Escape", "wait 1", "click " + Menu + "panelCards/btnRepo", "wait 1");
			Assert.Equal(2, Cards());
			Assert.Equal("Crab", Play.Label(List + "/labelName"));
			Assert.Equal("2", Play.Label(List + "/labelLevel"));

			// The level-0 Griffin from storage shows 30 attack and 90 health. It can be added to
			// the deck or reforged, but not upgraded from here.
			Play.Do("click " + List + "#2", "wait 1");
			Assert.Equal("Wild Griffin", Play.Label(Info + "/anchor/cardName"));
			Assert.Equal("30", Play.Label(Info + "/anchor/labelAttack"));
			Assert.Equal("90", Play.Label(Info + "/anchor/labelHealth"));
			Assert.Equal("Tactical support", Play.Label(Info + "/anchor/descrAbilityBtn"));
			Assert.Equal("ADD TO DECK", Play.Label(Info + "/anchor/objBtnChange/Button/Label"));
			Assert.True(Play.Active(Info + "/anchor/objBtnReforge"));
			Assert.False(Play.Active(Info + "/anchor/objBtnUpgrade"));

			// Back closes the popup, then leaves the storage and the cards menu.
			Play.Do("key Escape", "wait 1", "key Escape", "wait 1", "key Escape", "wait 1");
			Assert.False(Play.Active(Info + "/anchor"));
			Assert.True(Play.Active(Menu + "panelMain"));
		}

		[Fact]
		public void UpgradeChargesAndLevelsTheChosenDeckSlot()
		{
			// Slot 4 holds Wolf (id 2): level 0 -> 1 costs 5 crystals.
			Player(() => SMem_Player.gems = 12);
			Open("btnDeck");
			// #5 opens deck slot 4, and its upgrade asks 5 crystals and no orbs.
			Play.Do("click " + List + "#5", "wait 1", "send " + Info + " UpgradeCard", "wait 1");
			Assert.Equal("5", Play.Label(Info + "/anchor/pnlUpgrade/CostGems/lblCostGems"));
			Assert.False(Play.Active(Info + "/anchor/pnlUpgrade/CostOrbs"));

			Play.Do("click " + Info + "/anchor/pnlUpgrade/btnUpgradeUpgrade", "wait 5");
			// 12 - 5 = 7 crystals remain. Only slot 4 rises to level 1, with attack 22, while slot
			// 5 stays at 0.
			Assert.Equal(7, SMem_Player.gems);
			Assert.Equal(1, SMem_Player.GetCard(4, true).y);
			Assert.Equal(0, SMem_Player.GetCard(5, true).y);
			Assert.Equal("Level 1", Play.Label(Info + "/anchor/cardLevel"));
			Assert.Equal("22", Play.Label(Info + "/anchor/labelAttack"));

			// Level 1 -> 2 costs 10: with 7 the shortfall is shown and nothing changes.
			Play.Do("send " + Info + " UpgradeCard", "wait 1", "click " + Info + "/anchor/pnlUpgrade/btnUpgradeUpgrade", "wait 1");
			Assert.Contains("Not enough crystals", Play.Tooltips());
			Assert.Equal(7, SMem_Player.gems);
			Assert.Equal(1, SMem_Player.GetCard(4, true).y);
			Assert.True(Play.Active(Info + "/anchor/pnlUpgrade"));
		}

		[Fact]
		public void TheSwapMovesBothCardsAndRefusesAThirdCopy()
		{
			Player(null, "0:1", "35:3");
			Open("btnRepo");

			// A third Hobbit (the deck has two) is refused.
			Play.Do("click " + List + "#1", "wait 1", "send " + Info + " ChangeCard", "wait 1");
			// Storage slot 0 holds a level-1 Hobbit (id 0); the deck already holds two, so the
			// change is refused and the list is still STORAGE after Escape.
			Assert.Contains("not add more than two", Play.Tooltips());
			Play.Do("key Escape", "wait 1");
			Assert.Equal("STORAGE", Play.Label(Menu + "panelCardsDeck/btnBack"));

			// Storage card 2 (Griffin, level 3) into deck slot 4 (Wolf), from the storage side.
			Play.Do("click " + List + "#2", "wait 1", "send " + Info + " ChangeCard", "wait 1");
			// While the swap waits, the header asks for a deck card. Deck card #5 completes it:
			// Griffin 35 at level 3 goes to slot 4, and Wolf 2 at level 0 goes to storage slot 1.
			Assert.Equal("DECK\\nCHOOSE A CARD FOR REPLACEMENT", Play.Label(Menu + "panelCardsDeck/btnBack"));
			Play.Do("click " + List + "#5", "wait 1");
			Assert.Equal("STORAGE", Play.Label(Menu + "panelCardsDeck/btnBack"));
			Assert.Equal(35, SMem_Player.GetCard(4, true).x);
			Assert.Equal(3, SMem_Player.GetCard(4, true).y);
			Assert.Equal(2, SMem_Player.GetCard(1, false).x);
			Assert.Equal(0, SMem_Player.GetCard(1, false).y);

			// From the deck side: deck slot 0 (Hobbit) with storage card 2 (the Wolf just moved there).
			Play.Do("key Escape", "wait 1", "click " + Menu + "panelCards/btnDeck", "wait 1",
				"click " + List + "#1", "wait 1", "send " + Info + " ChangeCard", "wait 1", "click " + List + "#2", "wait 1");
			// The Hobbit from deck slot 0 now fills storage slot 1, and the header returns to
			// DECK.
			Assert.Equal(2, SMem_Player.GetCard(0, true).x);
			Assert.Equal(0, SMem_Player.GetCard(1, false).x);
			Assert.Equal("DECK", Play.Label(Menu + "panelCardsDeck/btnBack"));
		}

		[Fact]
		public void ReforgePaysAndShiftsTheStorage()
		{
			// Crab level 2: 10 dust * 0.75 + 20 = 27 crystals; a legendary (id 75) at level 10: 1 * 4 orbs.
			Player(null, "20:0", "20:2", "75:10", "45:1");
			Open("btnRepo");
			// #2 is storage slot 1, the level-2 Crab; the confirmation names it with +27 before
			// OnDialogOk pays.
			Play.Do("click " + List + "#2", "wait 1", "send " + Info + " ReforgeCard", "wait 1");
			Assert.Contains("Crab (2)", Play.Tooltips());
			Assert.Contains("+27", Play.Tooltips());
			Play.Do("send UI Root/Camera/Tooltips OnDialogOk", "wait 1");
			Assert.Equal(27, SMem_Player.gems);
			// The reforged slot goes and later cards move up: 20, 75 and 45 remain, and the list
			// shows three.
			Assert.Equal(3, SMem_Player.repoNum);
			Assert.Equal(new[] { 20, 75, 45 }, Enumerable.Range(0, 3).Select(i => SMem_Player.GetCard(i, false).x));
			Assert.Equal(3, Cards());
			Assert.False(Play.Active(Info + "/anchor"));

			// #2 is now the level-10 legendary 75. It pays 4 orbs and no crystals, and 45 moves up
			// to slot 1.
			Play.Do("click " + List + "#2", "wait 1", "send " + Info + " ReforgeCard", "wait 1",
				"send UI Root/Camera/Tooltips OnDialogOk", "wait 1");
			Assert.Equal(27, SMem_Player.gems);
			Assert.Equal(4, SMem_Player.orbs);
			Assert.Equal(45, SMem_Player.GetCard(1, false).x);
		}

		[Fact]
		public void TheAutomaticReforgeKeeps50AndRemovesTheLowestRarityAndLevelFirst()
		{
			// 50 stored: 44 rare (id 40, level 3), 3 common (id 6, level 2), 3 legendary (id 75, level 0). A glory
			// key's pack adds 5 commons and 1 rare at level 0: the 5 new commons go, then one level-2 common.
			string[] storage = Enumerable.Repeat("40:3", 44).Concat(Enumerable.Repeat("6:2", 3)).Concat(Enumerable.Repeat("75:0", 3)).ToArray();
			Player(() => SMem_Player.keys = 1, storage);
			// The key opens the valor reward; picking up the pack overfills the storage, and the
			// tooltip reports the automatic reforge and its +127 crystals.
			Play.Do("click " + Menu + "panelMain/btnValorReward", "wait 2", "click UI Root/Camera/Scenes/Reward/objCardPack", "wait 4",
				"click UI Root/Camera/Scenes/Reward/btnPickUp", "wait 1");
			Assert.Contains("The storage is full", Play.Tooltips());
			Assert.Contains("+127", Play.Tooltips());
			Assert.Equal(127, SMem_Player.gems);
			Assert.Equal(50, SMem_Player.repoNum);

			// 50 + 6 = 56 cards, so six go. That leaves 2 commons, both id 6 at level 2, all 3
			// legendaries, and 44 + 1 = 45 rares.
			VectorInt2[] cards = Enumerable.Range(0, 50).Select(i => SMem_Player.GetCard(i, false)).ToArray();
			Assert.Equal(2, cards.Count(c => c.x == 6 && c.y == 2));
			Assert.Equal(2, cards.Count(c => Core.Consts.SConst_Cards.GetRarityBuId(c.x) == 0));
			Assert.Equal(3, cards.Count(c => c.x == 75));
			Assert.Equal(45, cards.Count(c => Core.Consts.SConst_Cards.GetRarityBuId(c.x) == 1));
		}

		[Fact]
		public void TheEncyclopediaListsATierAndOpensTheNextAfter10Cards()
		{
			// With enc_1 at 3 of the 10 needed, tier 2 stays locked: its button shows 3/10, and a
			// click only raises a tooltip.
			Player(() => SMem_Player.enc_1 = 3);
			Open("btnEnciclopedia");
			Assert.EndsWith("3/10", Play.Label(Menu + "panelEnciclopedi/btnType_2/ICO/LabelDisable"));
			Play.Do("click " + Menu + "panelEnciclopedi/btnType_2", "wait 1");
			Assert.Contains("Get 10 rare cards", Play.Tooltips());
			Assert.False(Play.Active(Menu + "panelCardsDeck"));

			Play.Do("click " + Menu + "panelEnciclopedi/btnType_1", "wait 1");
			// The expected header holds a backslash followed by n, as the C# string "\\n" spells
			// it. Tier 1 lists 30 cards, and an encyclopedia card has no change button.
			Assert.Equal("ENCYCLOPEDIA\\nStandard cards", Play.Label(Menu + "panelCardsDeck/btnBack"));
			Assert.Equal(30, Cards());
			Play.Do("click " + List + "#30", "wait 1");
			Assert.Equal("Thor", Play.Label(Info + "/anchor/cardName"));
			Assert.False(Play.Active(Info + "/anchor/objBtnChange"));

			// enc_1 is set while the menu is open. After two Escapes (popup, then list), tier 2
			// opens with 20 cards, and the sixth is Wild Griffin.
			SMem_Player.enc_1 = 10;
			Play.Do("key Escape", "wait 1", "key Escape", "wait 1", "click " + Menu + "panelEnciclopedi/btnType_2", "wait 1");
			Assert.Equal(20, Cards());
			Play.Do("click " + List + "#6", "wait 1");
			Assert.Equal("Wild Griffin", Play.Label(Info + "/anchor/cardName"));
			Play.Do("key Escape", "wait 1");
			Play.Do("key Escape", "wait 1");
		}
	}
}
