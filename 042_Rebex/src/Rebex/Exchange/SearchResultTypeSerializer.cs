/*
 * Serializes the two SearchResultType members to their XML text, written through an XmlWriter or
 * returned as a string, with the same cases in both methods.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class SearchResultTypeSerializer
	{
		public static void WriteValue(XmlWriter writer, SearchResultType value)
		{
			switch (value)
			{
				case SearchResultType.StatisticsOnly:
					writer.WriteValue("StatisticsOnly");
					return;
				case SearchResultType.PreviewOnly:
					writer.WriteValue("PreviewOnly");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		public static string ToXmlString(SearchResultType value)
		{
			switch (value)
			{
				case SearchResultType.StatisticsOnly:
					return "StatisticsOnly";
				case SearchResultType.PreviewOnly:
					return "PreviewOnly";
				// An unlisted value, for example an integer cast to SearchResultType, throws
				// ArgumentOutOfRangeException instead of yielding text.
				default:
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
