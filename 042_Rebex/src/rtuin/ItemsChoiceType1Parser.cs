namespace rtuin
{
	/// <summary>
	/// Maps a change-kind string to its enum member. Unlike the four-name variant, "ReadFlagChange"
	/// is not accepted here.
	/// </summary>
	internal class ItemsChoiceType1Parser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.ilcak" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.ilcak" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.ilcak Parse(global::System.String value)
		{
			if (value == "Create")
				return global::rtuin.ilcak.wbsdu;
			if (value == "Delete")
				return global::rtuin.ilcak.vhcqe;
			if (value == "Update")
				return global::rtuin.ilcak.asjoj;

			// Thrown for null, unknown or differently cased text.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType1\'.", (global::System.Object)value));
		}
	}
}
