/*
 * Writes a fefvs value as XML. It optionally wraps the output in an element named by roqst, writes
 * the base part through a bpjhc writer created with a null element name, and then writes the nrdkr
 * string as ID. The static yptld finds an instance through wdrjs.pbdvx under
 * namespace/elementName, or builds one and passes it to wdrjs.qcusm.
 */
using System.Xml;

namespace rtuin
{
	internal class bvgys : fsdzc<rtuin.fefvs>
	{
		bpjhc baseWriter;

		public static rtuin.bvgys yptld(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.bvgys>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.bvgys(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public bvgys(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.fefvs value)
		{
			if (roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}

			baseWriter.dresv(writer, value);

			// ID is written with no null guard, so how a null nrdkr comes out depends on
			// vjliv.vlxbk.
			vjliv.vlxbk(writer, value.nrdkr, "ID", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);

			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
