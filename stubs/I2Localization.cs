// Stand-in for I2 Localization (I2.Loc): not I2's code. Terms come from the game's terms file,
// src/terms.csv: a header "Key" then one column per language, a row per term. A chosen language is
// kept in PlayerPrefs and in force again at the next start; until one is chosen, the file's first.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		static readonly string[][] rows = new StreamReader(typeof(LocalizationManager).Assembly.GetManifestResourceStream("terms.csv"))
			.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
			.Select(l => l.Split(',')).ToArray();
		const string Key = "LanguageColumn";
		static int column = PlayerPrefs.HasKey(Key) ? PlayerPrefs.GetInt(Key) : 1;

		/// <summary>A language missing from the file leaves the current one in force, and is not kept.</summary>
		public static string CurrentLanguage
		{
			get => rows[0][column];
			set { int c = Array.IndexOf(rows[0], value); if (c > 0) PlayerPrefs.SetInt(Key, column = c); }
		}

		/// <summary>The term's text in the current language, or null for an unknown term.</summary>
		public static string GetTermTranslation(string Term, bool FixForRTL = true) =>
			rows.Skip(1).FirstOrDefault(r => r[0] == Term)?[column];
	}
}
