/*
 * Maps short language keys such as "EN" or "CHT" to culture tags and display names, and lists the
 * tags offered. GetCode and GetLanguageName accept the same fourteen keys, matched
 * case-sensitively, so "en" throws. Two keys share Portuguese: PT gives pt-PT and BR gives pt-BR.
 * PluralRules compares against these constants.
 */
using System.Collections.Generic;
using System;

namespace CarParkingGame.UiSolution.Localization 
{
	public static class Codes
	{
		public const string EN = "en-US"; // "en-US" , "en-GB" 
		public const string PL = "pl-PL";
		public const string FR = "fr-FR";	

		public const string RU = "ru-RU";

		public const string DE = "de-DE"; //"de-DE", "de-AT", "de-CH", "de-LI".

		public const string TR = "tr-TR";
		
		public const string ES = "es-ES"; //Spanish is spoken in 27 countries, "es-ES"... "es-MX"...

		public const string IT = "it-IT"; //"it-IT","it-CH (Italian in Switzerland), "it-SM(Italian in San Marino), "it-VA (Italian in the Vatican)".

		public const string PT = "pt-PT"; //"pt-PT", "pt-BR", "pt-AO", "pt-MZ"

		public const string BR = "pt-BR";
		
		public const string KO = "ko-KR";

		public const string JA = "ja-JP";

		public const string CHT = "zh-HK";

		public const string IN = "hi-IN"; //Hindi

		/// <summary>
		/// Any key outside the fourteen throws ArgumentOutOfRangeException instead of returning a
		/// default.
		/// </summary>
		public static string GetCode(string language)
		{
			switch (language)
			{
				case "EN":
					return Codes.EN;
				case "PL":
					return Codes.PL;
				case "FR":
					return Codes.FR;
				case "RU":
					return Codes.RU;
				case "DE":
					return Codes.DE;
				case "TR":
					return Codes.TR;
				case "ES":
					return Codes.ES;
				case "IT":
					return Codes.IT;
				case "PT":
					return Codes.PT;
				case "BR":
					return Codes.BR;
				case "KO":
					return Codes.KO;
				case "JA":
					return Codes.JA;
				case "CHT":
					return Codes.CHT;
				case "IN":
					return Codes.IN;
				default:
					throw new System.ArgumentOutOfRangeException("language");
			}
		}

		/// <summary>
		/// Returns lower-case English labels that can carry a region suffix, such as "portuguese
		/// BR"; unknown keys throw.
		/// </summary>
		public static string GetLanguageName(string language)
		{
			switch (language)
			{
				case "EN":
					return "english";
				case "PL":
					return "polish";
				case "FR":
					return "french";
				case "RU":
					return "russian";
				case "DE":
					return "german";
				case "TR":
					return "turkish";
				case "ES":
					return "spanish";
				case "IT":
					return "italian";
				case "PT":
					return "portuguese";
				case "BR":
					return "portuguese BR";
				case "KO":
					return "korean";
				case "JA":
					return "japanese";
				case "CHT":
					return "chinese TR";
				case "IN":
					return "hindi";
				default:
					throw new System.ArgumentOutOfRangeException("language");
			}
		}

		/// <summary>
		/// Builds a new list on each call with thirteen tags. PT's pt-PT is not among them, while
		/// BR's pt-BR is.
		/// </summary>
		public static IEnumerable<string> GetAvailableCodes()
		{
			return new List<string>()
			{
				EN,
				PL,
				FR,
				RU,
				DE,
				TR,
				ES,
				IT,
				BR,
				KO,
				JA,
				CHT,
				IN
			};
		}
		
	}
}
