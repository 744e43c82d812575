using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class KJV : RO<FMT>
	{
		private ADV baseParser;

		public KJV(string name) : base(name)
		{
			baseParser = ADV.SB(null);
		}

		/// <summary>
		/// Returns the parser FO.B yields for name. A new KJV is built and passed to FO.N only when
		/// that lookup gives null.
		/// </summary>
		public static KJV SB(string name)
		{
			KJV parser = FO.B<KJV>(name);
			if (parser == null)
			{
				parser = new KJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, FMT item)
		{
			if (LB(reader))
			{
				GB(reader);
			}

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
			}
			while (FB(reader));
		}
	}
}
