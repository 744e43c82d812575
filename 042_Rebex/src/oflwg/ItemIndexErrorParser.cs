/*
 * Converts one of eight exact error-name strings into a krazi member.
 */
using System;


namespace oflwg {
	internal class ItemIndexErrorParser {
		public static krazi Parse (string value)
		{
			string text = value;
			switch (text) {
			// "None" is a valid label returning wwdft, so an absent error parses successfully
			// instead of throwing.
			case "None":
				return krazi.wwdft;
			case "GenericError":
				return krazi.nkqza;
			case "Timeout":
				return krazi.qivma;
			case "StaleEvent":
				return krazi.yzvzu;
			case "MailboxOffline":
				return krazi.kzoed;
			case "AttachmentLimitReached":
				return krazi.eqqpi;
			case "MarsWriterTruncation":
				return krazi.kdjzy;
			case "DocumentParserFailure":
				return krazi.zqaet;
			// Null, empty or differently cased text lands here and throws.
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'ItemIndexErrorType\'.", value));
			}
		}

	}
}
