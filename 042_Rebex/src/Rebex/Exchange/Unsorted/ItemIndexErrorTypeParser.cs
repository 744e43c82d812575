/*
 * Parses an indexing-error string into one of eight ItemIndexErrorType members by exact,
 * case-sensitive match.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class ItemIndexErrorTypeParser
	{
		public static ItemIndexErrorType Parse(string p0)
		{
			switch (p0)
			{
				// "None" is the accepted no-error value, but absent input is not treated as None,
				// since null or "" goes to the exception.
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
				// The string must keep its exact capitalisation, so "MARSWriterTruncation" throws.
				case "MarsWriterTruncation":
					return ItemIndexErrorType.MarsWriterTruncation;
				case "DocumentParserFailure":
					return ItemIndexErrorType.DocumentParserFailure;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ItemIndexErrorType'.", p0));
			}
		}
	}
}
