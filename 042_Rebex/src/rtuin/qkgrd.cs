/*
 * Writes an fahyl value as XML using only its base part, which goes through a bpjhc writer created
 * with a null element name. That output is wrapped in an element only when roqst is non-null.
 * syypp finds an instance through wdrjs.pbdvx under namespace/elementName, or builds one and
 * passes it to wdrjs.qcusm.
 */
using System.Xml;

namespace rtuin
{
	internal class qkgrd : fsdzc<rtuin.fahyl>
	{
		bpjhc baseWriter;

		public static rtuin.qkgrd syypp(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.qkgrd>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.qkgrd(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public qkgrd(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.fahyl value)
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
