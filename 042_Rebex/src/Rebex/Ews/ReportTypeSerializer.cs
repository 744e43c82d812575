/*
 * Gives the XML text for a ReportType, Summary or RecipientPath, which Write emits through an
 * XmlWriter and ToXmlString returns.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ReportTypeSerializer
	{
		public static void Write(XmlWriter writer, ReportType value)
		{
			ReportType option = value;
			switch (option)
			{
			case ReportType.Summary:
				writer.WriteValue("Summary");
				return;
			case ReportType.RecipientPath:
				writer.WriteValue("RecipientPath");
				return;
			}
			// Any other value throws ArgumentOutOfRangeException naming parameter value, and
			// nothing reaches the writer.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ReportType value)
		{
			ReportType option = value;
			switch (option)
			{
			case ReportType.Summary:
				return "Summary";
			case ReportType.RecipientPath:
				return "RecipientPath";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
