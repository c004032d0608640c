/*
 * Checks the daily quests, using played matches and menu clicks for progress, the arrow and the
 * payout, and direct SMem_Quests calls for counting and renewal. Start seeds a level-10 player
 * through ModesTests.Start. Three quest ids at zero progress are written to SCore_BBox before the
 * scene loads, and a day-long renewal timer keeps them from being replaced. ModesTests.Win,
 * Play.Drop and Play.EndTurn drive the battles, and progress is read back per slot.
 */
using System;
using System.Linq;
using Core.Global;
using Memory;
using UI.Battle;
using Xunit;

namespace Game.Tests
{
	/// <summary>The day's quests: progress from matches, the menu's arrow, the reward paid once; then their counting and renewal.</summary>
	public class QuestsTests
	{
		const string Menu = "UI Root/Camera/Scenes/MainMenu/";
		const string Q = Menu + "panelBattleQuests/";
		const string B = "UI Root/Camera/Scenes/Battle/";

		/// <summary>A level-10 player (ModesTests.Start) with these quest ids in slots 1-3 at no progress, renewal a day off.</summary>
		static void Start(int q1, int q2, int q3, Action prefs = null)
		{
			ModesTests.Start(10, () =>
			{
				int[] ids = { q1, q2, q3 };
				for (int i = 1; i <= 3; i++)
				{
					SCore_BBox.SetInt("P_QID" + i, ids[i - 1]);
					SCore_BBox.SetInt("P_QPR" + i, 0);
				}
				// 24 * 3600 = 86400 s, so renewal cannot fire during a test; a caller's prefs step
				// runs afterwards and can set the timer to 0 to force renewal.
				SMem_Timer.timerQuests.cooldawn = 24 * 3600;
				prefs?.Invoke();
			});
		}

		static string Text(string key)
		{
			return FENNOVO_Localization.GetText(key);
		}

		[Fact]
		public void AWonMatchCompletesTheVictoryQuestItsArrowShowsAndItIsPaidOnce()
		{
			Start(2, 6, 9); // 1 victory, 20 summons, 90 mana
			Assert.False(Play.Active(Menu + "panelMain/btnQuests/Arrows"));
			Play.Do("click " + Menu + "panelMain/btnFastMatch");
			ModesTests.Win();
			Assert.True(Play.Active(Menu + "panelMain/btnQuests/Arrows"));

			Play.Do("click " + Menu + "panelMain/btnQuests", "wait 1");
			Assert.Equal(string.Format(Text("quest_descr_2"), 1) + "\\n" + Text("quest_completed"), Play.Label(Q + "lblQuest_1"));
			int summons = SMem_Quests.GetProgress(2);
			// The match counts summons toward slot 2 but ends before the 20 needed.
			Assert.InRange(summons, 1, 19);
			Assert.Equal(string.Format(Text("quest_descr_6"), 20) + "\\n" + summons + "/20", Play.Label(Q + "lblQuest_2"));

			int gold = SMem_Player.val, gems = SMem_Player.gems;
			// A double tap: the second click comes before the panel greys the button.
			Play.Do("click " + Q + "btnQuest_1", "click " + Q + "btnQuest_1", "wait 2");
			// The double tap pays once: +8 gold and +80 gems, not twice that.
			Assert.Equal((gold + 8, gems + 80), (SMem_Player.val, SMem_Player.gems));
			Play.Do("click UI Root/Camera/Scenes/Reward/btnPickUp", "wait 1");
			Assert.False(Play.Active(Menu + "panelMain/btnQuests/Arrows"));
			Play.Do("click " + Menu + "panelMain/btnQuests", "wait 1");
			// A paid slot shows quest_timed; clicking it keeps the panel open and pays nothing
			// more.
			Assert.Equal(Text("quest_timed"), Play.Label(Q + "lblQuest_1"));
			Play.Do("click " + Q + "btnQuest_1", "wait 1");
			Assert.True(Play.Active(Q));
			Assert.Equal((gold + 8, gems + 80), (SMem_Player.val, SMem_Player.gems));
		}

