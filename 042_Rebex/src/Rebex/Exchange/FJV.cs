using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element or attribute to the shared MTV parser, with the item viewed as KHT.
	/// </summary>
	internal class FJV : RO<KBT>
	{
		private MTV baseParser;

		public FJV(string name) : base(name)
		{
			baseParser = MTV.SB(null);
		}

		public static FJV SB(string name)
		{
			FJV parser = FO.B<FJV>(name);
			if (parser == null)
			{
				parser = new FJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, KBT item)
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
					baseParser.JB(reader, (KHT)item);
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
