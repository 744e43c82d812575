/*
 * Reads a recurrence range that ends on a date into a kohno range. EndDate text is parsed into
 * zgobh, and every other element or attribute goes to the shared RecurrenceRangeReader, which
 * picks up StartDate into efszp.
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class EndDateRecurrenceRangeReader : dlzjm<kohno>
	{
		private RecurrenceRangeReader rangeReader;

		public static EndDateRecurrenceRangeReader GetInstance(string elementName)
		{
			EndDateRecurrenceRangeReader instance = tjugs.dcvcu<EndDateRecurrenceRangeReader>(elementName);
			if (instance == null)
			{
				instance = new EndDateRecurrenceRangeReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public EndDateRecurrenceRangeReader(string elementName) : base(elementName)
		{
			// The helper is fetched with a null element name, the same lookup
			// NumberedRecurrenceRangeReader uses for its range helper.
			rangeReader = RecurrenceRangeReader.GetInstance(null);
		}

		public override void pnnag(XmlReader reader, kohno range)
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
					if (localName == "EndDate")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// End date text is XML date text, read the same way as the start
							// date, independent of culture.
							range.zgobh = XmlConvert.ToDateTime(value,
								XmlDateTimeSerializationMode.RoundtripKind);
						}
					}
					else
					{
						// RecurrenceRangeReader skips names other than StartDate, so they leave
						// the range untouched.
						rangeReader.ReadElements(reader, range);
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
