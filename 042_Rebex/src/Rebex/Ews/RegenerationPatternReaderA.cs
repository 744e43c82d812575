/*
 * Reads a psier pattern from one XML element by passing every element or attribute to the shared
 * RegeneratingPatternReader. The path runs through IntervalRecurrencePatternReader to
 * RecurrencePatternReader, and only Interval sets a value, kihxx.
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class RegenerationPatternReaderA : dlzjm<psier>
	{
		private RegeneratingPatternReader regeneratingReader;

		public static RegenerationPatternReaderA GetInstance(string elementName)
		{
			RegenerationPatternReaderA instance = tjugs.dcvcu<RegenerationPatternReaderA>(elementName);
			if (instance == null)
			{
				instance = new RegenerationPatternReaderA(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public RegenerationPatternReaderA(string elementName) : base(elementName)
		{
			regeneratingReader = RegeneratingPatternReader.GetInstance(null);
		}

		public override void pnnag(XmlReader reader, psier pattern)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			// The do-while runs its body once before xjgse(reader) is first called, so the current
			// node is examined even if xjgse would end the loop.
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					regeneratingReader.ReadElements(reader, pattern);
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
