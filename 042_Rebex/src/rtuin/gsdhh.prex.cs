namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.mlmav"/> values.
	/// </summary>
	internal class PresentersTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.mlmav"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.mlmav"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.mlmav"/> type.</exception>
		public static rtuin.mlmav Parse(string value)
		{
			// Exact, case-sensitive matching; "everyone" or padded text is rejected.
			switch (value)
			{
				case "Disabled":
					return rtuin.mlmav.ivacf;
				case "Internal":
					return rtuin.mlmav.mivrf;
				case "Everyone":
					return rtuin.mlmav.lbjip;
			}
			// Null and unlisted values both throw here rather than mapping to "Disabled".
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'PresentersType'.", value));
		}
	}
}
