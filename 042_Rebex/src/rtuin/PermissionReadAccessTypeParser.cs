namespace rtuin
{
	/// <summary>
	/// Maps a read-access string to its enum member. Only "None" and "FullDetails" are accepted,
	/// unlike the calendar variant with four levels.
	/// </summary>
	internal class PermissionReadAccessTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.gizhj" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.gizhj" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.gizhj Parse(global::System.String value)
		{
			if (value == "None")
				return global::rtuin.gizhj.pfxeo;
			if (value == "FullDetails")
				return global::rtuin.gizhj.viomg;

			// Any other value, including null, throws here.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'PermissionReadAccessType\'.", (global::System.Object)value));
		}
	}
}
