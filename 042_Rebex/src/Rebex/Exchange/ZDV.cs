using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class ZDV : RO<CMT>
	{
		public ZDV(string name) : base(name)
		{
		}

		public static ZDV SB(string name)
		{
			ZDV parser = FO.B<ZDV>(name);
			if (parser == null)
			{
				parser = new ZDV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, CMT item)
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
					if (localName == "HeaderName")
					{
						item.D = reader.ReadContentAsString();
					}
				}
				// This check is separate from the element branch, so any text node the loop
				// reaches overwrites J; with several text nodes, the last one wins.
				if (reader.NodeType == XmlNodeType.Text)
				{
					item.J = reader.Value;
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
