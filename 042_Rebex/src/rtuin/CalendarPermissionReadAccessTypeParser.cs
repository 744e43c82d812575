namespace rtuin
{
	/// <summary>
	/// Maps a calendar read-access level string to its enum member. Comparison is ordinal and
	/// case-sensitive, and null falls through to the throw.
	/// </summary>
	internal class CalendarPermissionReadAccessTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.roxnt" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.roxnt" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.roxnt Parse(global::System.String value)
		{
			if (value == "None")
				return global::rtuin.roxnt.xwhom;
			if (value == "TimeOnly")
				return global::rtuin.roxnt.bhdio;
			if (value == "TimeAndSubjectAndLocation")
				return global::rtuin.roxnt.kmibe;
			if (value == "FullDetails")
				return global::rtuin.roxnt.zhlcd;

			// Any text not matching one of the four names above ends here.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'CalendarPermissionReadAccessType\'.", (global::System.Object)value));
		}
	}
}
