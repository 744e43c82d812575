namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.pqxur"/> values.
	/// </summary>
	internal class LobbyBypassTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.pqxur"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.pqxur"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.pqxur"/> type.</exception>
		public static rtuin.pqxur Parse(string value)
		{
			// Only these two exact spellings are accepted; the long label must match in full,
			// including case.
			switch (value)
			{
				case "Disabled":
					return rtuin.pqxur.yyqlr;
				case "EnabledForGatewayParticipants":
					return rtuin.pqxur.szrpm;
			}
			// Null or any other text raises this error instead of defaulting to "Disabled".
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'LobbyBypassType'.", value));
		}
	}
}
