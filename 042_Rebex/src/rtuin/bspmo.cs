namespace rtuin
{
	/// <summary>
	/// Maps an external audience string to its enum member; only "None", "Known" and "All" are
	/// accepted, case-sensitively.
	/// </summary>
	internal class ExternalAudienceParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.tegvs" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.tegvs" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.tegvs Parse(global::System.String value)
		{
			if (value == "None")
				return global::rtuin.tegvs.kjakp;
			if (value == "Known")
				return global::rtuin.tegvs.angcj;
			if (value == "All")
				return global::rtuin.tegvs.jndql;

			// Thrown for null or unlisted values.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ExternalAudience\'.", (global::System.Object)value));
		}
	}
}
