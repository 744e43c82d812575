namespace rtuin
{
	/// <summary>
	/// Maps a permission action string ("None", "Owned", "All") to its enum member; any other
	/// value, including null, throws.
	/// </summary>
	internal class PermissionActionTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.vsrle" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.vsrle" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.vsrle Parse(global::System.String value)
		{
			if (value == "None")
				return global::rtuin.vsrle.sfgqw;
			if (value == "Owned")
				return global::rtuin.vsrle.umreu;
			if (value == "All")
				return global::rtuin.vsrle.pyybo;

			// Exact-match failure for every branch above lands here.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'PermissionActionType\'.", (global::System.Object)value));
		}
	}
}
