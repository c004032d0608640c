/*
 * Tests the story and challenge modes through the main menu. Start sets a player of a given level
 * with level-13 hobbits inside the Play.Start callback. Win plays a match out and picks up the
 * reward, and Quit leaves it through the quit dialog. The assertions then read menu labels,
 * tooltips, SMem_BattleTypes progress and the SMem_Timer cooldowns. Arrow reports which mode
 * button shows the arrow that points to the mode to play next.
 */
using System;
using Memory;
using Xunit;

namespace Game.Tests
{
	/// <summary>Story and challenge battles from the main menu to their saved results, and the menu's mode buttons by level.</summary>
	public class ModesTests
	{
		const string Menu = "UI Root/Camera/Scenes/MainMenu/";
		const string Story = Menu + "panelBattleStory/";
		const string Chal = Menu + "panelBattleChallenge/";

		/// <summary>A logged-in player at that level (no sync due) whose deck is 30 level-13 hobbits: cost 1, they strike at once.</summary>
		internal static void Start(int lvl, Action prefs = null)
		{
			Play.Start(() =>
			{
				Play.Player();
				SMem_Player.lvl = lvl;
				// The deck is set before prefs, so prefs can still change it or set progress and
				// timers.
				Play.Deck(0, 13);
				prefs?.Invoke();
			});
		}

		/// <summary>Plays the started match with hobbits on every free lane until it ends, then picks up the reward.</summary>
		internal static void Win()
		{
			Play.Do("wait 3");
			// The first wait lets the battle open; the last lets the reward appear before its
			// title is read.
			Play.PlayOut();
			Play.Do("wait 3");
			Assert.Equal("VICTORY", Play.Label("UI Root/Camera/Scenes/Reward/objTitle/Title"));
			Play.Do("click UI Root/Camera/Scenes/Reward/btnPickUp", "wait 1");
		}

		/// <summary>Leaves the started match through Back and the dialog: the main menu counts it a loss.</summary>
		static void Quit()
		{
			// Escape opens the quit dialog, and OnDialogOk confirms it.
			Play.Do("wait 3", "key Escape", "wait 0.5", "send UI Root/Camera/Tooltips OnDialogOk", "wait 1");
		}

		static bool Arrow(string button)
		{
			return Play.Active(Menu + "panelMain/" + button + "/Arrows");
		}

		[Fact]
		public void AStoryWinMovesTheStoryOn()
		{
			Start(10);
			Play.Do("click " + Menu + "panelMain/btnStory", "wait 1");
			// A fresh player starts at stage 1.
			Assert.Equal("1", Play.Label(Story + "lblStage"));
			Assert.Equal(FENNOVO_Localization.GetText("story_descr"), Play.Label(Story + "lblDescr"));
			Play.Do("click " + Story + "btnFight");
			Win();
			Assert.True(Play.Active(Story));
			Assert.Equal("2", Play.Label(Story + "lblStage"));
			// After one win: story 1, gold 20, crystals 200.
			Assert.Equal((1, 20, 200), (SMem_BattleTypes.story, SMem_Player.val, SMem_Player.gems));
		}

		[Fact]
		public void AStoryLossSetsTheHourWaitAndTheButtonOnlyTellsIt()
		{
			Start(10);
			Play.Do("click " + Menu + "panelMain/btnStory", "wait 1", "click " + Story + "btnFight");
			Quit();
			Assert.Equal(0, SMem_BattleTypes.story);
			// About an hour: 3600 seconds, with 10 seconds allowed for the test's running time.
			Assert.InRange(SMem_Timer.timerStory.cooldawn, 3590, 3600);
			Play.Do("click " + Menu + "panelMain/btnStory", "wait 1");
			// The localized defeat line joined to the remaining time as STool_Timer formats it.
			string wait = FENNOVO_Localization.GetText("story_defeated") + " " + STool_Timer.GetTimerTwoValues(SMem_Timer.timerStory.cooldawn, true);
			Assert.Equal(wait, Play.Label(Story + "lblDescr"));
			Play.Do("click " + Story + "btnFight", "wait 1");
			// Fight shows the same text as a tooltip, and the story panel stays open.
			Assert.Equal(wait, Play.LastTooltip());
			Assert.True(Play.Active(Story));
		}

