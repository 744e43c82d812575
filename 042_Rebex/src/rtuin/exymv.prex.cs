namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.buurt"/> values.
	/// </summary>
	internal class ClientExtensionTypeTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.buurt"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.buurt"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.buurt"/> type.</exception>
		public static rtuin.buurt Parse(string value)
		{
			// Note the capital P in "MarketPlace"; the match is case-sensitive, so "Marketplace"
			// throws.
			switch (value)
			{
				case "Default":
					return rtuin.buurt.cvyno;
				case "Private":
					return rtuin.buurt.urkhq;
				case "MarketPlace":
					return rtuin.buurt.opdqb;
			}
			// Unlisted text, empty text or null raises this error rather than returning a default.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ClientExtensionTypeType'.", value));
		}
	}
}
