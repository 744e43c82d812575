using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element or attribute to the shared HTV parser and adds no fields. CJV builds on
	/// this.
	/// </summary>
	internal class GJV : RO<UMT>
	{
		private HTV baseParser;

		public GJV(string name) : base(name)
		{
			baseParser = HTV.SB(null);
		}

		public static GJV SB(string name)
		{
			GJV parser = FO.B<GJV>(name);
			if (parser == null)
			{
				parser = new GJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, UMT item)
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
