using System;
using System.Collections.Generic;
using CarParkingGame.Game.Translations;

namespace CarParkingGame.UiSolution.Localization
{
	/// <summary>
	/// Serves the game's translation tables by culture code (<see cref="Codes"/>).
	/// A code missing from the current table falls back to English, then to the code itself.
	/// Plural forms are stored as "code_quantity" (e.g. "laps_few"), chosen by <see cref="PluralRules"/>.
	/// </summary>
	public static class Localizer
	{
		#region Fields
		/// <summary>
		/// Each value builds a fresh table on every call. SetLanguage calls it on each change,
		/// while English is built only once below.
		/// </summary>
		private static readonly Dictionary<string, Func<Dictionary<string, string>>> Tables = new Dictionary<string, Func<Dictionary<string, string>>>
		{
			{ Codes.EN, English.GetTranslations },
			{ Codes.PL, Polish.GetTranslations },
			{ Codes.FR, French.GetTranslations },
			{ Codes.DE, German.GetTranslations },
			{ Codes.RU, Russian.GetTranslations },
			{ Codes.TR, Turkish.GetTranslations },
			{ Codes.ES, Spanish.GetTranslations },
			{ Codes.IT, Italian.GetTranslations },
			{ Codes.BR, PortugueseBr.GetTranslations },
			{ Codes.KO, Korean.GetTranslations },
			{ Codes.JA, Japanese.GetTranslations },
			{ Codes.CHT, ChineseTr.GetTranslations },
			{ Codes.IN, Hindi.GetTranslations }
		};

		private static string _language = Codes.EN;
		private static Dictionary<string, string> _english;
		private static Dictionary<string, string> _current;
		#endregion Fields

		/// <summary>Raised after <see cref="SetLanguage"/> so that texts translate again.</summary>
		public static event Action LanguageChanged;

		#region Methods
		public static void SetLanguage(string cultureCode)
		{
			_language = cultureCode;
			// An unknown code serves English texts but stays in _language, so plural rules still
			// use it.
			_current = Tables.ContainsKey(cultureCode) ? Tables[cultureCode]() : EnglishTable;

			if (LanguageChanged != null) LanguageChanged();
		}

		public static string Translate(string code)
		{
			string text;
			if (CurrentTable.TryGetValue(code, out text) || EnglishTable.TryGetValue(code, out text))
				return text;
			return code;
		}

		public static string Translate(string code, object quantity)
		{
			string text;
			// Only the current table is searched for the plural key, e.g. "laps_few". Without it
			// the bare code is used, never English's plural form.
			if (CurrentTable.TryGetValue(code + "_" + PluralRules.GetQuantityByRule(_language, quantity), out text))
				return text;
			return Translate(code);
		}

		private static Dictionary<string, string> EnglishTable
		{
			get { return _english ?? (_english = English.GetTranslations()); }
		}

		private static Dictionary<string, string> CurrentTable
		{
			// Before any SetLanguage, English is current.
			get { return _current ?? (_current = EnglishTable); }
		}
		#endregion Methods
	}
}
