using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class TJV : RO<SMT>
	{
		private EJV baseParser;

		private ITV bodyContentParser;

		public TJV(string name) : base(name)
		{
			baseParser = EJV.SB(null);
		}

		public static TJV SB(string name)
		{
			TJV parser = FO.B<TJV>(name);
			if (parser == null)
			{
				parser = new TJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, SMT item)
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
						// ReadSubtree keeps ITV within the NewBodyContent element, so it cannot
						// consume sibling elements.
						item.FQ = bodyContentParser.JB(reader.ReadSubtree());
						QB(reader, "NewBodyContent");
					}
					else
					{
						baseParser.JB(reader, item);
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
