/*
 * Picks the plural category for a number in a given culture tag, and lists the categories a
 * language needs. GetQuantityByRule splits the value into an integer part n and a fraction i, then
 * applies per-language tests on n, n%10, n%100 and i. Tags without their own branch, en-US among
 * them, use the final one-or-other rule. GetRequiredRulesForLanguage returns the categories that
 * GetQuantityByRule can produce for each tag.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace CarParkingGame.UiSolution.Localization 
{
    public static class PluralRules
    {
        /// <summary>
        /// Holds the same fourteen tags as the switch in GetRequiredRulesForLanguage; this list
        /// only decides whether a debug log is written.
        /// </summary>
        static readonly List<string> ImplementedRules = new List<string>() { 
        	"en-US",
			"pl-PL",
			"fr-FR",
			"ru-RU",
			"de-DE",
			"tr-TR",
			"es-ES",
			"it-IT",
			"pt-PT",
			"pt-BR",
			"ko-KR",
			"ja-JP",
			"zh-HK",
			"hi-IN"
        };

		public static Quantity GetQuantityByRule(string language, object quantity)
		{
            // The cast truncates toward zero, so 2.5 gives n=2 and i=0.5. A value outside the int
            // range throws OverflowException, and a non-numeric object throws in Convert.
            int n = (int)Convert.ToDecimal(quantity);
            decimal i = Convert.ToDecimal(quantity) - n;

			if (language == Codes.PL)
			{
				if (n == 1 && i == 0)
				{
					return Quantity.one;
				}
                // Polish few needs an integer ending in 2 to 4, outside 12 to 14. For example, 22
                // is few, while 12 falls through to many.
                if (i == 0 && ((n % 10) > 1 && (n % 10) < 5))
				{
                    if ((n % 100) < 12 || (n % 100) > 14)
					{
						return Quantity.few;
					}
				}
                // && binds tighter than ||. This gives many for 0, integers ending in 0, 1 or 5 to
                // 9 (other than 1 itself), and 12 to 14; fractions fall to other.
                if (i == 0 && n != 1 && (n % 10) < 2 || (i == 0 && (n % 10) > 4 && (n % 10) < 10) || (i == 0 && (n % 100) > 11 && (n % 100) < 15))
                {
					return Quantity.many;
				}
				return Quantity.other;
			}

			// No fraction test here, so 1.5 also gives one.
			if (language == Codes.FR)
			{
				if (n == 0 || n == 1)
				{
					return Quantity.one;
				}
				return Quantity.other;
			}

			if (language == Codes.RU)
			{
                // Russian one takes integers ending in 1 except 11, such as 21. 11 to 14 reach
                // many through the last test.
                if (i == 0 && ((n % 10) == 1 && (n % 100) != 11))
				{
					return Quantity.one;
				}
                if (i == 0 && (n % 10) > 1 && (n % 10) < 5 && ((n % 100) < 12 || (n % 100) > 14)) 
				{
					return Quantity.few;
				}
                if (i == 0 && (n % 10) == 0 || (i == 0 && (n % 10) > 4 && (n % 10) < 10) || (i == 0 && (n % 100) > 10 && (n % 100) < 15))
				{
                    return Quantity.many;
				}
				return Quantity.other;
			}

			if (language == Codes.DE)
			{
				if (n == 1 && i == 0)
				{
					return Quantity.one;
				}
				return Quantity.other;
			}

			if (language == Codes.TR)
			{
				// No fraction test, so 1.5 gives one for Turkish and Spanish.
				if (n == 1)
				{
					return Quantity.one;
				}
				return Quantity.other;
			}

			if (language == Codes.ES)
			{
				if (n == 1)
				{
					return Quantity.one;
				}
				return Quantity.other;
			}

			if (language == Codes.IT)
			{
				if (n == 1 && i == 0)
				{
					return Quantity.one;
				}
				return Quantity.other;
			}

			if (language == Codes.PT)
			{
				// Fractional values below 1 with one visible digit count as one. For example, 0.5
				// gives one and 0.25 gives other.
				if (n == 1 && i == 0 || n == 0 && GetVisibleFractionalDigits(i) == 1)
				{
					return Quantity.one;
				}
				return Quantity.other;
			}

			if (language == Codes.BR)
			{
				if (n == 1 && i == 0 || n == 0 && GetVisibleFractionalDigits(i) == 1)
				{
					return Quantity.one;
				}
				return Quantity.other;
			}

			if (language == Codes.IN)
			{
				if (n == 1 && i == 0 || n == 0 && GetVisibleFractionalDigits(i) == 1)
				{
					return Quantity.one;
				}
				return Quantity.other;
			}

			if (language == Codes.KO)
			{
				return Quantity.other;
			}

			if (language == Codes.JA)
			{
				return Quantity.other;
			}

			if (language == Codes.CHT)
			{
				return Quantity.other;
			}

			// The fallback used by en-US and by any tag not matched above: only an exact 1 is one.
			if (n == 1 && i == 0)
			{
				return Quantity.one;
			}

			return Quantity.other;
		}

        /// <summary>
        /// Counts the characters after the first two of the decimal's text. For example, 0.5 gives
        /// "0.5", which counts 1. Trailing zeros kept by a decimal input count too, so 0.50m counts
        /// 2.
        /// </summary>
        private static int GetVisibleFractionalDigits(decimal fraction)
        {
            int fr=0;
            var text = fraction.ToString();
            if (text.Length > 2)
            {
                fr = text.Substring(2).Length;
            }
            return fr;
        }

        public static List<Quantity> GetRequiredRulesForLanguage(string language)
        {
            // Unknown tags are logged only in debug builds and then throw in the switch's default
            // case.
            if (ImplementedRules.Contains(language) == false)
			{
                if (Debug.isDebugBuild)
				{
					Debug.LogException(new NotImplementedException("Language " + language + " has no quantity rules!"));
				}
			}

			switch (language)
			{
				case Codes.CHT:
				case Codes.KO:
				case Codes.JA:
					return new List<Quantity>() { Quantity.other };
				case Codes.EN:
				case Codes.FR:
				case Codes.DE:
				case Codes.TR:
				case Codes.ES:
				case Codes.IT:
				case Codes.PT:
				case Codes.BR:
				case Codes.IN:
					return new List<Quantity>() { Quantity.one, Quantity.other };
				case Codes.PL:
				case Codes.RU:
					return new List<Quantity>() { Quantity.one, Quantity.few, Quantity.many, Quantity.other };
				default:
					throw new System.ArgumentOutOfRangeException("language");
			}
		}
    }
}
