/*
 * Shared step for recurrence ranges: ReadElements stores StartDate into efszp on any cizwt and
 * ignores every other name without passing it further. EndDateRecurrenceRangeReader and
 * NumberedRecurrenceRangeReader send it the names they do not handle.
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class RecurrenceRangeReader : jwizo
	{
		public static RecurrenceRangeReader GetInstance(string elementName)
		{
			RecurrenceRangeReader instance = tjugs.dcvcu<RecurrenceRangeReader>(elementName);
			if (instance == null)
			{
				instance = new RecurrenceRangeReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public RecurrenceRangeReader(string elementName) : base(elementName)
		{
		}

		public void ReadElements(XmlReader reader, cizwt range)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					// An empty <StartDate/> leaves efszp as it was. The name match is
					// case-sensitive, so startDate is ignored.
					if (localName != null && localName == "StartDate" && !reader.IsEmptyElement)
					{
						reader.Read();
						// RoundtripKind keeps the kind the text states: a trailing Z gives a UTC
						// value, and text with no zone gives Unspecified.
						string value = reader.Value;
						// XmlConvert.ToDateTime reads the XML date format independent of culture
						// and throws FormatException on unparseable text.
						range.efszp = XmlConvert.ToDateTime(value,
							XmlDateTimeSerializationMode.RoundtripKind);
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
}
