namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.peuqx"/> values.
	/// </summary>
	internal class CalendarItemTypeTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.peuqx"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.peuqx"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.peuqx"/> type.</exception>
		public static rtuin.peuqx Parse(string value)
		{
			// Only these four exact spellings parse; "Exception" here is data text and is
			// unrelated to the thrown exception.
			switch (value)
			{
				case "Single":
					return rtuin.peuqx.mhrwr;
				case "Occurrence":
					return rtuin.peuqx.sizni;
				case "Exception":
					return rtuin.peuqx.gpril;
				case "RecurringMaster":
					return rtuin.peuqx.aqxhz;
			}
			// Null or unlisted text throws rather than being treated as a single item.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'CalendarItemTypeType'.", value));
		}
	}
}
