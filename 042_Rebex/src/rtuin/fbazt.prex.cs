namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.jzoyq"/> values.
	/// </summary>
	internal class SendPromptTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.jzoyq"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.jzoyq"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.jzoyq"/> type.</exception>
		public static rtuin.jzoyq Parse(string value)
		{
			// "None" is an accepted value, not a fallback; text matches only with exact case.
			switch (value)
			{
				case "None":
					return rtuin.jzoyq.ssdaz;
				case "Send":
					return rtuin.jzoyq.mfgeu;
				case "VotingOption":
					return rtuin.jzoyq.nmcgs;
			}
			// Unlisted text or null throws here instead of mapping to a default prompt.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'SendPromptType'.", value));
		}
	}
}
