namespace rtuin
{
	/// <summary>
	/// Maps a change-kind string to its enum member. Only these four exact, case-sensitive names
	/// are accepted; anything else, null included, throws.
	/// </summary>
	internal class ItemsChoiceType2Parser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.axvdr" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.axvdr" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.axvdr Parse(global::System.String value)
		{
			if (value == "Create")
				return global::rtuin.axvdr.nemuo;
			if (value == "Delete")
				return global::rtuin.axvdr.gwmlh;
			if (value == "ReadFlagChange")
				return global::rtuin.axvdr.tfcwo;
			if (value == "Update")
				return global::rtuin.axvdr.myhim;

			// Reached for null, empty or differently cased input such as "create".
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType2\'.", (global::System.Object)value));
		}
	}
}
