namespace rtuin
{
	/// <summary>
	/// Maps a free/busy view type string to its enum member. Matching is exact and case-sensitive,
	/// and null falls through to the throw.
	/// </summary>
	internal class FreeBusyViewTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.bbtsp" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.bbtsp" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.bbtsp Parse(global::System.String value)
		{
			// "FreeBusy" and "FreeBusyMerged" are distinct full-string matches, so the shorter one
			// never captures the longer.
			if (value == "None")
				return global::rtuin.bbtsp.uvpdn;
			if (value == "MergedOnly")
				return global::rtuin.bbtsp.sdkor;
			if (value == "FreeBusy")
				return global::rtuin.bbtsp.twnhr;
			if (value == "FreeBusyMerged")
				return global::rtuin.bbtsp.lzkfh;
			if (value == "Detailed")
				return global::rtuin.bbtsp.fzvso;
			if (value == "DetailedMerged")
				return global::rtuin.bbtsp.ivxzv;

			// Any text outside the six names, including null, throws.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'FreeBusyViewType\'.", (global::System.Object)value));
		}
	}
}
