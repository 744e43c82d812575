/*
 * Reads one occurrence's details into a utkcb. ItemId is parsed by the kgwmh helper from a subtree
 * reader. Start, End and OriginalStart are each read as element text and converted with
 * Convert.ToDateTime under the current culture into qgwgh, iowjz and cnpmj.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class OccurrenceInfoSerializer : jfyfr<utkcb>
	{
		private kgwmh itemIdSerializer;

		public static OccurrenceInfoSerializer GetInstance(string name)
		{
			OccurrenceInfoSerializer instance = sjlds.unyqj<OccurrenceInfoSerializer>(name);
			if (instance == null)
			{
				instance = new OccurrenceInfoSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public OccurrenceInfoSerializer(string name) : base(name)
		{
		}

		public override void hvknw(XmlReader reader, utkcb occurrence)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					if (elementName != null)
					{
						// The switch on length narrows the comparison: ItemId has 6 characters,
						// Start 5, End 3 and OriginalStart 13. A name of matching length but
						// different text is ignored.
						switch (elementName.Length)
						{
						case 6:
							if (elementName == "ItemId")
							{
								// The helper is fetched by name on each ItemId and kept in the
								// field.
								itemIdSerializer = kgwmh.trghn("ItemId");
								occurrence.akzdf = itemIdSerializer.qhyjz(reader.ReadSubtree());
								hucxs(reader, "ItemId");
							}
							break;
						case 5:
							if (elementName == "Start" && !reader.IsEmptyElement)
							{
								reader.Read();
								string start = reader.Value;
								occurrence.qgwgh = Convert.ToDateTime(start);
							}
							break;
						case 3:
							if (elementName == "End" && !reader.IsEmptyElement)
							{
								reader.Read();
								string end = reader.Value;
								occurrence.iowjz = Convert.ToDateTime(end);
							}
							break;
						case 13:
							if (elementName == "OriginalStart" && !reader.IsEmptyElement)
							{
								reader.Read();
								string originalStart = reader.Value;
								occurrence.cnpmj = Convert.ToDateTime(originalStart);
							}
							break;
						}
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			}
			while (zrglh(reader));
		}
	}
}
