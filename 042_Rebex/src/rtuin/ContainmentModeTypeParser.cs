namespace rtuin
{
	/// <summary>
	/// Maps a search containment mode string to its enum member. Matching is exact and
	/// case-sensitive; null or unknown text throws.
	/// </summary>
	internal class ContainmentModeTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.sivkm" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.sivkm" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.sivkm Parse(global::System.String value)
		{
			if (value == "FullString")
				return global::rtuin.sivkm.jpnla;
			if (value == "Prefixed")
				return global::rtuin.sivkm.bowly;
			if (value == "Substring")
				return global::rtuin.sivkm.oxuzb;
			if (value == "PrefixOnWords")
				return global::rtuin.sivkm.qbudm;
			if (value == "ExactPhrase")
				return global::rtuin.sivkm.fbpdj;

			// Reached when none of the five names match.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ContainmentModeType\'.", (global::System.Object)value));
		}
	}
}
