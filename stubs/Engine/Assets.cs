// Stand-in for the Unity engine's PlayerPrefs (kept in the GAME_PREFS file), Resources.Load and SceneManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>Kept in the file named by GAME_PREFS (else ./playerprefs.txt): one "i|s TAB key TAB value" a line, escaped.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		static bool loaded;

		static string FilePath => Environment.GetEnvironmentVariable("GAME_PREFS") is string p && p != "" ? p : "playerprefs.txt";

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) { Ensure(); return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) { Ensure(); return values.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { Ensure(); values[key] = value; }
		public static void SetString(string key, string value) { Ensure(); values[key] = value ?? ""; }

		public static void Save()
		{
			Ensure();
			var sb = new StringBuilder();
			foreach (var kv in values)
				sb.Append(kv.Value is int ? "i\t" : "s\t").Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value.ToString())).Append('\n');
			File.WriteAllText(FilePath, sb.ToString());
		}

		internal static void Load()
		{
			loaded = true;
			values.Clear();
			if (!File.Exists(FilePath)) return;
			foreach (var line in File.ReadAllLines(FilePath))
			{
				var parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[1]), value = Unescape(parts[2]);
				if (parts[0] == "i" && int.TryParse(value, out var i)) values[key] = i;
				else if (parts[0] == "s") values[key] = value;
			}
		}

		static void Ensure() { if (!loaded) Load(); }
		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}
	}

	public static class Resources
	{
		/// <summary>A registered prefab or level (built once, as an asset), a blank texture for a known art path, else null.</summary>
		public static Object Load(string path) => EngineHost.LoadResource(path);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>At the end of the current frame the scene's objects go and the registered scene is built.</summary>
		public static void LoadScene(string sceneName) => EngineHost.RequestScene(sceneName);
	}
}
