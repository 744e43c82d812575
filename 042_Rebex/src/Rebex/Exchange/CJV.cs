using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class CJV : RO<ZMT>
	{
		private GJV baseParser;

		private ITV bodyContentParser;

		public CJV(string name) : base(name)
		{
			baseParser = GJV.SB(null);
		}

		public static CJV SB(string name)
		{
			CJV parser = FO.B<CJV>(name);
			if (parser == null)
			{
				parser = new CJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, ZMT item)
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
					string localName = reader.LocalName;
					if (localName == "NewBodyContent")
					{
						bodyContentParser = ITV.SB("NewBodyContent");
						// ReadSubtree limits ITV to this element and its descendants, so it cannot
						// read past the element's end tag.
						item.FQ = bodyContentParser.JB(reader.ReadSubtree());
						QB(reader, "NewBodyContent");
					}
					else
					{
						baseParser.JB(reader, (UMT)item);
					}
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
