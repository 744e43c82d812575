using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element to TJV with the item viewed as SMT, which includes the NewBodyContent
	/// handling.
	/// </summary>
	internal class WJV : RO<RMT>
	{
		private TJV baseParser;

		public WJV(string name) : base(name)
		{
			baseParser = TJV.SB(null);
		}

		public static WJV SB(string name)
		{
			WJV parser = FO.B<WJV>(name);
			if (parser == null)
			{
				parser = new WJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, RMT item)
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
					baseParser.JB(reader, (SMT)item);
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
