/*
 * Builds localization source code from a Google Sheets table. Setting isGenerateLocalization
 * downloads the sheet as CSV, which is parsed into a grid whose row 0 holds language names and
 * column 0 holds keys. Each language column becomes a class with a key-to-text dictionary. An
 * abstract base class and a LocalizationCore class are also written; LocalizationCore picks the
 * current language and calls OnLangChanged when it changes. Each run rewrites the files under
 * Assets/Arch_Localization/Content.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Core.Global
{
	public class GCore_Localization : MonoBehaviour
	{
		public bool isGenerateLocalization;
		public string googleSpreadshitKey = string.Empty;
		public string googleSpreadshitGid = "0";

		void Update ()
		{
			// The flag is read every frame and cleared before the download starts, so setting it
			// once triggers one download.
			if (isGenerateLocalization)
			{
				isGenerateLocalization = false;
				if (googleSpreadshitKey.Length > 2)
					StartCoroutine (LoadCsvFromWWW());
				else
					Debug.LogError ("GCore_Localization: Не заполнено поле ключа для доступа к таблице");
			}
		}

		/// <summary>
		/// The generated LocalizationCore.currentLang setter calls this only when the language
		/// really changes; here it only logs.
		/// </summary>
		public static void OnLangChanged()
		{
			Debug.Log ("Lang changed");
		}

		IEnumerator LoadCsvFromWWW()
		{

			WWW w = new WWW ( string.Format("https://docs.google.com/spreadsheets/d/{0}/export?format=csv&id=KEY&gid={1}", googleSpreadshitKey, googleSpreadshitGid));

			// Polls every 0.2 s instead of every frame until the request completes. A failed
			// request also ends with isDone true, so its error is checked before generating.
			while (!w.isDone)
				yield return new WaitForSeconds (0.2f);

			Debug.Log ("www csv = " + w.text);
			if (w.error != null)
				Debug.LogError ("GCore_Localization: " + w.error);
			else
				GenerateLocalizationFile (w.text);

			yield break;
		}

		void GenerateLocalizationFile(string csvValue)
		{

			///// CSV FORMAT TO MASSIVE

			string[] rows = csvValue.TrimEnd('\r','\n').Split('\n');
			// The column count comes from the header row: the key column plus one column per
			// language.
			int colCount = rows[0].Split(',').Length;
			int rowCount = rows.Length;
			var val = new string[rowCount,colCount];

			for (int i=0;i<rowCount;++i)
			{
				var row = rows[i];
				string cell = string.Empty;
				bool isQuoted = false;
				int  col = 0;
				// Walks the row one character at a time. For the row key,"a,b",c: the first comma
				// stores "key"; the opening quote, met while the cell is empty, turns on quoted
				// mode; the inner comma is kept as text; the closing quote stores "a,b" in column
				// 1; the trailing "c" is stored after the loop in column 2.
				for (int j=0;j<row.Length;++j)
				{
					if (row[j] == '"')
					{
						if (j<(row.Length-1) && row[j+1] == '"')
						{
							++j;
							// A doubled quote becomes a backslash plus a quote, so the text can go
							// straight into the C# string literals written later.
							cell += "\\\"";
						}
						else 
						if (cell.Length == 0)
							isQuoted = true;
						else if (isQuoted)
						{
							val[i,col] = cell;
							cell = string.Empty;
							isQuoted = false;
							++col;
							// Skips the comma after a closing quote, so it does not end an extra
							// empty cell.
							++j;
						}
					}
					else if (row[j] == ',')
					{
						if (isQuoted)
							cell += ',';
						else
						{
							val[i,col] = cell;
							cell = string.Empty;
							isQuoted = false;
							++col;
						}
					}
					else
						cell += row[j];
				}

				// The last cell has no trailing comma, so it is stored here after stripping the
				// '\r' left by CRLF line ends.
				if (cell.Length > 0)
				{
					if (cell[cell.Length-1] == '\r')
						cell = cell.Substring(0,cell.Length-1);
					val[i,col] = cell;
				}

				cell = string.Empty;
				isQuoted = false;
				col = 0;
			}

			// Dots become underscores because each key is also used as a field name in
			// LocalizationCore.
			for (int i=0;i<rowCount;++i)
				val[i,0] = val[i,0].Replace (".","_");

			// Column 0 holds keys, so language classes start at column 1; LocalizationCore refers
			// to the classes written first.
			GenerateParentClass ();

			for (int i=1;i<colCount;++i)
				GenerateChildClass (val, rowCount, i);

			GenerateMainClass (val, rowCount, colCount);

			Debug.Log ("GCore_Localization: file generation success");
		}

		void GenerateParentClass()
		{
			string text = string.Empty;
			text += addLine("using System.Collections.Generic;");
			text += addLine("namespace Locals");
			text += addLine("{");
			text += addLine("public abstract class Localization_Main");
			text += addLine("{");
			text += addLine("public abstract Dictionary<string,string> D {get;}");
			text += addLine("}");
			text += addLine("}");

			// The path is relative to the project folder. Unity must reimport the assets
			// before the new code compiles.
			StreamWriter sw = System.IO.File.CreateText ("Assets/Arch_Localization/Content/Localization_Main.cs");
			sw.WriteLine (text);
			sw.Close ();
		}

		void GenerateChildClass(string[,] val, int maxI, int col)
		{
			string text = string.Empty;

			string cName = val [0, col];

			text += addLine("using System.Collections.Generic;");
			text += addLine("namespace Locals");
			text += addLine("{");
			text += addLine("public class Localization_" + cName + " : Localization_Main");
			text += addLine("{");
			text += addLine("public override Dictionary<string,string> D {get{return val;}}");
			text += addLine(string.Empty);
			text += addLine("Dictionary<string,string> val = new Dictionary<string, string> ()");
			text += addLine("{");

			for (int i=1; i<maxI; ++i)
			{
				// Each entry after the first is prefixed with a comma, so the initializer gets no
				// comma after its last entry. Data starts at row 1 because row 0 is the header.
				if (i > 1)
					text += ",";

				text += addLine("{\"" + val[i,0] + "\",\"" + val[i,col] + "\"}");
			}

			text += addLine("};");
			text += addLine("}");
			text += addLine("}");

			StreamWriter sw = System.IO.File.CreateText ("Assets/Arch_Localization/Content/Localization_" + cName + ".cs");
			sw.WriteLine (text);
			sw.Close ();
		}

		void GenerateMainClass(string[,] val, int maxI, int maxJ)
		{
			string text = string.Empty;

			text += addLine("using UnityEngine;");
			text += addLine("using System.Collections;");
			text += addLine(string.Empty);
			text += addLine("namespace Locals");
			text += addLine("{");
			text += addLine("public class LocalizationCore : MonoBehaviour");
			text += addLine("{");

			string classesList = "public enum langs {";

			for (int i=1; i<maxJ; ++i)
			{
				if (i > 1) 
					classesList += ",";

				// Enum values start at 0 for column 1, in the same order the array below is
				// filled, so (int)currentLangValue indexes that language's instance.
				classesList += val[0,i] + " = " + (i-1);
			}

			classesList += "};";
			text += addLine(classesList);
			text += addLine(string.Empty);
			// The first language column is the default.
			text += addLine("static langs currentLangValue = langs." + val[0,1] + ";");
			text += addLine("public static Localization_Main lang { get { return langsArray[(int)currentLangValue]; } }");
			text += addLine(string.Empty);
			text += addLine("static Localization_Main[] langsArray = new Localization_Main[]");
			text += addLine("{");

			for (int i=1; i<maxJ; ++i)
			{
				var t = string.Empty;

				if (i > 1) 
					t += ",";

				t += "new Localization_" + val[0,i] + "()";

				text += addLine(t);
			}
			
			text += addLine("};");
			text += addLine(string.Empty);
			text += addLine("public static langs currentLang");
			text += addLine("{");
			text += addLine("get\t{ return currentLangValue; }");
			text += addLine("set\t{ if (currentLangValue != value) { currentLangValue = value; Core.Global.GCore_Localization.OnLangChanged(); } }");
			text += addLine("}");
			text += addLine(string.Empty);
			text += addLine("public static string GetValue(string val)");
			text += addLine("{");
			text += addLine("if (lang.D.ContainsKey(val)) return lang.D[val];");
			text += addLine("else Debug.LogError(\"LocalizationCore: Wrong Key\");");
			text += addLine("return \"\";");
			text += addLine("}");
			text += addLine(string.Empty);
			
			// Each field holds its own key as text, so GetValue(LocalizationCore.someKey) looks it
			// up in the current language's dictionary.
			for (int i=1; i<maxI; ++i)
				text += addLine("public static string " + val[i,0]  + " = \"" + val[i,0] + "\";");
			
			text += addLine("}");
			text += addLine("}");
			
			StreamWriter sw = System.IO.File.CreateText ("Assets/Arch_Localization/Content/LocalizationCore.cs");
			sw.WriteLine (text);
			sw.Close ();
		}

		public string addLine(string value)
		{
			// Uses a bare "\n" line end.
			return value + "\n";
		}


	}
}
