namespace rtuin
{
	/// <summary>
	/// Maps a connection status string to its enum member; only "OK" and "Closed" are accepted,
	/// case-sensitively.
	/// </summary>
	internal class ConnectionStatusTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.hfaam" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.hfaam" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.hfaam Parse(global::System.String value)
		{
			if (value == "OK")
				return global::rtuin.hfaam.immdd;
			if (value == "Closed")
				return global::rtuin.hfaam.xorkf;

			// Any other value, including null, throws.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ConnectionStatusType\'.", (global::System.Object)value));
		}
	}
}
