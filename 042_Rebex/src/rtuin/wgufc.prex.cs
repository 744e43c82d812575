namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.cwzdf"/> values.
	/// </summary>
	internal class BodyTypeTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.cwzdf"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.cwzdf"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.cwzdf"/> type.</exception>
		public static rtuin.cwzdf Parse(string value)
		{
			// C# string switch compares ordinally and case-sensitively, so "html" or " HTML" fall
			// through to the throw. A null value matches no case and also throws rather than
			// returning a default.
			switch (value)
			{
				case "HTML":
					return rtuin.cwzdf.aucif;
				case "Text":
					return rtuin.cwzdf.apqcp;
			}
			// Unknown text is never mapped to a fallback member; callers must catch this exception
			// if the server may send new values.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'BodyTypeType'.", value));
		}
	}
}
