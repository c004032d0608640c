/*
 * Each test starts through StartMatch, which sets a logged-in player and any prefs inside the
 * Play.Start callback, then clicks the fast match button. The test drives the UI with Play.Do
 * command strings (click, send, key, drag, wait) and reads labels by scene path. It then checks
 * the static state in SMem_Battle, SMem_Player, SMem_BattleTypes and the S_BATTLE_AI classes. The
 * fast-match rating is read and set through SCore_BBox under P_FMR, and its peak under P_FMRX.
 */
using System;
using System.Collections.Generic;
using Core.Consts;
using Core.Global;
using Memory;
using UI;
using UI.Battle;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The fast match against the AI, from the main menu to the reward, and the battle rules it rests on.</summary>
	public class FastMatchTests
	{
		/// <summary>
		/// Path prefix of the battle scene; label and button names are appended to it.
		/// </summary>
		const string B = "UI Root/Camera/Scenes/Battle/";
		const string Reward = "UI Root/Camera/Scenes/Reward";

		/// <summary>A logged-in English player with the start deck (no sync due), then the fast match button.</summary>
		static void StartMatch(Action prefs = null)
		{
			Play.Start(() =>
			{
				Play.Player();
				// prefs runs after Play.Player, so it can replace the player's deck, experience,
				// timers or stored rating.
				prefs?.Invoke();
			});
			Play.Do("click UI Root/Camera/Scenes/MainMenu/panelMain/btnFastMatch", "wait 3");
		}

		[Fact]
		public void TheAIWinsWhenThePlayerOnlyEndsTurnsAndTheLossRewardLands()
		{
			StartMatch();
			Assert.Equal("100", Play.Label(B + "labelHpPlayer"));
			Assert.Equal("100", Play.Label(B + "labelHpTarget"));
			Assert.Equal("1", Play.Label(B + "labelMpPlayer"));
			// The enemy's mana label shows a dash, not a number.
			Assert.Equal("-", Play.Label(B + "labelMpTarget"));
			Assert.Equal(3, UIBattle.inst.deck.listOfCards.Count);
			Assert.Equal(SpriteCollection.inst.sprAvatars[1], UIBattle.inst.sprAvatarPlayer.sprite2D);
			Assert.Equal(GCore_Audio.inst.bgBattle, GCore_Audio.sndAudioMain.clip);

			// At most 20 end-turns; the loop stops as soon as the player's health reaches zero.
			for (int t = 0; t < 20 && SMem_Battle.player.hp > 0; t++) Play.EndTurn();
			Play.Do("wait 3");
			Assert.Equal("DEFEAT", Play.Label(Reward + "/objTitle/Title"));
			// A loss from the start state pays gold 1, crystals 20, experience 30 and no glory.
			Assert.Equal((1, 20, 30, 0), (SMem_Player.val, SMem_Player.gems, SMem_Player.exp, SMem_Player.glory));
			Play.Do("click " + Reward + "/btnPickUp", "wait 1");
			// Picking up the reward shows the 20 crystals in the menu header.
			Assert.Equal("20", Play.Label("UI Root/Camera/Scenes/MainMenu/header/lablGems"));
		}

		[Fact]
		public void AWinPaysDoubledUnderPremiumRaisesTheRatingAndLevelsUp()
		{
			// Level-13 hobbits: cost 1, attack 30, they strike on the turn they are placed.
			StartMatch(() => { Play.Deck(0, 13); SMem_Player.exp = 60; SMem_Timer.timerPremium.cooldawn = 3600; });
			Play.PlayOut();
			Play.Do("wait 3");
			Assert.Equal("VICTORY", Play.Label(Reward + "/objTitle/Title"));
			Assert.True(Play.Active(Reward + "/objPremium"));
			// Gold 4 as is; crystals 40, experience 50 and glory 30 doubled; 60 + 100 experience passes 100 for level 1.
			Assert.Equal((4 + SConst_Main.goldByLbl, 80, 60, 1, 60), (SMem_Player.val, SMem_Player.gems, SMem_Player.glory, SMem_Player.lvl, SMem_Player.exp));
			// The first win stores a rating of 150.
			Assert.Equal(150, SCore_BBox.GetInt("P_FMR"));
			// The first pick-up opens the level-up panel; the second click closes it and returns
			// to the menu.
			Play.Do("click " + Reward + "/btnPickUp", "wait 3");
			Assert.Equal("1", Play.Label(Reward + "/objLevelUpNum/Ico/L"));
			Play.Do("click " + Reward + "/btnPickUp", "wait 1");
			Assert.Equal("1", Play.Label("UI Root/Camera/Scenes/MainMenu/header/lablLevel"));
		}

		[Fact]
		public void QuittingAMatchIsALossWithoutReward()
		{
			// Rating and peak both at 300; the quit lowers the rating to 250, 50 points.
			StartMatch(() => { SCore_BBox.SetInt("P_FMR", 300); SCore_BBox.SetInt("P_FMRX", 300); });
			Play.Do("key Escape", "wait 0.5");
			Assert.EndsWith(FENNOVO_Localization.GetText("battle_quit"), Scene.Labels("UI Root/Camera/Tooltips/enableDialog/objFialogFrame")[0]);
			// Sends OnDialogOk to the tooltips object, as the dialog's OK button would.
			Play.Do("send UI Root/Camera/Tooltips OnDialogOk", "wait 1");
			Assert.True(Play.Active("UI Root/Camera/Scenes/MainMenu/panelMain"));
			Assert.Equal(250, SCore_BBox.GetInt("P_FMR"));
			// A quit pays no gold, crystals or experience.
			Assert.Equal((0, 0, 0), (SMem_Player.val, SMem_Player.gems, SMem_Player.exp));
		}

		[Fact]
		public void APooledCardShowsItsLevelDotsAgain()
		{
			// Hobbits at level 5, 13, then 5 in three matches: each hand takes the cards the last one left in the pool.
			StartMatch(() => Play.Deck(0, 5));
			// Each pass quits through the dialog, sets the deck to the next level and starts a new
			// match.
			foreach (int lvl in new[] { 13, 5 })
			{
				Play.Do("key Escape", "wait 0.5", "send UI Root/Camera/Tooltips OnDialogOk", "wait 1");
				Play.Deck(0, lvl);
				Play.Do("click UI Root/Camera/Scenes/MainMenu/panelMain/btnFastMatch", "wait 3");
			}
			// The third match's first card, at level 5, must show its first level dot even though
			// the pool last held level-13 cards.
			Assert.True(Play.Active(B + "anchor/Card_0/sprLevelIndicator/0"));
		}

		[Fact]
		public void TheFastMatchRatingMovesByItsBandAndNeverBelowZero()
		{
			// Rating 2400: enemy levels up to 12, and those above 4 are mostly traded for rarity.
			StartMatch(() => SCore_BBox.SetInt("P_FMR", 2400));
			bool rare = false;
			// Samples enemy cards 0 to 29; one with x at or above the second rarity threshold is
			// enough.
			for (int i = 0; i < 30; i++) rare |= SMem_BattleTypes.GetTargetCard(i).x >= SConst_Cards.cardRarity[1];
			Assert.True(rare);
			// Sets rating and peak to the same value, marks the match as type 1, applies one
			// result and returns the stored rating.
			Func<int, bool, int> rate = (rating, isWin) =>
			{
				SCore_BBox.SetInt("P_FMR", rating);
				SCore_BBox.SetInt("P_FMRX", rating);
				SMem_BattleTypes.match_type = 1;
				SMem_BattleTypes.UpdateMatchRating(isWin);
				return SCore_BBox.GetInt("P_FMR");
			};
			// Wins add 150 from 500, 100 from 1500 and 50 from 2500; a loss from 30 stops at 0.
			Assert.Equal(650, rate(500, true));
			Assert.Equal(1600, rate(1500, true));
			Assert.Equal(2550, rate(2500, true));
			Assert.Equal(0, rate(30, false));
			// A win below the peak first restores it (the peak stays).
			SCore_BBox.SetInt("P_FMR", 300);
			SCore_BBox.SetInt("P_FMRX", 600);
			SMem_BattleTypes.match_type = 1;
			// Rating 300 under a peak of 600: one win gives 750, more than the peak, yet P_FMRX
			// stays 600.
			SMem_BattleTypes.UpdateMatchRating(true);
			Assert.Equal((750, 600), (SCore_BBox.GetInt("P_FMR"), SCore_BBox.GetInt("P_FMRX")));
		}

		[Fact]
		public void ACardOnALaneCostsItsManaTakesItsStatsAndIsRefusedShortOfMana()
		{
			StartMatch(() => Play.Deck(2, 5)); // wolves: cost 3
			// With 1 mana the drop on lane 0 is refused with a tooltip naming cost 3 and mana 1,
			// and the card stays in the hand.
			Play.Drop(0, 0);
			Assert.EndsWith(string.Format(FENNOVO_Localization.GetText("no_mana_counter"), 3, 1), Play.LastTooltip());
			Assert.Equal((3, -1), (UIBattle.inst.deck.listOfCards.Count, SMem_Battle.player.field.cards[0].id));
			// Lane -1 discards the card; each discard adds one mana, so 1 becomes 3.
			Play.Drop(0, -1);
			Play.Drop(0, -1);
			Assert.Equal("3", Play.Label(B + "labelMpPlayer"));
			Assert.Null(UIBattle.inst.GetCardAtPos(1, true));
			Play.Drop(0, 1);
			Assert.Equal("0", Play.Label(B + "labelMpPlayer"));
			// The wolf on lane 1 shows the level-5 attack from the card table and holds the
			// level-5 health.
			Assert.Equal(SConst_Cards.cardsList[2].getAttack(5).ToString(), Play.Label(B + "objAnchors1/Card_2/labelAttack"));
			Assert.Equal(SConst_Cards.cardsList[2].getHealth(5), SMem_Battle.player.field.cards[1].hp);
		}

		[Fact]
		public void TheManaGrowsByOneEveryFourTurns()
		{
			StartMatch();
			string mana = "";
			for (int t = 0; t < 5; t++)
			{
				mana += Play.Label(B + "labelMpPlayer");
				Play.EndTurn();
			}
			// Five readings, one per player turn: 1, 1, 2, 2, 3.
			Assert.Equal("11223", mana);
		}

		[Fact]
		public void ARageSkillAimedAtTheOtherCardPowersIt()
		{
			StartMatch(() => Play.Deck(2, 13)); // wolves: rage, skill cost 3
			// Six mana pays for two wolves at cost 3.
			SMem_Battle.player.mp = 6;
			Play.Drop(0, 0);
			Play.Drop(0, 1);
			Play.EndTurn();
			// The two discards add the mana for the cost-3 skill, which leaves 0 once paid.
			Play.Drop(0, -1);
			Play.Drop(0, -1);
			Play.Do("click " + B + "btnSkill0");
			Transform aim = UIBattle.inst.choosingComponent.transform;
			Assert.True(aim.gameObject.activeSelf);
			// Of the four player aim buttons only Btn_1, over the other wolf, is shown.
			Assert.Equal(new[] { false, true, false, false }, Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => aim.FindChild("Player/Btn_" + i).gameObject.activeSelf));
			// Sending ChoosePos_1 picks that target, as a click on Btn_1 would.
			Play.Do("send " + B + "choosingComponent ChoosePos_1", "wait 1");
			Assert.True(SMem_Battle.player.field.cards[1].isPowered);
			Assert.False(aim.gameObject.activeSelf);
			Assert.Equal("0", Play.Label(B + "labelMpPlayer"));
		}

		[Fact]
		public void AReturnSkillTakesTheCardBackToTheHandAndRefundsItsCost()
		{
			StartMatch(() => Play.Deck(20, 13)); // crabs: cost 1, return with mana, skill cost 2
			Play.Drop(0, 0);
			Play.EndTurn();
			SMem_Battle.player.mp = 6;
			// The skill costs 2 and refunds the crab's cost of 1: 6 - 2 + 1 = 5, and the hand
			// grows from 3 to 4 cards.
			Play.Do("click " + B + "btnSkill0", "wait 1");
			Assert.Equal((-1, 4), (SMem_Battle.player.field.cards[0].id, UIBattle.inst.deck.listOfCards.Count));
			Assert.Equal("5", Play.Label(B + "labelMpPlayer"));
		}

		[Fact]
		public void ASkillIsRefusedNotReadyShortOfManaSilencedParalysed()
		{
			StartMatch(() => Play.Deck(2, 13));
			SMem_Battle.player.mp = 6;
			Play.Drop(0, 0);
			Play.Drop(0, 1);
			Play.Do("click " + B + "btnSkill0");
			// Wolves placed this turn cannot use a skill yet.
			Assert.EndsWith(FENNOVO_Localization.GetText("card_is_shout_2"), Play.LastTooltip());
			Play.EndTurn();
			Play.Do("click " + B + "btnSkill0");
			// After the end of turn the mana is short of the cost-3 skill.
			Assert.EndsWith(FENNOVO_Localization.GetText("no_mana"), Play.LastTooltip());
			SMem_Battle.player.mp = 6;
			// Silenced card 0 and paralysed card 1 each refuse with their own message, and none of
			// the 6 mana is spent.
			SMem_Battle.player.field.cards[0].isShutuping = true;
			SMem_Battle.player.field.cards[1].isParalized = true;
			Play.Do("click " + B + "btnSkill0");
			Assert.EndsWith(FENNOVO_Localization.GetText("card_is_shout_1"), Play.LastTooltip());
			Play.Do("click " + B + "btnSkill1");
			Assert.EndsWith(FENNOVO_Localization.GetText("card_is_shout_4"), Play.LastTooltip());
			Assert.Equal(6, SMem_Battle.player.mp);
			Assert.False(UIBattle.inst.choosingComponent.gameObject.activeSelf);
		}

		[Fact]
		public void TheAIsFallbackParalysisAndFireAimAtTheStrongerOfTwoPlayerCards()
		{
			StartMatch();
			// A ready opponent card in lane 0 only; hobbits in player lanes 0 and 1, the second at level 13 (more attack and health).
			S_BATTLE_AI.mp = S_BATTLE_AI.mana_have = 10;
			// Lane 1 gets attack 30 and level 13, the others attack 10 and level 1; no player card
			// is burning.
			for (int i = 0; i < 4; i++)
			{
				S_BATTLE_AI.targetField[i] = -1;
				S_BATTLE_AI.targetFieldActionStat[i] = 0;
				S_BATTLE_AI.playerField[i] = i < 2 ? 0 : -1;
				S_BATTLE_AI.playerFieldAp[i] = i == 1 ? 30 : 10;
				S_BATTLE_AI.playerFieldLvl[i] = i == 1 ? 13 : 1;
				S_BATTLE_AI.playerFieldFired[i] = false;
			}
			S_BATTLE_AI.targetFieldCanUseSkill[0] = true;
			S_BATTLE_AI.targetField[0] = 12; // a spider: paralysis
			// Both checks return true and leave skillTag at S201, so the spider and the sorcerer
			// pick the same target.
			Assert.True(S_BATTLE_AI_Skills.Check_ParalizeCard(true));
			Assert.Equal("S201", S_BATTLE_AI_Skills.skillTag);
			S_BATTLE_AI.targetField[0] = 5; // a fire sorcerer: fire on one card
			Assert.True(S_BATTLE_AI_Skills.Check_FireCard(true));
			Assert.Equal("S201", S_BATTLE_AI_Skills.skillTag);
		}

		[Fact]
		public void FireAndParalysisCountDownAtTheEndOfATurn()
		{
			StartMatch(() => Play.Deck(2, 13)); // a wolf of 120 health: fire burns a fifth
			// Two discards, then a drop on lane 0, place one wolf.
			Play.Drop(0, -1);
			Play.Drop(0, -1);
			Play.Drop(0, 0);
			Play.EndTurn();
			SMem_Battle.CardStats wolf = SMem_Battle.player.field.cards[0];
			wolf.isFired = true;
			wolf.isParalized = true;
			// Health of the wolf, the enemy hero and the opposite card before the turn ends.
			int hp = wolf.hp, targetHp = SMem_Battle.target.hp, opposite = SMem_Battle.target.field.cards[0].hp;
			Play.Do("click " + B + "btnNextTurn", "wait 1.5");
			Assert.Equal(10, wolf.state); // fire 2 → 1, paralysis 1 → 0
			// A fifth of 120 is 24.
			Assert.Equal(hp - 24, wolf.hp);
			// The paralysed wolf deals no damage: the enemy hero and the opposite card keep their
			// health.
			Assert.Equal((targetHp, opposite), (SMem_Battle.target.hp, SMem_Battle.target.field.cards[0].hp));
		}
	}
}
