namespace rtuin
{
	/// <summary>
	/// Maps a directory group type string to its enum member. Matching is exact and case-sensitive,
	/// so null or "public" throws.
	/// </summary>
	internal class FederatedDirectoryGroupTypeTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.vzrsd" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.vzrsd" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.vzrsd Parse(global::System.String value)
		{
			if (value == "None")
				return global::rtuin.vzrsd.xobhd;
			if (value == "Private")
				return global::rtuin.vzrsd.ojqng;
			if (value == "Secret")
				return global::rtuin.vzrsd.ioujl;
			if (value == "Public")
				return global::rtuin.vzrsd.ymaqq;

			// Reached when none of the four names match.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'FederatedDirectoryGroupTypeType\'.", (global::System.Object)value));
		}
	}
}
