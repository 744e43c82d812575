namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.lrloz"/> values.
	/// </summary>
	internal class LegacyFreeBusyTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.lrloz"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.lrloz"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.lrloz"/> type.</exception>
		public static rtuin.lrloz Parse(string value)
		{
			// "OOF" is matched in upper case only; "Oof" throws. "NoData" is an accepted value
			// with its own member.
			switch (value)
			{
				case "Free":
					return rtuin.lrloz.qzfpx;
				case "Tentative":
					return rtuin.lrloz.doqgg;
				case "Busy":
					return rtuin.lrloz.yoesy;
				case "OOF":
					return rtuin.lrloz.haxao;
				case "WorkingElsewhere":
					return rtuin.lrloz.icyql;
				case "NoData":
					return rtuin.lrloz.hqkii;
			}
			// Any state not listed, or null, raises this error instead of defaulting.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'LegacyFreeBusyType'.", value));
		}
	}
}
