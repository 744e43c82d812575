namespace rtuin
{
	/// <summary>
	/// Maps a search folder traversal string to its enum member; only "Shallow" and "Deep" are
	/// accepted.
	/// </summary>
	internal class SearchFolderTraversalTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.iveyb" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.iveyb" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.iveyb Parse(global::System.String value)
		{
			if (value == "Shallow")
				return global::rtuin.iveyb.mtmhp;
			if (value == "Deep")
				return global::rtuin.iveyb.vvlvk;

			// Any other value, including null, ends here.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'SearchFolderTraversalType\'.", (global::System.Object)value));
		}
	}
}
