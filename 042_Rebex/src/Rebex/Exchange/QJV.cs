using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element or attribute to the shared HTV parser. This type adds no fields of its
	/// own.
	/// </summary>
	internal class QJV : RO<AMT>
	{
		private HTV baseParser;

		public QJV(string name) : base(name)
		{
			baseParser = HTV.SB(null);
		}

		public static QJV SB(string name)
		{
			QJV parser = FO.B<QJV>(name);
			if (parser == null)
			{
				parser = new QJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, AMT item)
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
