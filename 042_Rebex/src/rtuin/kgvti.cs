/*
 * Writes a pimgg value as XML. It optionally opens a wrapping element, writes the base part
 * through a bpjhc writer, then writes ID and DisableReason in the messages namespace. The static
 * aooor finds an instance through wdrjs.pbdvx under namespace/elementName, or builds one and
 * passes it to wdrjs.qcusm.
 */
using System.Xml;

namespace rtuin
{
	internal class kgvti : fsdzc<rtuin.pimgg>
	{
		bpjhc baseWriter;

		public static rtuin.kgvti aooor(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.kgvti>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.kgvti(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public kgvti(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.pimgg value)
		{
			if (roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}

			baseWriter.dresv(writer, value);

			// ID goes through the string helper vlxbk and DisableReason through oiknc. Neither
			// call has a guard.
			vjliv.vlxbk(writer, value.zapee, "ID", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			vjliv.oiknc(writer, value.edprc, "DisableReason", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);

			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
