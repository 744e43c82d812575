namespace rtuin
{
	/// <summary>
	/// Maps server id-format text to its enum member. Matching is exact and case-sensitive; a null
	/// or unlisted value falls through to the exception.
	/// </summary>
	internal class IdFormatTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.xadfb" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.xadfb" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.xadfb Parse(global::System.String value)
		{
			// Each test compares by string value, so order only matters for speed, not for the
			// result.
			if (value == "EwsLegacyId")
				return global::rtuin.xadfb.pmecl;
			if (value == "EwsId")
				return global::rtuin.xadfb.bsjmf;
			if (value == "EntryId")
				return global::rtuin.xadfb.yvqlu;
			if (value == "HexEntryId")
				return global::rtuin.xadfb.xpchy;
			if (value == "StoreId")
				return global::rtuin.xadfb.qpgut;
			if (value == "OwaId")
				return global::rtuin.xadfb.wgkzo;

			// The offending text is passed as the format argument so it appears in the message;
			// null formats as empty.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'IdFormatType\'.", (global::System.Object)value));
		}
	}
}
