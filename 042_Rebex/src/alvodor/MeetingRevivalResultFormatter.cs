/*
 * Maps the nine xgtcd members to result words such as ReviveMeeting or FailedToRevive, which Write
 * sends to an XmlWriter and ToText returns as a string. The two switches carry identical pairs,
 * and any value not listed throws ArgumentOutOfRangeException from either method.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace alvodor
{
	internal class MeetingRevivalResultFormatter
	{
		/// <summary>
		/// Writes one word as text on the writer's current node; xgtcd.njchr, for example, produces
		/// MeetingAlreadyExists.
		/// </summary>
		public static void Write(XmlWriter xw, xgtcd value)
		{
			switch (value)
			{
				case xgtcd.prsih:
					xw.WriteValue("SendCancellation");
					break;
				case xgtcd.uiwzo:
					xw.WriteValue("ReviveMeeting");
					break;
				case xgtcd.ukjur:
					xw.WriteValue("SendUpdateForMaster");
					break;
				case xgtcd.njchr:
					xw.WriteValue("MeetingAlreadyExists");
					break;
				case xgtcd.dsqni:
					xw.WriteValue("ExistingOccurrence");
					break;
				case xgtcd.bzxnv:
					xw.WriteValue("HasDelegates");
					break;
				case xgtcd.cmuet:
					xw.WriteValue("DeletedVersionNotFound");
					break;
				case xgtcd.clctp:
					xw.WriteValue("PairedCancellationFound");
					break;
				case xgtcd.flkaa:
					xw.WriteValue("FailedToRevive");
					break;
				default:
					// Nothing is written before the throw, so the writer's output is unchanged for
					// a bad value.
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		/// <summary>
		/// Returns the same mapping as Write, so the two switches must change together.
		/// </summary>
		public static string ToText(xgtcd value)
		{
			switch (value)
			{
				case xgtcd.prsih:
					return "SendCancellation";
				case xgtcd.uiwzo:
					return "ReviveMeeting";
				case xgtcd.ukjur:
					return "SendUpdateForMaster";
				case xgtcd.njchr:
					return "MeetingAlreadyExists";
				case xgtcd.dsqni:
					return "ExistingOccurrence";
				case xgtcd.bzxnv:
					return "HasDelegates";
				case xgtcd.cmuet:
					return "DeletedVersionNotFound";
				case xgtcd.clctp:
					return "PairedCancellationFound";
				case xgtcd.flkaa:
					return "FailedToRevive";
				default:
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
