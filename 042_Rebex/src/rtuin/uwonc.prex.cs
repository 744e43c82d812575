namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.vsgbw"/> values.
	/// </summary>
	internal class DayOfWeekIndexTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.vsgbw"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.vsgbw"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.vsgbw"/> type.</exception>
		public static rtuin.vsgbw Parse(string value)
		{
			// Only the five ordinal words parse; there is no "Fifth", and "Last" is its own member
			// rather than a number.
			switch (value)
			{
				case "First":
					return rtuin.vsgbw.kzvrx;
				case "Second":
					return rtuin.vsgbw.nwagp;
				case "Third":
					return rtuin.vsgbw.iubyc;
				case "Fourth":
					return rtuin.vsgbw.ycskv;
				case "Last":
					return rtuin.vsgbw.fzsjo;
			}
			// Null, numeric text such as "1" and other casing all throw here.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'DayOfWeekIndexType'.", value));
		}
	}
}
