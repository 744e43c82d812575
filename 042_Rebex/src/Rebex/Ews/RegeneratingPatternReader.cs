/*
 * Shared step for regenerating patterns: every element or attribute of a jkuqg pattern is passed
 * unchanged to IntervalRecurrencePatternReader, so only Interval ends up stored, in kihxx.
 * RegenerationPatternReaderA to D each hold one from GetInstance(null).
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class RegeneratingPatternReader : jwizo
	{
		private IntervalRecurrencePatternReader intervalReader;

		public static RegeneratingPatternReader GetInstance(string elementName)
		{
			RegeneratingPatternReader instance = tjugs.dcvcu<RegeneratingPatternReader>(elementName);
			if (instance == null)
			{
				instance = new RegeneratingPatternReader(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public RegeneratingPatternReader(string elementName) : base(elementName)
		{
			intervalReader = IntervalRecurrencePatternReader.GetInstance(null);
		}

		public void ReadElements(XmlReader reader, jkuqg pattern)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// jkuqg must convert to vxlcd for this call to compile.
					intervalReader.ReadElements(reader, pattern);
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
