using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element or attribute to the shared ADV parser, with the item viewed as QMT, so
	/// HMT gets only the fields ADV reads.
	/// </summary>
	internal class ODV : RO<HMT>
	{
		private ADV baseParser;

		public ODV(string name) : base(name)
		{
			baseParser = ADV.SB(null);
		}

		public static ODV SB(string name)
		{
			ODV parser = FO.B<ODV>(name);
			if (parser == null)
			{
				parser = new ODV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, HMT item)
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
					baseParser.JB(reader, (QMT)item);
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
