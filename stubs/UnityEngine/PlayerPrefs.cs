// Stand-in for UnityEngine.PlayerPrefs (Unity is not rebuilt here). The keys are kept in memory;
// Save() writes them to a file that is read at start, so what was saved outlives a restart.
// The file is named by the setting EC_PLAYERPREFS_FILE (default: PlayerPrefs.txt in the working
// folder); the host may point it elsewhere with Open (the tests use a temporary file).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string path;
		static Dictionary<string, string> values;

		public static void Open(string file)
		{
			path = file;
			values = new Dictionary<string, string>();
			if (File.Exists(path)) {
				foreach (string line in File.ReadAllLines(path, Encoding.UTF8)) {
					int tab = line.IndexOf('\t');
					if (tab > 0) {
						values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
					}
				}
			}
		}

		static Dictionary<string, string> Values()
		{
			if (values == null) {
				Open(Environment.GetEnvironmentVariable("EC_PLAYERPREFS_FILE") ?? "PlayerPrefs.txt");
			}
			return values;
		}

		public static bool HasKey(string key)
		{
			return Values().ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Values().Remove(key);
		}

		public static void SetString(string key, string value)
		{
			Values()[key] = value ?? "";
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return Values().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			int result;
			return Values().TryGetValue(key, out value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			Values()[key] = value.ToString("R", CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			string value;
			float result;
			return Values().TryGetValue(key, out value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
		}

		public static void Save()
		{
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, string> entry in Values()) {
				text.Append(Escape(entry.Key)).Append('\t').Append(Escape(entry.Value)).Append('\n');
			}
			File.WriteAllText(path, text.ToString(), Encoding.UTF8);
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] == '\\' && i + 1 < s.Length) {
					i++;
					result.Append(s[i] == 't' ? '\t' : s[i] == 'n' ? '\n' : s[i] == 'r' ? '\r' : s[i]);
				} else {
					result.Append(s[i]);
				}
			}
			return result.ToString();
		}
	}
}
