namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.eczkh"/> values.
	/// </summary>
	internal class ClientExtensionScopeTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.eczkh"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.eczkh"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.eczkh"/> type.</exception>
		public static rtuin.eczkh Parse(string value)
		{
			// "None" and "Default" are separate accepted values mapping to different members;
			// neither is used as a fallback for unknown input.
			switch (value)
			{
				case "None":
					return rtuin.eczkh.rrehb;
				case "User":
					return rtuin.eczkh.fojsf;
				case "Organization":
					return rtuin.eczkh.xhdpf;
				case "Default":
					return rtuin.eczkh.pyoqu;
			}
			// Null and unlisted text both reach this throw.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ClientExtensionScopeType'.", value));
		}
	}
}
