/*
 * Checks which screen the first start opens, from prefs set in Play.Start's hook. With no language
 * stored it opens the language picker, with a language but no player the login panel, and with a
 * player the main menu. The picker stores its choice in LangValue and its title follows the chosen
 * language. Settings reopens the picker and shows its labels in the stored language.
 */
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		const string scenes = "UI Root/Camera/Scenes/";

		[Fact]
		public void NoLanguageOpensPicker()
		{
			Play.Start();
			Assert.True(Play.Active(scenes + "Lang"));
			// With no language stored and SystemLanguage Unknown, the picker title is in English,
			// and its footer stays hidden until a language is chosen.
			Assert.Equal("Choose language\\n<English>", Play.Label(scenes + "Lang/title"));
			Assert.False(Play.Active(scenes + "Lang/objFooter"));
		}

		[Fact]
		public void LanguageWithoutPlayerOpensLogin()
		{
			Play.Start(() => UnityEngine.PlayerPrefs.SetInt("LangValue", 2));
			Assert.True(Play.Active(scenes + "Login/pnlStart"));
			Assert.False(Play.Active(scenes + "Lang"));
			Assert.False(Play.Active(scenes + "MainMenu"));
		}

		[Fact]
		public void PlayerOpensMainMenu()
		{
			Play.Start(() => { Play.Player(); Memory.SMem_Player.val = 1234; });
			Assert.True(Play.Active(scenes + "MainMenu/panelMain"));
			Assert.False(Play.Active(scenes + "Login"));
			Assert.Equal("1234", Play.Label(scenes + "MainMenu/header/lablGold"));
			Assert.Equal("0", Play.Label(scenes + "MainMenu/header/lablLevel"));

			Play.Do("click " + scenes + "MainMenu/panelMain/btnRating", "wait 0.5");
			Assert.True(Play.Shows("UI Root/Camera/Tooltips", "Player Rankings\\n\\nWill be available in the following updates"));
			// Escape from the main menu opens the settings panel.
			Play.Do("key Escape", "wait 1");
			Assert.True(Play.Active(scenes + "MainMenu/panelSettings"));
		}

		[Fact]
		public void PickerChoiceAndReopenFromSettings()
		{
			Play.Start();
			Play.Do("click " + scenes + "Lang/btn_JP");
			Assert.Equal("言語を選択する\\n<日本語>", Play.Label(scenes + "Lang/title"));
			// The choice is stored at once, and the footer then shows.
			Assert.Equal(7, UnityEngine.PlayerPrefs.GetInt("LangValue"));
			Assert.True(Play.Active(scenes + "Lang/objFooter"));

			Play.Start(() => { Play.Player(); UnityEngine.PlayerPrefs.SetInt("LangValue", 5); });
			Play.Do("key Escape", "wait 1", "click " + scenes + "MainMenu/panelSettings/btnLang", "wait 1");
			Assert.Equal("Scegli la lingua\\n<Italiano>", Play.Label(scenes + "Lang/title"));

			Play.Start(() => { Play.Player(); UnityEngine.PlayerPrefs.SetInt("LangValue", 3); });
			Play.Do("key Escape", "wait 1");
			Assert.StartsWith("Letzte Synchronisation\\n", Play.Label(scenes + "MainMenu/panelSettings/btnSync/Text"));
		}
	}
}
