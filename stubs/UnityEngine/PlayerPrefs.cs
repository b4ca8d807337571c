// Stand-in for the Unity engine (UnityEngine.PlayerPrefs): key/value settings kept in a file in Application.persistentDataPath.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine {

	public sealed class PlayerPrefs {
		static Dictionary<string, object> s_Values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Values {
			get {
				if (s_Values != null) return s_Values;
				s_Values = new Dictionary<string, object>();
				if (File.Exists(FilePath)) {
					foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8)) {
						string[] p = line.Split('\t');
						if (p.Length != 3) continue;
						string key = Unescape(p[1]), val = Unescape(p[2]);
						if (p[0] == "i") s_Values[key] = int.Parse(val, CultureInfo.InvariantCulture);
						else if (p[0] == "f") s_Values[key] = float.Parse(val, CultureInfo.InvariantCulture);
						else s_Values[key] = val;
					}
				}
				return s_Values;
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }

		public static void Save() {
			var sb = new StringBuilder();
			foreach (var kv in Values) {
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t')
					.Append(Escape(System.Convert.ToString(kv.Value, CultureInfo.InvariantCulture))).Append('\n');
			}
			File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
		}

		// The player's `prefs` command lists them.
		public static IEnumerable<KeyValuePair<string, object>> All { get { return Values; } }

		// Forget the values in memory; the next read loads the file of the current data folder.
		internal static void Reset() { s_Values = null; }

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s) {
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] == '\\' && i + 1 < s.Length) {
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
				}
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}
	}
}
