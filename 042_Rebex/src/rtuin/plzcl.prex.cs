namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.udcde"/> values.
	/// </summary>
	internal class ClientExtensionProvidedToTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.udcde"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.udcde"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.udcde"/> type.</exception>
		public static rtuin.udcde Parse(string value)
		{
			// Only these two exact, case-sensitive spellings are accepted; any other casing or
			// whitespace throws.
			switch (value)
			{
				case "Everyone":
					return rtuin.udcde.mgjws;
				case "SpecificUsers":
					return rtuin.udcde.uotyu;
			}
			// Null also reaches this throw, as null matches no case label.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ClientExtensionProvidedToType'.", value));
		}
	}
}
