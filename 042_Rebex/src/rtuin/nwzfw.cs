/*
 * Writes an fahxm value as XML. It optionally opens a wrapping element, writes the base part
 * through a bpjhc writer, then writes a RequestedExtensionIds list of String elements. After that
 * it writes UserParameters through an itwuf writer, and finally IsDebug. otapp finds an instance
 * with wdrjs.pbdvx under namespace/elementName, or creates one and hands it to wdrjs.qcusm.
 */
using System;
using System.Xml;

namespace rtuin
{
	internal class nwzfw : fsdzc<rtuin.fahxm>
	{
		bpjhc baseWriter;
		rtuin.itwuf userParametersWriter;

		public static rtuin.nwzfw otapp(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.nwzfw>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.nwzfw(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public nwzfw(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.fahxm value)
		{
			if (roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}

			baseWriter.dresv(writer, value);

			// A null jhwrt omits the list, and an empty jhwrt writes an empty
			// RequestedExtensionIds element. The list element itself is in the messages namespace,
			// while each String child is in the types namespace.
			if (!(value.jhwrt == null))
			{
				writer.WriteStartElement("m", "RequestedExtensionIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string item in value.jhwrt)
				{
					vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}

				writer.WriteEndElement();
			}

			if (!(value.behsi == null))
			{
				// UserParameters is written only when behsi is non-null, and it is placed in the
				// messages namespace.
				var created = rtuin.itwuf.towsx("UserParameters", "http://schemas.microsoft.com/exchange/services/2006/messages");
				userParametersWriter = created;
				userParametersWriter.yybsn(writer, value.behsi);
			}

			// ogqnp decides whether IsDebug appears. When ogqnp is false, IsDebug is left out
			// whatever rsipz holds.
			if (!(value.ogqnp == false))
			{
				vjliv.eycbg(writer, value.rsipz, "IsDebug", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
