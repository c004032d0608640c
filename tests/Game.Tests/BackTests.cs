/*
 * Checks Escape at each level of the menu. Menu panels step back to the panel that opened them, an
 * open dialog or card window closes before its panel, and a battle asks before leaving.
 */
using UI;
using Xunit;

namespace Game.Tests
{
	public class BackTests
	{
		const string menu = "UI Root/Camera/Scenes/MainMenu/";

		/// <summary>The phone's Back, then the main menu's current panel.</summary>
		static string Back()
		{
			Play.Do("key Escape", "wait 1");
			return BackAction.currentMenuPanel.name;
		}

		static string Open(string button)
		{
			Play.Do("click " + menu + button, "wait 1");
			return BackAction.currentMenuPanel.name;
		}

		[Fact]
		public void MenuPanelsStepBack()
		{
			Play.Start(() => { Play.Player(); Memory.SMem_Player.lvl = 10; });
			// Opening the admin panel keeps panelMain current. The first Back only hides
			// AdminAnchor; the next goes from panelMain to panelSettings, and the one after
			// returns.
			Play.Do("click " + menu + "panelMain/AdminPanel");
			Assert.Equal("panelMain", Back());
			Assert.False(Play.Active(menu + "panelMain/AdminPanel/AdminAnchor"));
			Assert.Equal("panelSettings", Back());
			Assert.Equal("panelMain", Back());

			// Pairs of a button and the panel it opens, read two at a time: i = 2 clicks
			// btnChallange and expects panelBattleChallenge.
			string[] modes = { "btnStory", "panelBattleStory", "btnChallange", "panelBattleChallenge", "btnQuests", "panelBattleQuests",
				"btnShop", "Shop_Categories", "btnCards", "panelCards" };
			for (int i = 0; i < modes.Length; i += 2)
			{
				Assert.Equal(modes[i + 1], Open("panelMain/" + modes[i]));
				Assert.Equal("panelMain", Back());
			}

			Open("panelMain/btnShop");
			// Nested panels return to their parent: Back from Shop_Gold lands on Shop_Categories.
			Assert.Equal("Shop_Gold", Open("Shop_Categories/btnGold"));
			Assert.Equal("Shop_Categories", Back());
			Back();

			Open("panelMain/btnCards");
			Assert.Equal("panelCardsDeck", Open("panelCards/btnDeck"));
			Assert.Equal("panelCards", Back());
			Open("panelCards/btnEnciclopedia");
			// panelCardsDeck opened from the encyclopedia steps back to panelEnciclopedi, not to
			// panelCards as it did when opened from btnDeck.
			Assert.Equal("panelCardsDeck", Open("panelEnciclopedi/btnType_1"));
			Assert.Equal("panelEnciclopedi", Back());
			Assert.Equal("panelCards", Back());
		}

		[Fact]
		public void DialogAndCardInformationCloseFirst()
		{
			Play.Start(Play.Player);
			// Escape on panelMain opens panelSettings, whose btnQuit raises the dialog; Back then
			// closes only the dialog.
			Play.Do("key Escape", "wait 1", "click " + menu + "panelSettings/btnQuit", "wait 1");
			Assert.True(UITooltips.inst.enableDialog.gameObject.activeSelf);
			Assert.Equal("panelSettings", Back());
			Assert.False(UITooltips.inst.enableDialog.gameObject.activeSelf);

			Back();
			Open("panelMain/btnCards");
			Open("panelCards/btnDeck");
			// With the skill window open, Back removes one layer at a time: the skill window, then
			// the blocker, then the deck panel.
			Play.Do("click " + menu + "panelCardsDeck/scroller/CardList(Clone)", "wait 1",
				"send UI Root/Camera/CardInformation ShowSkillInfo", "wait 1");
			Assert.Equal("panelCardsDeck", Back());
			Assert.False(UICardInformation.inst.windowAbility.isShown);
			Assert.True(UICardInformation.inst.blocker.activeSelf);
			Assert.Equal("panelCardsDeck", Back());
			Assert.False(UICardInformation.inst.blocker.activeSelf);
			Assert.Equal("panelCards", Back());
		}

		[Fact]
		public void BattleAsksBeforeLeaving()
		{
			Play.Start(Play.Player);
			Play.Do("click " + menu + "panelMain/btnFastMatch", "wait 1", "key Escape", "wait 1");
			Assert.True(Play.Shows("UI Root/Camera/Tooltips", "Do you realy want to leave the field?"));
			// A second Escape dismisses the question and stays in battle; only OnDialogOk leaves,
			// returning to panelMain.
			Play.Do("key Escape", "wait 1");
			Assert.False(UITooltips.inst.enableDialog.gameObject.activeSelf);
			Assert.True(Play.Active("UI Root/Camera/Scenes/Battle"));

			Play.Do("key Escape", "wait 1", "send UI Root/Camera/Tooltips OnDialogOk", "wait 1");
			Assert.False(Play.Active("UI Root/Camera/Scenes/Battle"));
			Assert.Equal("panelMain", BackAction.currentMenuPanel.name);
		}
	}
}
