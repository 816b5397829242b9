using System.Globalization;

/// <summary>
/// Tamper-resistant text form of the profile's numbers: the value between a prefix and
/// a postfix of three digits computed from it. A changed text reads back as 0.
/// </summary>
public static class Extensions
{
	public static string PrePostfix(int value)
	{
		return PrePostfix(value.ToString(CultureInfo.InvariantCulture));
	}

	public static string PrePostfix(ulong value)
	{
		return PrePostfix(value.ToString(CultureInfo.InvariantCulture));
	}

	public static int RemovePrePostFix(this string text)
	{
		int value;
		if (text == null || text.Length < 7 || !int.TryParse(text.Substring(3, text.Length - 6), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
			return 0;
		return PrePostfix(value) == text ? value : 0;
	}

	public static ulong RemovePrePostFixUlong(this string text)
	{
		ulong value;
		if (text == null || text.Length < 7 || !ulong.TryParse(text.Substring(3, text.Length - 6), NumberStyles.None, CultureInfo.InvariantCulture, out value))
			return 0;
		return PrePostfix(value) == text ? value : 0;
	}

	private static string PrePostfix(string digits)
	{
		return Check(digits, 17) + digits + Check(digits, 31);
	}

	/// <summary>Three digits (100-999) hashed from the text and a seed.</summary>
	private static string Check(string digits, int seed)
	{
		var hash = seed;
		foreach (var c in digits)
		{
			hash = (hash * seed + c) % 9973;
		}
		return (hash % 900 + 100).ToString(CultureInfo.InvariantCulture);
	}
}
