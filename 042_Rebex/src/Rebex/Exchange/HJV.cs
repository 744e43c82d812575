using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element or attribute to the shared HTV parser. This type adds no fields of its
	/// own.
	/// </summary>
	internal class HJV : RO<OMT>
	{
		private HTV baseParser;

		public HJV(string name) : base(name)
		{
			baseParser = HTV.SB(null);
		}

		public static HJV SB(string name)
		{
			HJV parser = FO.B<HJV>(name);
			if (parser == null)
			{
				parser = new HJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, OMT item)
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
