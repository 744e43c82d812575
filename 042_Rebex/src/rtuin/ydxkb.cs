/*
 * Writes a priqz value as XML using only its base part, which goes through a bpjhc writer created
 * with a null element name. That output is wrapped in an element only when roqst is non-null.
 * bmots finds an instance with wdrjs.pbdvx under namespace/elementName, or builds one and passes
 * it to wdrjs.qcusm.
 */
using System.Xml;

namespace rtuin
{
	internal class ydxkb : fsdzc<rtuin.priqz>
	{
		bpjhc baseWriter;

		public static rtuin.ydxkb bmots(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.ydxkb>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.ydxkb(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public ydxkb(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.priqz value)
		{
			if (roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}

			baseWriter.dresv(writer, value);

			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
