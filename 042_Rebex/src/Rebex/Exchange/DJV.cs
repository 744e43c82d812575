using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Passes every element to TJV with the item viewed as SMT, which includes the NewBodyContent
	/// handling.
	/// </summary>
	internal class DJV : RO<PMT>
	{
		private TJV baseParser;

		public DJV(string name) : base(name)
		{
			baseParser = TJV.SB(null);
		}

		public static DJV SB(string name)
		{
			DJV parser = FO.B<DJV>(name);
			if (parser == null)
			{
				parser = new DJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, PMT item)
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
