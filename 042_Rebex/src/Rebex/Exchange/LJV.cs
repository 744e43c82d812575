using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element or attribute to the shared MTV parser, with the item viewed as KHT.
	/// </summary>
	internal class LJV : RO<IMT>
	{
		private MTV baseParser;

		public LJV(string name) : base(name)
		{
			baseParser = MTV.SB(null);
		}

		public static LJV SB(string name)
		{
			LJV parser = FO.B<LJV>(name);
			if (parser == null)
			{
				parser = new LJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, IMT item)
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
