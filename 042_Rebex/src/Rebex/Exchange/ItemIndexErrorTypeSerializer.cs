/*
 * Converts ItemIndexErrorType values to their XML text, either writing it through an XmlWriter in
 * WriteValue or returning it from ToXmlString. Both switches cover the same eight members, None
 * through DocumentParserFailure, in the same order.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class ItemIndexErrorTypeSerializer
	{
		/// <summary>
		/// None is written as the text "None" like any other member and is not skipped, so a caller
		/// that wants to leave the element out must check before calling.
		/// </summary>
		public static void WriteValue(XmlWriter writer, ItemIndexErrorType value)
		{
			switch (value)
			{
				case ItemIndexErrorType.None:
					writer.WriteValue("None");
					return;
				case ItemIndexErrorType.GenericError:
					writer.WriteValue("GenericError");
					return;
				case ItemIndexErrorType.Timeout:
					writer.WriteValue("Timeout");
					return;
				case ItemIndexErrorType.StaleEvent:
					writer.WriteValue("StaleEvent");
					return;
				case ItemIndexErrorType.MailboxOffline:
					writer.WriteValue("MailboxOffline");
					return;
				case ItemIndexErrorType.AttachmentLimitReached:
					writer.WriteValue("AttachmentLimitReached");
					return;
				case ItemIndexErrorType.MarsWriterTruncation:
					writer.WriteValue("MarsWriterTruncation");
					return;
				case ItemIndexErrorType.DocumentParserFailure:
					writer.WriteValue("DocumentParserFailure");
					return;
				// A value with no case, such as (ItemIndexErrorType)100, throws with the number in
				// the message before anything reaches the writer.
				default:
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		public static string ToXmlString(ItemIndexErrorType value)
		{
			switch (value)
			{
				case ItemIndexErrorType.None:
					return "None";
				case ItemIndexErrorType.GenericError:
					return "GenericError";
				case ItemIndexErrorType.Timeout:
					return "Timeout";
				case ItemIndexErrorType.StaleEvent:
					return "StaleEvent";
				case ItemIndexErrorType.MailboxOffline:
					return "MailboxOffline";
				case ItemIndexErrorType.AttachmentLimitReached:
					return "AttachmentLimitReached";
				case ItemIndexErrorType.MarsWriterTruncation:
					return "MarsWriterTruncation";
				case ItemIndexErrorType.DocumentParserFailure:
					return "DocumentParserFailure";
				// ToXmlString fails the same way, so neither method yields text for an unlisted
				// value.
				default:
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
