/*
 * Shared step for interval-based patterns: it reads Interval into kihxx on any vxlcd and passes
 * every other element or attribute on to RecurrencePatternReader. The daily, weekly, absolute and
 * relative monthly readers and RegeneratingPatternReader each hold one obtained through
 * GetInstance(null).
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class IntervalRecurrencePatternReader : jwizo
	{
		private RecurrencePatternReader patternReader;

		public static IntervalRecurrencePatternReader GetInstance(string elementName)
		{
			IntervalRecurrencePatternReader instance = tjugs.dcvcu<IntervalRecurrencePatternReader>(elementName);
			if (instance == null)
			{
				instance = new IntervalRecurrencePatternReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public IntervalRecurrencePatternReader(string elementName) : base(elementName)
		{
			patternReader = RecurrencePatternReader.GetInstance(null);
		}

		public void ReadElements(XmlReader reader, vxlcd pattern)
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
					if (localName == "Interval")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// Interval text such as "2" becomes 2. An empty Interval element keeps
							// the previous kihxx, and non-numeric text throws FormatException.
							pattern.kihxx = Convert.ToInt32(value);
						}
					}
					else
					{
						// vxlcd must convert to hypil for this call, so every pattern reaching
						// this point is also accepted by RecurrencePatternReader.
						patternReader.ReadElements(reader, pattern);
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
