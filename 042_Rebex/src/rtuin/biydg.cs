/*
 * Writes a biiha value as XML. The output is an optional wrapping element, then the base portion
 * through a bpjhc writer, then IsJunk and MoveItem, then an ItemIds list. Each ItemIds entry goes
 * by its exact runtime type to one of four child writers. The loop fetches each child writer from
 * its static factory once per item and stores it in a field, so the field holds the last writer
 * used. znfij returns the instance that wdrjs.pbdvx finds under namespace/elementName, or builds a
 * new one and passes it to wdrjs.qcusm.
 */
using System.Xml;

namespace rtuin
{
	internal class biydg : fsdzc<rtuin.biiha>
	{
		bpjhc baseWriter;
		rtuin.ntjjc rangesWriter;
		rtuin.ubeal masterItemIdWriter;
		rtuin.stewn itemIdWriter;
		rtuin.syywr occurrenceItemIdWriter;

		public static rtuin.biydg znfij(string elementName, string xmlNamespace)
		{
			// Key example: namespace "urn:x" with element "E" gives the lookup key "urn:x/E".
			var instance = wdrjs.pbdvx<rtuin.biydg>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.biydg(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public biydg(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.biiha value)
		{
			// The start written here and the end written at the bottom use the same roqst test, so
			// the element stays balanced. When roqst is null, the content goes straight into
			// whatever element the caller has open.
			if (roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}

			baseWriter.dresv(writer, value);

			// IsJunk and MoveItem are written without any flag guard, with esjpg.obpso where the
			// other writers here pass esjpg.auifx.
			vjliv.eycbg(writer, value.yjsst, "IsJunk", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			vjliv.eycbg(writer, value.fyjwf, "MoveItem", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);

			if (!(value.vqcty == null))
			{
				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (rtuin.pydri item in value.vqcty)
				{
					// These are exact type comparisons. An item of any other pydri type, including
					// a subclass of these four, writes nothing. A null item throws on GetType.
					if (item.GetType() == typeof(rtuin.rkais))
					{
						var created = rtuin.ntjjc.nykvu("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						rangesWriter = created;
						rangesWriter.yybsn(writer, (rtuin.rkais)item);
					}

					if (item.GetType() == typeof(rtuin.gghrk))
					{
						var created = rtuin.ubeal.ibkcf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						masterItemIdWriter = created;
						masterItemIdWriter.yybsn(writer, (rtuin.gghrk)item);
					}

					if (item.GetType() == typeof(rtuin.atauj))
					{
						var created = rtuin.stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemIdWriter = created;
						itemIdWriter.yybsn(writer, (rtuin.atauj)item);
					}

					if (item.GetType() == typeof(rtuin.kzpjq))
					{
						var created = rtuin.syywr.ngdfx("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						occurrenceItemIdWriter = created;
						occurrenceItemIdWriter.yybsn(writer, (rtuin.kzpjq)item);
					}
				}

				writer.WriteEndElement();
			}

			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
