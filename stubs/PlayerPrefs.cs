// Stands in for Unity's PlayerPrefs: the keys are kept in memory, and Save() writes them to
// PlayerPrefs.txt in the working directory, one "key<TAB>value" a line, read back at first use.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class PlayerPrefs {

		private static string FILE = "PlayerPrefs.txt";
		private static Dictionary<string, string> prefs;

		private static Dictionary<string, string> Prefs() {
			if (prefs == null) {
				prefs = new Dictionary<string, string>();
				if (File.Exists(FILE)) {
					foreach (string line in File.ReadAllLines(FILE)) {
						string[] pair = line.Split('\t', 2);
						prefs[pair[0]] = pair[1];
					}
				}
			}
			return prefs;
		}

		public static bool HasKey(string key) {
			return Prefs().ContainsKey(key);
		}

		public static int GetInt(string key) {
			int value;
			return Prefs().TryGetValue(key, out string text) && int.TryParse(text, out value) ? value : 0;
		}

		public static string GetString(string key) {
			return Prefs().TryGetValue(key, out string text) ? text : "";
		}

		public static void SetInt(string key, int value) {
			Prefs()[key] = value.ToString();
		}

		public static void SetString(string key, string value) {
			Prefs()[key] = value;
		}

		public static void Save() {
			File.WriteAllLines(FILE, Prefs().Select(pair => pair.Key + "\t" + pair.Value));
		}
	}
}
