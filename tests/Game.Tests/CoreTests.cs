using System;
using Core.Global;
using Locals;
using Memory;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class CoreTests
	{
		[Fact]
		public void TextsInEachLanguage()
		{
			var expected = new (LocalizationCore.langs, string)[] {
				(LocalizationCore.langs.russian, "Выбирете язык"), (LocalizationCore.langs.english, "Choose language"),
				(LocalizationCore.langs.china, "选择语言"), (LocalizationCore.langs.japan, "言語を選択する"),
				(LocalizationCore.langs.spanish, "Elige lengua"), (LocalizationCore.langs.italian, "Scegli la lingua"),
				(LocalizationCore.langs.french, "Choisissez la langue"), (LocalizationCore.langs.german, "Wähle eine Sprache") };
			foreach (var (lang, text) in expected)
			{
				LocalizationCore.currentLang = lang;
				Assert.Equal(text, FENNOVO_Localization.GetText("menu_langs_choose"));
			}
			Assert.Equal("", FENNOVO_Localization.GetText("no_such_key"));
		}

		[Fact]
		public void BBoxKeepsValuesPerPlayerKey()
		{
			Play.Start();
			DateTime date = new DateTime(2026, 12, 13, 10, 20, 30);
			SCore_BBox.GenerateKey("alice1");
			SCore_BBox.SetInt("PGL", -1234);
			SCore_BBox.SetInt("PEX", 4321);
			SCore_BBox.SetDate("PDT", date);

			SCore_BBox.GenerateKey("bob22");
			Assert.Equal(0, SCore_BBox.GetInt("PGL"));
			Assert.NotEqual(date, SCore_BBox.GetDate("PDT"));

			SCore_BBox.GenerateKey("alice1");
			Assert.Equal(-1234, SCore_BBox.GetInt("PGL"));
			Assert.Equal(4321, SCore_BBox.GetInt("PEX"));
			Assert.Equal(date, SCore_BBox.GetDate("PDT"));
		}

		[Fact]
		public void PaymentChargesOnlyWhenEnough()
		{
			Play.Start(Play.Player);
			SMem_Player.val = 100;
			Assert.False(SMem_Player.CheckPayment(0, 500, 0));
			Assert.Equal(100, SMem_Player.val);
			Assert.True(Play.Shows("UI Root/Camera/Tooltips", FENNOVO_Localization.GetText("no_gold")));

			Assert.True(SMem_Player.CheckPayment(0, 60, 0));
			Assert.Equal(40, SMem_Player.val);
		}

		[Fact]
		public void TimerCountsDownAcrossReload()
		{
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".prefs");
			try
			{
				Play.Start(Play.Player, file);
				SMem_Timer.timerShopRes.cooldawn = 3;
				EngineHost.ReloadPrefs();
				Assert.InRange(SMem_Timer.timerShopRes.cooldawn, 2, 3);
				System.Threading.Thread.Sleep(1100);
				Assert.InRange(SMem_Timer.timerShopRes.cooldawn, 1, 2);
				Assert.Equal(0, SMem_Timer.timerPremium.cooldawn);
			}
			finally
			{
				EngineHost.prefsPath = null;
				EngineHost.ReloadPrefs();
				System.IO.File.Delete(file);
			}
		}
	}
}
