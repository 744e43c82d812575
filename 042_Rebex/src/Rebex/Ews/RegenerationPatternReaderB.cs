/*
 * Reads a yczls pattern from one XML element by handing every element or attribute to the shared
 * RegeneratingPatternReader. Along that chain only Interval becomes a value, stored in kihxx, and
 * other names set nothing.
 */
using System;
using System.Xml;
using Rebex.Ews;
namespace Rebex.Ews
{
	internal class RegenerationPatternReaderB : dlzjm<yczls>
	{
		private RegeneratingPatternReader regeneratingReader;

		public static RegenerationPatternReaderB GetInstance(string elementName)
		{
			RegenerationPatternReaderB instance = tjugs.dcvcu<RegenerationPatternReaderB>(elementName);
			if (instance == null)
			{
				instance = new RegenerationPatternReaderB(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		public RegenerationPatternReaderB(string elementName) : base(elementName)
		{
			// The helper comes from RegeneratingPatternReader.GetInstance(null), the same
			// null-name lookup the A, C and D readers use.
			regeneratingReader = RegeneratingPatternReader.GetInstance(null);
		}

		public override void pnnag(XmlReader reader, yczls pattern)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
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
