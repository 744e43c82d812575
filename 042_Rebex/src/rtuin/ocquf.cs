namespace rtuin
{
	/// <summary>
	/// Maps an out-of-office state string to its enum member; only "Disabled", "Enabled" and
	/// "Scheduled" are accepted.
	/// </summary>
	internal class OofStateParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.rutix" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.rutix" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.rutix Parse(global::System.String value)
		{
			if (value == "Disabled")
				return global::rtuin.rutix.fowsu;
			if (value == "Enabled")
				return global::rtuin.rutix.oknmg;
			if (value == "Scheduled")
				return global::rtuin.rutix.utxxs;

			// Null or any other text throws here.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'OofState\'.", (global::System.Object)value));
		}
	}
}
