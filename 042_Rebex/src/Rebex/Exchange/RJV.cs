using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	internal class RJV : RO<WBT>
	{
		public RJV(string name) : base(name)
		{
		}

		public static RJV SB(string name)
		{
			RJV parser = FO.B<RJV>(name);
			if (parser == null)
			{
				parser = new RJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, WBT item)
		{
			if (LB(reader))
			{
				GB(reader);
			}

			// Seeding the list from the existing array keeps earlier entries, and the result is
			// assigned back only after the loop ends. For example, two stored positions plus three
			// Position elements yield an array of five; a null D starts the list empty.
			List<EmailPositionType> positions;
			if (item.D == null)
			{
				positions = new List<EmailPositionType>();
			}
			else
			{
				positions = new List<EmailPositionType>(item.D);
			}
			bool hasNext;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "Position")
					{
						reader.Read();
						string position = reader.Value;
						positions.Add(FKE.D(position));
					}
				}
				if (YB)
				{
					GB(reader);
				}
				hasNext = FB(reader);
			}
			while (hasNext);
			item.D = positions.ToArray();
		}
	}
}
