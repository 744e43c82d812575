namespace tjfzh
{
	/// <summary>
	/// Defines how an implementation copes with the often invalid and unprintable US-ASCII.
	/// </summary>
	internal enum AsciiHandling
	{
		/// <summary>
		/// Invalid US-ASCII is replaced by '?' in both directions.
		/// </summary>
		Replace = 0,

		/// <summary>
		/// Invalid US-ASCII is ignored in both directions.
		/// </summary>
		Ignore = 1,

		/// <summary>
		/// Strings are treated as locale-specific and converted as such.
		/// </summary>
		Locale = 2,
	}
}
