namespace rtuin
{
	/// <summary>
	/// Maps a client access token type string to its enum member; only the three names below are
	/// accepted, case-sensitively.
	/// </summary>
	internal class ClientAccessTokenTypeTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.hesry" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.hesry" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.hesry Parse(global::System.String value)
		{
			if (value == "CallerIdentity")
				return global::rtuin.hesry.sfwxt;
			if (value == "ExtensionCallback")
				return global::rtuin.hesry.mlocr;
			if (value == "ScopedToken")
				return global::rtuin.hesry.aqkbm;

			// Any other value, including null, ends here.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ClientAccessTokenTypeType\'.", (global::System.Object)value));
		}
	}
}
