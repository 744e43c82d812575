using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element or attribute to the shared HTV parser and adds no fields. TJV builds on
	/// this.
	/// </summary>
	internal class EJV : RO<BMT>
	{
		private HTV baseParser;

		public EJV(string name) : base(name)
		{
			baseParser = HTV.SB(null);
		}

		public static EJV SB(string name)
		{
			EJV parser = FO.B<EJV>(name);
			if (parser == null)
			{
				parser = new EJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, BMT item)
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
