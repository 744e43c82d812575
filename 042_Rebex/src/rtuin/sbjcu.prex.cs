namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.cnuqn"/> values.
	/// </summary>
	internal class ResponseTypeTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.cnuqn"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.cnuqn"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.cnuqn"/> type.</exception>
		public static rtuin.cnuqn Parse(string value)
		{
			// "Unknown" and "NoResponseReceived" are both valid inputs with their own members;
			// only text not listed throws.
			switch (value)
			{
				case "Unknown":
					return rtuin.cnuqn.zuivc;
				case "Organizer":
					return rtuin.cnuqn.glanw;
				case "Tentative":
					return rtuin.cnuqn.jgjcz;
				case "Accept":
					return rtuin.cnuqn.bonfq;
				case "Decline":
					return rtuin.cnuqn.ooyjd;
				case "NoResponseReceived":
					return rtuin.cnuqn.boacb;
			}
			// The match is case-sensitive, so "accept" or null falls through to here.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ResponseTypeType'.", value));
		}
	}
}
