using System.Collections.Generic;
using System.IO;
using Core.Global;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The sheet generator: GCore_Localization ticked on the root downloads the CSV (from the server stand-in
	/// through the URL map) and writes the classes under Assets/Arch_Localization/Content of a temp current directory.</summary>
	public class LocalizationTests
	{
		const string content = "Assets/Arch_Localization/Content/";

		/// <summary>Ticks the generator with that sheet and key in a temp directory; returns the files written to the
		/// content folder by name (the directory is deleted).</summary>
		static Dictionary<string, string> Generate(string csv, string key)
		{
			string dir = Directory.CreateTempSubdirectory("loc").FullName;
			Directory.CreateDirectory(Path.Combine(dir, content));
			File.WriteAllText(Path.Combine(dir, "sheet.csv"), csv);
			GameServer.Server server = new GameServer.Server();
			server.Start(0, null, Path.Combine(dir, "sheet.csv"));
			string cwd = Directory.GetCurrentDirectory();
			try
			{
				Play.Start();
				EngineHost.urlMap["https://docs.google.com/"] = "http://127.0.0.1:" + server.port + "/";
				Directory.SetCurrentDirectory(dir);
				GCore_Localization loc = GameObject.Find("/UI Root").AddComponent<GCore_Localization>();
				loc.googleSpreadshitKey = key;
				loc.isGenerateLocalization = true;
				Play.Do("wait 1");
			}
			finally
			{
				Directory.SetCurrentDirectory(cwd);
				EngineHost.urlMap.Remove("https://docs.google.com/");
				server.Stop();
			}
			Dictionary<string, string> files = new Dictionary<string, string>();
			foreach (string f in Directory.GetFiles(Path.Combine(dir, content)))
				files[Path.GetFileName(f)] = File.ReadAllText(f);
			Directory.Delete(dir, true);
			return files;
		}

		[Fact]
		public void SheetGivesFilesWithEveryKeyAndValue()
		{
			Dictionary<string, string> files = Generate("key,russian,english\r\nmenu.play,Играть,Play\r\ngreet,\"Привет, мир\",\"Hello, world\"\r\n"
				+ "quote,\"Скажи \"\"да\"\"\",\"Say \"\"yes\"\", friend\"", "sheet-key");

			Assert.Contains("public abstract class Localization_Main", files["Localization_Main.cs"]);
			string ru = files["Localization_russian.cs"], en = files["Localization_english.cs"];
			Assert.Contains("{\"menu_play\",\"Играть\"}", ru);
			Assert.Contains("{\"greet\",\"Привет, мир\"}", ru);
			Assert.Contains("{\"quote\",\"Скажи \\\"да\\\"\"}", ru);
			Assert.Contains("{\"menu_play\",\"Play\"}", en);
			Assert.Contains("{\"greet\",\"Hello, world\"}", en);
			Assert.Contains("{\"quote\",\"Say \\\"yes\\\", friend\"}", en);
			string core = files["LocalizationCore.cs"];
			foreach (string k in new[] { "menu_play", "greet", "quote" })
				Assert.Contains("public static string " + k + " = \"" + k + "\";", core);
		}

		[Fact]
		public void CoreNamesLanguagesInColumnOrder()
		{
			string core = Generate("key,english,spanish,russian\r\nok,OK,Vale,Да", "sheet-key")["LocalizationCore.cs"];

			Assert.Contains("public enum langs {english = 0,spanish = 1,russian = 2};", core);
			Assert.Contains("static langs currentLangValue = langs.english;", core);
			Assert.Contains("new Localization_english()\n,new Localization_spanish()\n,new Localization_russian()\n", core);
		}

		[Fact]
		public void ShortKeyWritesNothing()
		{
			Assert.Empty(Generate("key,english\r\nok,OK", "ab"));
		}

		/// <summary>The second Chinese and Russian tables hold the same plain "no" as the main tables of their language.</summary>
		[Fact]
		public void SecondTablesSayPlainNo()
		{
			Assert.Equal(new Locals.Localization_china().D["main_no"], new Locals.Localization_china2().D["main_no"]);
			Assert.Equal(new Locals.Localization_russian().D["main_no"], new Locals.Localization_russian4().D["main_no"]);
		}
	}
}
