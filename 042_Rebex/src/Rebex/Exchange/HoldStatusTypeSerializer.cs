/*
 * Turns HoldStatusType values into their XML text: WriteValue writes it to an XmlWriter and
 * ToXmlString returns it as a string. Both switches map the same five members to the same
 * spellings, so a member added to the enum must be added to both.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class HoldStatusTypeSerializer
	{
		public static void WriteValue(XmlWriter writer, HoldStatusType value)
		{
			switch (value)
			{
				case HoldStatusType.NotOnHold:
					writer.WriteValue("NotOnHold");
					return;
				case HoldStatusType.Pending:
					writer.WriteValue("Pending");
					return;
				case HoldStatusType.OnHold:
					writer.WriteValue("OnHold");
					return;
				case HoldStatusType.PartialHold:
					writer.WriteValue("PartialHold");
					return;
				case HoldStatusType.Failed:
					writer.WriteValue("Failed");
					return;
				default:
					// Any value with no case, such as an integer cast to HoldStatusType, throws
					// here before the writer is used.
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		public static string ToXmlString(HoldStatusType value)
		{
			switch (value)
			{
				case HoldStatusType.NotOnHold:
					return "NotOnHold";
				case HoldStatusType.Pending:
					return "Pending";
				case HoldStatusType.OnHold:
					return "OnHold";
				case HoldStatusType.PartialHold:
					return "PartialHold";
				case HoldStatusType.Failed:
					return "Failed";
				default:
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
