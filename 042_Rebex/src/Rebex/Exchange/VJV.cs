using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element or attribute to the shared HTV parser. This type adds no fields of its
	/// own.
	/// </summary>
	internal class VJV : RO<MMT>
	{
		private HTV baseParser;

		public VJV(string name) : base(name)
		{
			baseParser = HTV.SB(null);
		}

		public static VJV SB(string name)
		{
			VJV parser = FO.B<VJV>(name);
			if (parser == null)
			{
				parser = new VJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, MMT item)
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
