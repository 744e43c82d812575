/*
 * Writes a zunwl value as XML using only its base part, which goes through a bpjhc writer created
 * with a null element name. That output sits inside a wrapping element only when roqst is
 * non-null. The static hhzvj finds an instance with wdrjs.pbdvx under namespace/elementName, or
 * creates one and hands it to wdrjs.qcusm.
 */
using System.Xml;

namespace rtuin
{
	internal class divjs : fsdzc<rtuin.zunwl>
	{
		bpjhc baseWriter;

		public static rtuin.divjs hhzvj(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.divjs>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.divjs(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public divjs(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.zunwl value)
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
