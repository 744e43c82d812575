/*
 * Converts a ThrottlingReason into its XML text, written into an XmlWriter by Write or returned as
 * a string by ToXmlString. Most texts equal the member name, but OwaClientPerformance is written
 * as OWAClientPerformance with OWA in capitals, so the enum's ToString can't stand in for this
 * mapping.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ThrottlingReasonSerializer
	{
		public static void Write(XmlWriter writer, ThrottlingReason value)
		{
			ThrottlingReason option = value;
			switch (option)
			{
			case ThrottlingReason.NoReason:
				writer.WriteValue("NoReason");
				return;
			case ThrottlingReason.OutlookClientPerformance:
				writer.WriteValue("OutlookClientPerformance");
				return;
			case ThrottlingReason.OwaClientPerformance:
				// OWA is in upper case here, unlike in the member name; ToXmlString uses the same
				// spelling.
				writer.WriteValue("OWAClientPerformance");
				return;
			case ThrottlingReason.MobileClientPerformance:
				writer.WriteValue("MobileClientPerformance");
				return;
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ThrottlingReason value)
		{
			ThrottlingReason option = value;
			switch (option)
			{
			case ThrottlingReason.NoReason:
				return "NoReason";
			case ThrottlingReason.OutlookClientPerformance:
				return "OutlookClientPerformance";
			case ThrottlingReason.OwaClientPerformance:
				return "OWAClientPerformance";
			case ThrottlingReason.MobileClientPerformance:
				return "MobileClientPerformance";
			}
			// Unmatched values throw.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
