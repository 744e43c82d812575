/*
 * Turns one of eight mailbox kind strings into a yifob member by exact, case-sensitive match.
 */
using System;


namespace oflwg {
	internal class MailboxTypeParser {
		public static yifob Parse (string value)
		{
			string text = value;
			switch (text) {
			// "Unknown" is itself an accepted label that returns xwxbs. Only strings outside the
			// eight labels, or null, throw.
			case "Unknown":
				return yifob.xwxbs;
			case "OneOff":
				return yifob.hiajp;
			case "Mailbox":
				return yifob.yhpoh;
			case "PublicDL":
				return yifob.qkwah;
			case "PrivateDL":
				return yifob.abwgx;
			case "Contact":
				return yifob.xrdaf;
			case "PublicFolder":
				return yifob.cgwaw;
			case "GroupMailbox":
				return yifob.dzohc;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'MailboxTypeType\'.", value));
			}
		}

	}
}
