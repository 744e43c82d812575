/*
 * Writes an ffrjd value as XML. It optionally opens a wrapping element, writes the base part
 * through a bpjhc writer created with a null element name, then writes qhjpt as Manifest using
 * vjliv.wcrer. sxfae finds an instance through wdrjs.pbdvx under namespace/elementName, or builds
 * one and passes it to wdrjs.qcusm.
 */
using System.Xml;

namespace rtuin
{
	internal class nzvmg : fsdzc<rtuin.ffrjd>
	{
		bpjhc baseWriter;

		public static rtuin.nzvmg sxfae(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.nzvmg>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.nzvmg(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public nzvmg(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.ffrjd value)
		{
			if (roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}

			baseWriter.dresv(writer, value);

			// Manifest is the only member written here, and it goes out with no null or flag
			// guard.
			vjliv.wcrer(writer, value.qhjpt, "Manifest", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);

			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
