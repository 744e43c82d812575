/*
 * Reads a recurrence range limited by a count into an etvlp range. NumberOfOccurrences becomes the
 * integer ygkbo, and every other element or attribute goes to the shared RecurrenceRangeReader for
 * StartDate.
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class NumberedRecurrenceRangeReader : dlzjm<etvlp>
	{
		private RecurrenceRangeReader rangeReader;

		public static NumberedRecurrenceRangeReader GetInstance(string elementName)
		{
			NumberedRecurrenceRangeReader instance = tjugs.dcvcu<NumberedRecurrenceRangeReader>(elementName);
			if (instance == null)
			{
				instance = new NumberedRecurrenceRangeReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public NumberedRecurrenceRangeReader(string elementName) : base(elementName)
		{
			rangeReader = RecurrenceRangeReader.GetInstance(null);
		}

		public override void pnnag(XmlReader reader, etvlp range)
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
					if (localName == "NumberOfOccurrences")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// For <NumberOfOccurrences>10</NumberOfOccurrences>, ygkbo becomes 10.
							// An empty element leaves it unchanged, and non-numeric text throws
							// FormatException from Convert.ToInt32.
							range.ygkbo = Convert.ToInt32(value);
						}
					}
					else
					{
						// etvlp must convert to cizwt for this call.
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
