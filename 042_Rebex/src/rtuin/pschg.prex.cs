namespace rtuin
{
	/// <summary>
	/// Provides methods for converting <see cref="System.String"/> to <see cref="rtuin.zyyzt"/> values.
	/// </summary>
	internal class MailboxTypeTypeConverter
	{
		/// <summary>
		/// Converts the specified <paramref name="value"/> of <see cref="System.String"/> type to a value of <see cref="rtuin.zyyzt"/> enum type.
		/// </summary>
		/// <param name="value">A value to be converted.</param>
		/// <returns>A <see cref="rtuin.zyyzt"/> enum type value corresponding to the given <paramref name="value"/>.</returns>
		/// <exception cref="System.InvalidOperationException"><paramref name="value"/> cannot be converted to a value
		/// of the <see cref="rtuin.zyyzt"/> type.</exception>
		public static rtuin.zyyzt Parse(string value)
		{
			// Matching is exact and case-sensitive; "mailbox" or a value with surrounding
			// whitespace is rejected.
			switch (value)
			{
				// "Unknown" is an ordinary accepted value with its own member, distinct from
				// unrecognised text, which throws below.
				case "Unknown":
					return rtuin.zyyzt.vqznn;
				case "OneOff":
					return rtuin.zyyzt.ficxo;
				case "Mailbox":
					return rtuin.zyyzt.izpri;
				case "PublicDL":
					return rtuin.zyyzt.bmgbo;
				case "PrivateDL":
					return rtuin.zyyzt.tpcwr;
				case "Contact":
					return rtuin.zyyzt.fuxrf;
				case "PublicFolder":
					return rtuin.zyyzt.huwtq;
				case "GroupMailbox":
					return rtuin.zyyzt.okbmn;
			}
			// Null also lands here, since no case label matches null.
			throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'MailboxTypeType'.", value));
		}
	}
}
