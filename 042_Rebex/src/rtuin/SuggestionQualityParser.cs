namespace rtuin
{
	/// <summary>
	/// Maps a suggestion quality rating string to its enum member. Only the four exact names are
	/// accepted; null or other casing throws.
	/// </summary>
	internal class SuggestionQualityParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.tyfck" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.tyfck" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.tyfck Parse(global::System.String value)
		{
			if (value == "Excellent")
				return global::rtuin.tyfck.jwejj;
			if (value == "Good")
				return global::rtuin.tyfck.bcbrq;
			if (value == "Fair")
				return global::rtuin.tyfck.heaqo;
			if (value == "Poor")
				return global::rtuin.tyfck.senhy;

			// Reached when none of the four ratings match.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'SuggestionQuality\'.", (global::System.Object)value));
		}
	}
}
