namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.wlikx"/> values.
	/// </summary>
	internal class DayOfWeekTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.wlikx"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.wlikx"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.wlikx"/> type.</exception>
		public static rtuin.wlikx Parse(string value)
		{
			// Besides the seven day names, "Day", "Weekday" and "WeekendDay" are accepted as group
			// values with their own members, so callers cannot assume a single weekday.
			switch (value)
			{
				case "Sunday":
					return rtuin.wlikx.hjxna;
				case "Monday":
					return rtuin.wlikx.frwfn;
				case "Tuesday":
					return rtuin.wlikx.qpdsw;
				case "Wednesday":
					return rtuin.wlikx.fvowf;
				case "Thursday":
					return rtuin.wlikx.ktfoe;
				case "Friday":
					return rtuin.wlikx.awzbj;
				case "Saturday":
					return rtuin.wlikx.ezpdv;
				case "Day":
					return rtuin.wlikx.quakj;
				case "Weekday":
					return rtuin.wlikx.nflug;
				case "WeekendDay":
					return rtuin.wlikx.ediaj;
			}
			// Abbreviations such as "Mon", lower-case names and null throw here.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'DayOfWeekType'.", value));
		}
	}
}
