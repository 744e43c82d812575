/*
 * Maps the eight twcrm members to XML tokens, from None through DocumentParserFailure, either
 * writing the token with XmlWriter.WriteValue or returning it as a string. Both switches carry the
 * identical table and must be edited together.
 */
using System;
using System.Xml;

namespace sfpmj
{
	internal class IndexingErrorSerializer
	{
		public static void Write(XmlWriter xmlWriter, twcrm value)
		{
			switch (value) {
			// npgog writes the literal token None instead of writing nothing, so every listed
			// member, including this one, produces text in the output.
			case twcrm.npgog:
				xmlWriter.WriteValue("None");
				break;
			case twcrm.pvhuh:
				xmlWriter.WriteValue("GenericError");
				break;
			case twcrm.ktmvu:
				xmlWriter.WriteValue("Timeout");
				break;
			case twcrm.pbhll:
				xmlWriter.WriteValue("StaleEvent");
				break;
			case twcrm.nxuin:
				xmlWriter.WriteValue("MailboxOffline");
				break;
			case twcrm.vrvmy:
				xmlWriter.WriteValue("AttachmentLimitReached");
				break;
			case twcrm.chcfm:
				xmlWriter.WriteValue("MarsWriterTruncation");
				break;
			case twcrm.tijrk:
				xmlWriter.WriteValue("DocumentParserFailure");
				break;
			// Unlisted values, such as integers cast to twcrm, throw before any write and leave
			// the writer untouched.
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}

		/// <summary>
		/// Returns the same string Write emits for each member; keep its cases in step with that
		/// switch.
		/// </summary>
		public static string ToXmlString(twcrm value)
		{
			switch (value) {
			case twcrm.npgog:
				return "None";
			case twcrm.pvhuh:
				return "GenericError";
			case twcrm.ktmvu:
				return "Timeout";
			case twcrm.pbhll:
				return "StaleEvent";
			case twcrm.nxuin:
				return "MailboxOffline";
			case twcrm.vrvmy:
				return "AttachmentLimitReached";
			case twcrm.chcfm:
				return "MarsWriterTruncation";
			case twcrm.tijrk:
				return "DocumentParserFailure";
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}
	}
}
