using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element to TJV with the item viewed as SMT, which includes the NewBodyContent
	/// handling.
	/// </summary>
	internal class YJV : RO<XMT>
	{
		private TJV baseParser;

		public YJV(string name) : base(name)
		{
			baseParser = TJV.SB(null);
		}

		public static YJV SB(string name)
		{
			YJV parser = FO.B<YJV>(name);
			if (parser == null)
			{
				parser = new YJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, XMT item)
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
