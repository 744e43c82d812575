namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.jsyiz"/> values.
	/// </summary>
	internal class MonthNamesTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.jsyiz"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.jsyiz"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.jsyiz"/> type.</exception>
		public static rtuin.jsyiz Parse(string value)
		{
			// Only full English month names with an initial capital parse; abbreviations such as
			// "Jan" and numbers such as "1" are rejected.
			switch (value)
			{
				case "January":
					return rtuin.jsyiz.zsoty;
				case "February":
					return rtuin.jsyiz.qjkcl;
				case "March":
					return rtuin.jsyiz.icuzq;
				case "April":
					return rtuin.jsyiz.nleyc;
				case "May":
					return rtuin.jsyiz.jxaqh;
				case "June":
					return rtuin.jsyiz.kzaew;
				case "July":
					return rtuin.jsyiz.yxbmo;
				case "August":
					return rtuin.jsyiz.marni;
				case "September":
					return rtuin.jsyiz.hpzyu;
				case "October":
					return rtuin.jsyiz.fsrpt;
				case "November":
					return rtuin.jsyiz.lxkjq;
				case "December":
					return rtuin.jsyiz.nzngb;
			}
			// Unlisted text, including lower-case names and null, throws here.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'MonthNamesType'.", value));
		}
	}
}
