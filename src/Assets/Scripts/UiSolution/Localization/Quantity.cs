namespace CarParkingGame.UiSolution.Localization
{
	/// <summary>
	/// Plural categories (CLDR names) that <see cref="PluralRules"/> picks for a number.
	/// </summary>
	public enum Quantity
	{
		/// <summary>
		/// The names are the key suffixes, e.g. "laps_few", so renaming one breaks lookups.
		/// </summary>
		one,
		few,
		many,
		other
	}
}
