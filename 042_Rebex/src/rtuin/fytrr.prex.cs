namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.guvcs"/> values.
	/// </summary>
	internal class LocationSourceTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.guvcs"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.guvcs"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.guvcs"/> type.</exception>
		public static rtuin.guvcs Parse(string value)
		{
			// Comparison is exact and case-sensitive. "Contact" is also a label in the
			// mailbox-kind converter, but each converter maps it to its own enum type.
			switch (value)
			{
				// "None" is a valid value with its own member; only unlisted text throws.
				case "None":
					return rtuin.guvcs.ngnkh;
				case "LocationServices":
					return rtuin.guvcs.whbjb;
				case "PhonebookServices":
					return rtuin.guvcs.luqyk;
				case "Device":
					return rtuin.guvcs.jhdbq;
				case "Contact":
					return rtuin.guvcs.pgkjr;
				case "Resource":
					return rtuin.guvcs.psviw;
			}
			// Null or unlisted text raises this error naming the expected type.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'LocationSourceType'.", value));
		}
	}
}
