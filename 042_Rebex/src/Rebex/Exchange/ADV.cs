/*
 * Fills a QMT by passing every element or attribute node the reader stops on to an HTV parser, so
 * all field handling for QMT lives in HTV. KJV and ODV use this class as their base parser.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class ADV : RO<QMT>
	{
		private HTV baseParser;

		public ADV(string name) : base(name)
		{
			baseParser = HTV.SB(null);
		}

		public static ADV SB(string name)
		{
			ADV parser = FO.B<ADV>(name);
			if (parser == null)
			{
				parser = new ADV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, QMT item)
		{
			if (LB(reader))
			{
				GB(reader);
			}

			bool hasNext;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					baseParser.JB(reader, item);
				}
				if (YB)
				{
					GB(reader);
				}
				hasNext = FB(reader);
			}
			while (hasNext);
		}
	}
}
