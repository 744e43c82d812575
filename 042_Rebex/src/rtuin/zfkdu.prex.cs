namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.enyjq"/> values.
	/// </summary>
	internal class TransitionTargetKindTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.enyjq"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.enyjq"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.enyjq"/> type.</exception>
		public static rtuin.enyjq Parse(string value)
		{
			// Only "Period" and "Group" with exact case parse; any other text throws below.
			switch (value)
			{
				case "Period":
					return rtuin.enyjq.wigui;
				case "Group":
					return rtuin.enyjq.ehium;
			}
			// Null also reaches this throw, as it matches no case.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'TransitionTargetKindType'.", value));
		}
	}
}
