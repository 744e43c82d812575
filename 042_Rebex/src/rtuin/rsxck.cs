/*
 * Writes an fwbrp value as XML. It optionally opens a wrapping element, writes the base part
 * through a bpjhc writer created with a null element name, then writes four strings in a fixed
 * order: ImageBase64, EmailText, PortalText and DisclaimerText. ystzh finds an instance through
 * wdrjs.pbdvx under namespace/elementName, or creates one and hands it to wdrjs.qcusm.
 */
using System.Xml;

namespace rtuin
{
	internal class rsxck : fsdzc<rtuin.fwbrp>
	{
		bpjhc baseWriter;

		public static rtuin.rsxck ystzh(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.rsxck>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.rsxck(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public rsxck(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.fwbrp value)
		{
			if (roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}

			baseWriter.dresv(writer, value);

			// All four strings go through vjliv.vlxbk with no guard, so what a null member
			// produces depends on that helper.
			vjliv.vlxbk(writer, value.zjxfe, "ImageBase64", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			vjliv.vlxbk(writer, value.iezbn, "EmailText", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			vjliv.vlxbk(writer, value.cmvzu, "PortalText", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			vjliv.vlxbk(writer, value.rtawt, "DisclaimerText", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);

			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
