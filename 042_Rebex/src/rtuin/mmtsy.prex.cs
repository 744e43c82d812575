namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="Rebex.Exchange.SensitivityChoicesType"/> values.
	/// </summary>
	internal class SensitivityChoicesTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="Rebex.Exchange.SensitivityChoicesType"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="Rebex.Exchange.SensitivityChoicesType"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="Rebex.Exchange.SensitivityChoicesType"/> type.</exception>
		public static Rebex.Exchange.SensitivityChoicesType Parse(string value)
		{
			// Unlike most converters here, this one returns members of a public enum whose names
			// match the server text, yet the mapping is still explicit, so renaming a member does
			// not change which strings parse.
			switch (value)
			{
				case "Normal":
					return Rebex.Exchange.SensitivityChoicesType.Normal;
				case "Personal":
					return Rebex.Exchange.SensitivityChoicesType.Personal;
				case "Private":
					return Rebex.Exchange.SensitivityChoicesType.Private;
				case "Confidential":
					return Rebex.Exchange.SensitivityChoicesType.Confidential;
			}
			// Case differences such as "normal" are rejected and throw here, as does null.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'SensitivityChoicesType'.", value));
		}
	}
}