		[Fact]
		public void ProgressCountsOnlyItsQuestByIdOrTypeAndStopsAtTheSlotsTarget()
		{
			Start(1, 5, 8); // targets 150, 10, 150
			SMem_Quests.IncrementQuest(SMem_Quests.QuestType.AttackDamageCard, 100);
			SMem_Quests.IncrementQuest(SMem_Quests.QuestType.DestroyCard, 1);
			SMem_Quests.IncrementQuest(SMem_Quests.QuestType.AttackDamageAll, 40);
			SMem_Quests.IncrementQuest(SMem_Quests.QuestType.FireCard, 1);
			SMem_Quests.IncrementQuest(7, 5);
			// Each increment reached only the slot whose quest it matches; FireCard and id 7
			// matched no slot and changed nothing.
			Assert.Equal((100, 1, 40), (SMem_Quests.GetProgress(1), SMem_Quests.GetProgress(2), SMem_Quests.GetProgress(3)));
			Assert.False(SMem_Quests.IsCompletedQuest());
			// 100 more on 100 would make 200, but the slot stops at its target of 150.
			SMem_Quests.IncrementQuest(1, 100);
			Assert.Equal(150, SMem_Quests.GetProgress(1));
			Assert.True(SMem_Quests.IsCompletedQuest());
		}

		[Fact]
		public void NewQuestsComeWhenTheDayEndsThreeDifferentOnesNoneBelowLevel5()
		{
			// Below level 5 no quest is handed out even with the timer over, so slot 1 reads id 0.
			Start(0, 0, 0, () => { SMem_Player.lvl = 4; SMem_Timer.timerQuests.cooldawn = 0; });
			Assert.Equal(0, SMem_Quests.GetId(1));
			SMem_Player.lvl = 5;
			SCore_BBox.SetInt("P_QPR2", 4);
			// Reading the ids at level 5 renews all three slots. This resets slot 2's progress of
			// 4 and restarts the timer at about a day, with 10 s of slack.
			int[] ids = { SMem_Quests.GetId(1), SMem_Quests.GetId(2), SMem_Quests.GetId(3) };
			Assert.All(ids, id => Assert.InRange(id, 1, 9));
			Assert.Equal(3, ids.Distinct().Count());
			Assert.Equal(0, SMem_Quests.GetProgress(2));
			Assert.InRange(SMem_Timer.timerQuests.cooldawn, 24 * 3600 - 10, 24 * 3600);
		}

		[Fact]
		public void IgnitionCountsThePlayersCastsNotTheOpponents()
		{
			// Fire dragons on both sides: their skill ignites an enemy card.
			Start(3, 0, 0, () => Play.Deck(10, 13));
			Play.Do("click " + Menu + "panelMain/btnFastMatch", "wait 3");
			// The opponent's deck slots use the same id * 100 + level packing as a card read: 10 *
			// 100 + 13 = 1013, the same dragon the player holds.
			for (int i = 0; i < 30; i++) SCore_BBox.SetInt("B_TARG_" + i, 10 * 100 + 13);
			Play.Drop(0, 0);
			Play.EndTurn();
			Play.EndTurn();
			int lane = Array.FindIndex(SMem_Battle.target.field.cards, c => c.id == 10 && c.actionStat == 2);
			// Gives both sides enough mana for the casts below.
			SMem_Battle.target.mp = SMem_Battle.player.mp = 10;
			// The opponent's cast, queued as the AI queues it (S_BATTLE_AI_Skills.InitSkill).
			ActionsParser.listActions.Add("S2" + lane + "0");
			Play.Do("wait 1.5");
			Assert.True(SMem_Battle.player.field.cards[0].isFired);
			// The opponent's cast fired the player's card but left the progress at 0.
			Assert.Equal(0, SMem_Quests.GetProgress(1));

			Play.Do("click " + B + "btnSkill0", "send " + B + "choosingComponent ChoosePos_" + lane, "wait 1.5");
			Assert.True(SMem_Battle.target.field.cards[lane].isFired);
			// The player's cast on the same lane counts one ignition.
			Assert.Equal(1, SMem_Quests.GetProgress(1));

			// A fire-attack card's hit: the opponent's counts nothing, the player's counts (ActionsParser.CardAttack).
			Assert.Equal(0, lane);
			SMem_Battle.target.field.cards[0].id = SMem_Battle.player.field.cards[0].id = 4;
			ActionsParser.listActions.Add("AT0");
			Play.Do("wait 1.5");
			Assert.Equal(1, SMem_Quests.GetProgress(1));
			ActionsParser.listActions.Add("AP0");
			Play.Do("wait 1.5");
			// Only the player's attack raised the progress, from 1 to 2.
			Assert.Equal(2, SMem_Quests.GetProgress(1));
		}
	}
}
