/*
 * Converts a mailbox-kind token into MailboxTypeType with a single string switch, throwing
 * InvalidOperationException if the token matches none of the eight cases.
 */
using System;

namespace EwsSerialization {

	internal class MailboxTypeTypeParser {
		
		public static global::MailboxTypeType Parse(string p0) {
			switch (p0) {
				// "Unknown" is returned only when the input literally reads "Unknown";
				// unrecognised or null input throws instead of defaulting to it.
				case "Unknown":
					return global::MailboxTypeType.Unknown;
				case "OneOff":
					return global::MailboxTypeType.OneOff;
				case "Mailbox":
					return global::MailboxTypeType.Mailbox;
				case "PublicDL":
					return global::MailboxTypeType.PublicDL;
				case "PrivateDL":
					return global::MailboxTypeType.PrivateDL;
				case "Contact":
					return global::MailboxTypeType.Contact;
				case "PublicFolder":
					return global::MailboxTypeType.PublicFolder;
				case "GroupMailbox":
					return global::MailboxTypeType.GroupMailbox;
			}
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'MailboxTypeType'.", new object[] {p0}));
		}
	}
}
