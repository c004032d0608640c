/*
 * Stores integers, dates and strings in PlayerPrefs under names ending in a two-letter tag from a
 * per-player key. GenerateKey derives a twelve-letter key from a text, saves it as "kkey" and sets
 * the tag and the multiplier keyval; AwakeKey reloads the saved key on the first call of any
 * public accessor. Integers are saved scaled by keyval, with a random leading part and a final
 * sign digit, and the last plain values are cached in dInt and dDate for isLocal reads. Other
 * helpers build JSON-style text, spell bytes as letters and move raw stored integers to and from a
 * server.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Core.Global
{
    public class SCore_BBox : MonoBehaviour
    {
        #region STANDART KEY

        private static List<char> lCharR = new List<char>();
        private static List<char> lChar = new List<char>() { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        private static List<char> AllChars = new List<char>() { 
            'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M',
            'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z'
        };

        private static string keytag;
        private static int keyval;
        public static int syncControlAdditive = 3;

        public static void GenerateKey(string m)
        {
            // A fresh alphabet each call, since letters are removed from it as the key is built.
            List<char> lCharTmp = new List<char>() { 
            'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M',
            'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z'};

            int len = m.Length;
            // Seed len² × 100. An uppercase letter adds len × its index twice, as both checks
            // below match it; lowercase adds it once, a digit adds len × its value, other
            // characters nothing. For "ab": 400 + 0 + 2 = 402.
            int res = len * len * 100;
            for (int i = 0; i < m.Length; i++)
            {
                char c = m[i];
                if (lCharTmp.Contains(c))
                {
                    res += len * lCharTmp.IndexOf(Char.ToUpper(c));
                }

                if (Char.IsDigit(c))
                {
                    res += len * int.Parse(c.ToString());
                }
                else
                {
                    c = Char.ToUpper(c);
                    if (lCharTmp.Contains(c))
                    {
                        res += len * lCharTmp.IndexOf(c);
                    }
                }
            }
            string key = string.Empty;
            for (int i = 0; i < 12; i++)
            {
                // Picked letters are removed, so all twelve are distinct and the modulus shrinks
                // from 26 to 15. With res 402: 402 % 26 = 12 gives 'M', then 804 % 25 = 4 gives
                // 'E'.
                int ind = ((i + 1) * res) % lCharTmp.Count;
                char ch = lCharTmp[ind];
                key += ch;
                lCharTmp.Remove(ch);
            }
            InitKey(key);
        }

        private static void InitKey(string key)
        {
            // Persisted so AwakeKey restores the same tag and multiplier in later sessions; the
            // key needs at least twelve characters for the indexing below.
            PlayerPrefs.SetString("kkey", key);
            lCharR.Clear();
            for (int i = 2; i < 12; i++)
            {
                lCharR.Add(key[i]);
            }
            // These two letters are appended to every stored name, so a different key looks
            // entries up under different names.
            keytag = key.Substring(0, 2);

            InitKeyVal(key);
        }

        private static void InitKeyVal(string key)
        {
            keyval = 0;
            for (int i = 0; i < key.Length; i++)
            {
                keyval += AllChars.IndexOf(key[i]) + 1;
            }
            // Last digits 0, 1 and 2 are lifted to 3, and 4, 6 and 8 to the next odd digit, so the
            // result ends in 3, 5, 7 or 9 and after % 100 lies between 3 and 99. A sum of 142
            // becomes 143, keyval 43.
            int mod = keyval % 10;
            if (mod == 0)
            {
                keyval += 3;
            }
            else if (mod == 1)
            {
                keyval += 2;
            }
            else if (mod == 2)
            {
                keyval += 1;
            }
            else if (mod == 4)
            {
                keyval += 1;
            }
            else if (mod == 6)
            {
                keyval += 1;
            }
            else if (mod == 8)
            {
                keyval += 1;
            }
            keyval %= 100;
        }

		private static bool isAwaked = false;
		private static void AwakeKey()
		{
			// Runs once per session; until a key is loaded the tag is unset and appending it
			// leaves names unchanged.
			if(isAwaked)
			{
				return;
			}
			isAwaked = true;

			if(PlayerPrefs.HasKey("kkey"))
			{
				InitKey(PlayerPrefs.GetString("kkey"));
			}
		}

        #endregion

        #region INT

        private static int ind = 17;
        private static string sval;
        /// <summary>
        /// Caches the plain value, then stores val × keyval × 10, plus a random multiple of the
        /// next power of ten (at most 1,000,000,000, so the sum stays an int) and a final digit
        /// of 5–9 for non-negative values or 1–4 for negative ones.
        /// </summary>
        public static void SetInt(string key, int val)
        {
			AwakeKey();
            key += keytag;
            if (dInt.ContainsKey(key))
            {
                dInt[key] = val;
            }
            else
            {
                dInt.Add(key, val);
            }
            if (val < 0)
            {                
                // Multiplying by -keyval × 10 makes the number positive, so only the final digit
                // 1–4 marks the sign. With keyval 42: -3 gives 1260, plus e.g. 50000 and 2, stored
                // 51262.
                val *= -keyval * 10;
                val += (int)Math.Min(NGUITools.RandomRange(1, 9) * GetIntLength(val), 1000000000) + NGUITools.RandomRange(1, 4);
            }
            else
            {
                // With keyval 42: 7 gives 2940, plus e.g. 30000 and 7, stored 32947.
                val *= keyval * 10;
                val += (int)Math.Min(NGUITools.RandomRange(1, 9) * GetIntLength(val), 1000000000) + NGUITools.RandomRange(5, 9);
            }
            PlayerPrefs.SetInt(key, val);
        }

        public static int GetInt(string key)
        {
            return GetInt(key, false);
        }
        public static int GetInt(string key, bool isLocal)
        {
			AwakeKey();
            key += keytag;
            // isLocal answers from the cache without reading PlayerPrefs when a value is cached; a
            // name never stored reads as 0.
            if ((isLocal) && (dInt.ContainsKey(key)))
            {
                return dInt[key];
            }
            if (!PlayerPrefs.HasKey(key))
            {
                return 0;
            }
            int val = PlayerPrefs.GetInt(key);
            // Strips the random leading part: 32947 % 10000 = 2947, sign digit 7, and 2947 / 420 =
            // 7 as integer division drops it. For 51262: 1262, digit 2, 3, negated to -3.
            val %= (int)(GetIntLength(val) / 10);
            int opr = val % 10;
            val /= keyval * 10;
            if (opr < 5)
            {
                val *= -1;
            }
            
            if (dInt.ContainsKey(key))
            {
                dInt[key] = val;
            }
            else
            {
                dInt.Add(key, val);
            }
            return val;
        }

        public static void ClearKey(string key)
        {
			AwakeKey();
            key += keytag;
            PlayerPrefs.DeleteKey(key);
        }


        public class IntBox
        {
            string prefix;
            public IntBox(string prefixNew)
            {
                // The "I_" prefix keeps IntBox names apart from names given straight to GetInt and
                // SetInt.
                prefix = "I_" + prefixNew;
            }
            public int value
            {
                get
                {
                    return SCore_BBox.GetInt(prefix);
                }
                set
                {
                    SCore_BBox.SetInt(prefix, value);
                }
            }
            public int local
            {
                get
                {
                    return SCore_BBox.GetInt(prefix, true);
                }
            }
        }
        
        #endregion

        #region STRING

        public static void SetString(string key, string val)
        {
			AwakeKey();
            key += keytag;
            PlayerPrefs.SetString(key, val);
        }
        public static string GetString(string key, bool isLocal)
        {
			AwakeKey();
            key += keytag;
            return PlayerPrefs.GetString(key, string.Empty);
        }

        #endregion

        #region DATE

        private static Dictionary<string, int> dInt = new Dictionary<string, int>();
        private static Dictionary<string, DateTime> dDate = new Dictionary<string, DateTime>();
        public static void SetDate(string key, DateTime dt)
        {
			AwakeKey();
            key += keytag;
            // E.g. 1.5 days after 1970 stores _d = 1 and _s = 43200; sub-second parts are dropped.
            TimeSpan tms = dt - new DateTime(1970, 1, 1, 0, 0, 0);
            // SetInt appends the tag again, so these names carry it twice; GetDate builds them the
            // same way.
            SetInt(key + "_d", (int)tms.TotalDays);
            SetInt(key + "_s", tms.Hours * 3600 + tms.Minutes * 60 + tms.Seconds);
            if (dDate.ContainsKey(key))
            {
                dDate[key] = dt;
            }
            else
            {
                dDate.Add(key, dt);
            }
        }
        public static DateTime GetDate(string key)
        {
            return GetDate(key, false);
        }
        public static DateTime GetDate(string key, bool isLocal)
        {
			AwakeKey();
            key += keytag;
            if ((isLocal) && (dDate.ContainsKey(key)))
            {
                return dDate[key];
            }
            DateTime tms = new DateTime(1970, 1, 1, 0, 0, 0);
            tms = tms.AddDays(GetInt(key + "_d"));
            tms = tms.AddSeconds(GetInt(key + "_s"));
            if (dDate.ContainsKey(key))
            {
                dDate[key] = tms;
            }
            else
            {
                dDate.Add(key, tms);
            }
            return tms;
        }

        #endregion

        #region JSON
        /// <summary>
        /// Подготовка файла для отправки
        /// </summary>
        /// <param name="folder">Название папки</param>
        /// <param name="keys">Ключи для записи</param>
        public static string PrepareData(string folder, params string[] keys)
        {        
			AwakeKey();
            string result = string.Empty;
            for (int i = 0; i < keys.Length; i++)
            {
                if (i > 0)
                {
                    result += ",";
                }
                // Reads each tagged name as a string, "-" when absent, giving e.g.
                // "data":{"a":"x","b":"-"}.
                result += "\"" + keys[i] + "\":\"" + PlayerPrefs.GetString(keys[i] + keytag, "-") + "\"";
            }
            result = "\"" + folder + "\":{" + result + "}";

            return result;
        }

        public static string FinalizePrepearing(string var)
        {
            return SetCodeBytes(var);
        }

        #endregion

        #region CODING

        private static string SetCodeBytes(string str)
        {
            string result = string.Empty;
            byte[] bytes = GetBytes(str);
            for (int i = 0; i < bytes.Length; i++)
            {
                // Each UTF-8 byte in decimal plus 'k', then digits swapped for letters a–j, so "A"
                // (byte 65) becomes "gfk".
                result += bytes[i].ToString() + "k";
            }
            result = result.Replace('0', 'a');
            result = result.Replace('1', 'b');
            result = result.Replace('2', 'c');
            result = result.Replace('3', 'd');
            result = result.Replace('4', 'e');
            result = result.Replace('5', 'f');
            result = result.Replace('6', 'g');
            result = result.Replace('7', 'h');
            result = result.Replace('8', 'i');
            result = result.Replace('9', 'j');
            return result;
        }
        private static string GetCodeBytes(string val)
        {
            val = val.Replace('a', '0');
            val = val.Replace('b', '1');
            val = val.Replace('c', '2');
            val = val.Replace('d', '3');
            val = val.Replace('e', '4');
            val = val.Replace('f', '5');
            val = val.Replace('g', '6');
            val = val.Replace('h', '7');
            val = val.Replace('i', '8');
            val = val.Replace('j', '9');

            // The trailing 'k' leaves an empty last piece, hence the Length - 1 sizes.
            string[] ss = val.Split(new char[] { 'k' });
            byte[] bytes = new byte[ss.Length - 1];
            for (int i = 0; i < ss.Length - 1; i++)
            {
                bytes[i] = byte.Parse(ss[i]);
            }
            return GetString(bytes);
        }


        #endregion

        #region CONVERT
        private static byte[] GetBytes(string str)
        {
            return System.Text.Encoding.UTF8.GetBytes(str);
        }
        private static string GetString(byte[] bytes)
        {
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        private static string GetDebugIntList(List<int> lst)
        {
            string r = string.Empty;
            foreach (int i in lst)
            {
                r += i.ToString() + "_";
            }
            return r;
        }
        /// <summary>
        /// Smallest power of ten above val, for example 10 for 7, 1000 for 640 and 10,000,000,000
        /// for values of 1,000,000,000 or more.
        /// </summary>
        private static long GetIntLength(int val)
        {
            // Every int is below 10,000,000,000, so the loop always returns from inside.
            for (long i = 10; i <= 10000000000; i *= 10)
            {
                if (val < i)
                {
                    return i;
                }
            }
            return 0;
        }

        #endregion

        #region SERVER DATA

        public static int resultVal = 0;
        public static string SaveToServerData(List<string> jsonList)
        {
            resultVal = 0;
            string result = string.Empty;

            for (int i = 0; i < jsonList.Count; i++)
            {
                if (i > 0)
                {
                    result += ",";
                }
                resultVal += SCore_BBox.GetInt(jsonList[i]);
                // resultVal sums the decoded values, while the text carries raw stored numbers as
                // name,value pairs, e.g. "a,32947,b,51262".
                result += jsonList[i] + "," + PlayerPrefs.GetInt(jsonList[i] + keytag);
            }

            return result;
        }

        #endregion

        #region STRING ENCODING

        private static string ran;

        public static string IntToStr(int val)
        {
            ran = string.Empty;
            for (; val > 0; val /= 10)
            {
                // Digit d becomes AllChars[d + 5], 'F' to 'O', most significant first: 12 gives
                // "GH"; zero or negative input leaves the result empty.
                ran = AllChars[(val % 10) + 5] + ran; 
            }
            return ran;
        }

        public static int StrToInt(string val)
        {
            int result = 0;
            for (int i = 0; i < val.Length; i++)
            {
                if (i > 0)
                {
                    result *= 10;
                }
                // Reverses IntToStr: "GH" gives (6 - 5) × 10 + (7 - 5) = 12.
                result += AllChars.IndexOf(val[i]) - 5;
            }
            return result;
        }
        
        #endregion

        #region LOAD FROM SERVER


        public static void LoadFromServer(string prm, int vl)
        {
			AwakeKey();
            // Stored as is, without SetInt's scaling, so vl must already be in the form GetInt
            // decodes, such as a value from SaveToServerData.
            PlayerPrefs.SetInt(prm + keytag, vl);
        }


        #endregion
    }
}
