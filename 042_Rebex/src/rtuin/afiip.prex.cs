namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.quovt"/> values.
	/// </summary>
	internal class OnlineMeetingAccessLevelTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.quovt"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.quovt"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.quovt"/> type.</exception>
		public static rtuin.quovt Parse(string value)
		{
			// "Internal" and "Everyone" also appear in the presenters converter, but each
			// converter maps them to its own enum type.
			switch (value)
			{
				case "Locked":
					return rtuin.quovt.chnxl;
				case "Invited":
					return rtuin.quovt.ufpsl;
				case "Internal":
					return rtuin.quovt.hycze;
				case "Everyone":
					return rtuin.quovt.upsdi;
			}
			// Unlisted text, other casing or null throws here.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'OnlineMeetingAccessLevelType'.", value));
		}
	}
}