		[Fact]
		public void AChallengeSeriesIsThreeWinsInTurn()
		{
			Start(10);
			Assert.True(Arrow("btnChallange"));
			// Challenge 2 before 1 is refused with the previous-step tooltip.
			Play.Do("click " + Menu + "panelMain/btnChallange", "wait 1", "click " + Chal + "btnChal_2", "wait 1");
			Assert.Equal(FENNOVO_Localization.GetText("chal_previus"), Play.LastTooltip());
			Assert.True(Play.Active(Chal));
			for (int step = 1; step <= 3; step++)
			{
				Play.Do("click " + Chal + "btnChal_" + step);
				Win();
				Assert.True(Play.Active(Chal));
				Assert.Equal(FENNOVO_Localization.GetText("chal_passed"), Play.Label(Chal + "btnChal_" + step + "/Text"));
			}
			// Three wins pay 8, 12 and 16 gold, 36 in all, and leave the step at 4.
			Assert.Equal((4, 8 + 12 + 16), (SMem_BattleTypes.challange_step, SMem_Player.val));
			Assert.Equal(FENNOVO_Localization.GetText("chal_completed_all"), Play.Label(Chal + "lblDescr"));
			Play.Do("click " + Chal + "btnChal_3", "wait 1");
			Assert.Equal(FENNOVO_Localization.GetText("chal_tooltip_passed"), Play.LastTooltip());
			Play.Do("key Escape", "wait 1");
			// Once the series is done, the challenge button loses its arrow.
			Assert.False(Arrow("btnChallange"));
		}

		[Fact]
		public void AChallengeLossWaitsAnHourAndANewSeriesComesWhenTheTimerEnds()
		{
			// Step 3, with the series timer at 60 seconds.
			Start(10, () => { SMem_BattleTypes.challange_step = 3; SMem_Timer.timerChallenge.cooldawn = 60; });
			Play.Do("click " + Menu + "panelMain/btnChallange", "wait 1", "click " + Chal + "btnChal_3");
			Quit();
			Assert.True(Play.Active(Menu + "panelMain"));
			// A loss keeps the step at 3.
			Assert.Equal(3, SMem_BattleTypes.challange_step);
			Play.Do("click " + Menu + "panelMain/btnChallange", "wait 1");
			// Reopening the panel shows about an hour of cooldown after the loss.
			Assert.InRange(SMem_Timer.timerChallengeCooldawn.cooldawn, 3590, 3600);
			Assert.StartsWith(FENNOVO_Localization.GetText("chal_defeated"), Play.Label(Chal + "lblDescr"));
			Play.Do("click " + Chal + "btnChal_3", "wait 1");
			Assert.True(Play.Active(Chal));

			// With both timers at zero, reopening starts a new series at step 1 with a 12-hour
			// timer, 10 seconds allowed.
			SMem_Timer.timerChallenge.cooldawn = 0;
			SMem_Timer.timerChallengeCooldawn.cooldawn = 0;
			Play.Do("key Escape", "wait 1", "click " + Menu + "panelMain/btnChallange", "wait 1");
			Assert.Equal(1, SMem_BattleTypes.challange_step);
			Assert.InRange(SMem_Timer.timerChallenge.cooldawn, 12 * 3600 - 10, 12 * 3600);
			Assert.Equal(FENNOVO_Localization.GetText("chal_1"), Play.Label(Chal + "btnChal_1/Text"));
		}

		[Fact]
		public void TheModesOpenByLevelStoryAt2QuestsAt5ChallengeAt10()
		{
			string[] modes = { "Story", "Quests", "Challange" };
			int[] opens = { 2, 5, 10 };
			foreach (int lvl in new[] { 1, 2, 5, 10 })
			{
				Start(lvl);
				for (int m = 0; m < 3; m++)
				{
					// At or above its level a mode's button is shown and the closed label reads
					// null; below it, the label shows the required level.
					bool open = lvl >= opens[m];
					Assert.Equal(open, Play.Active(Menu + "panelMain/btn" + modes[m]));
					Assert.Equal(open ? null : string.Format(FENNOVO_Localization.GetText("require_lvl"), opens[m]), Play.Label(Menu + "panelMain/closed" + modes[m] + "/Lvl"));
				}
				// A fresh player's story and challenge are ready: the arrow points at the open one, else at the fast match.
				Assert.Equal((lvl >= 2, lvl >= 10, lvl < 2), (Arrow("btnStory"), Arrow("btnChallange"), Arrow("btnFastMatch")));
			}
		}
	}
}
