namespace rtuin
{
	/// <summary>
	/// Maps a call connection failure cause string to its enum member. Matching is exact and
	/// case-sensitive; null or unknown text throws.
	/// </summary>
	internal class ConnectionFailureCauseTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.uolcg" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.uolcg" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.uolcg Parse(global::System.String value)
		{
			if (value == "None")
				return global::rtuin.uolcg.xidnl;
			if (value == "UserBusy")
				return global::rtuin.uolcg.jnvcv;
			if (value == "NoAnswer")
				return global::rtuin.uolcg.zbjed;
			if (value == "Unavailable")
				return global::rtuin.uolcg.deehy;
			if (value == "Other")
				return global::rtuin.uolcg.fysxh;

			// Reached when none of the five causes match.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ConnectionFailureCauseType\'.", (global::System.Object)value));
		}
	}
}
