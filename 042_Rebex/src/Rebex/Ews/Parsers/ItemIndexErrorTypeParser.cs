/*
 * Converts an item-index error text into the ItemIndexErrorType member of the same name through a
 * switch over eight exact, case-sensitive labels, and throws InvalidOperationException for
 * anything else.
 */
using System;

namespace Rebex.Ews.Parsers
{
	internal class ItemIndexErrorTypeParser
	{
		public static ItemIndexErrorType Parse(string p0)
		{
			switch (p0)
			{
				// "None" is an ordinary label here, not a fallback, so unknown text such as an
				// empty string still throws.
				case "None":
					return ItemIndexErrorType.None;
				case "GenericError":
					return ItemIndexErrorType.GenericError;
				case "Timeout":
					return ItemIndexErrorType.Timeout;
				case "StaleEvent":
					return ItemIndexErrorType.StaleEvent;
				case "MailboxOffline":
					return ItemIndexErrorType.MailboxOffline;
				case "AttachmentLimitReached":
					return ItemIndexErrorType.AttachmentLimitReached;
				case "MarsWriterTruncation":
					return ItemIndexErrorType.MarsWriterTruncation;
				case "DocumentParserFailure":
					return ItemIndexErrorType.DocumentParserFailure;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemIndexErrorType'.", p0));
		}
	}
}
