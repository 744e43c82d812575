using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class PJV : RO<DBT>
	{
		private RJV baseParser;

		public PJV(string name) : base(name)
		{
			baseParser = RJV.SB(null);
		}

		public static PJV SB(string name)
		{
			PJV parser = FO.B<PJV>(name);
			if (parser == null)
			{
				parser = new PJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, DBT item)
		{
			if (LB(reader))
			{
				GB(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "Address")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string address = reader.Value;
							item.J = address;
						}
					}
					else
					{
						// Through RJV, Position elements are appended to any positions already
						// held in the item's D array.
						baseParser.JB(reader, (WBT)item);
					}
				}
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}
}
