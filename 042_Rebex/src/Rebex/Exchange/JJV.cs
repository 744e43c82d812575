using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element to TJV with the item viewed as SMT, which includes the NewBodyContent
	/// handling.
	/// </summary>
	internal class JJV : RO<NMT>
	{
		private TJV baseParser;

		public JJV(string name) : base(name)
		{
			baseParser = TJV.SB(null);
		}

		public static JJV SB(string name)
		{
			JJV parser = FO.B<JJV>(name);
			if (parser == null)
			{
				parser = new JJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, NMT item)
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
