/*
 * Serializes an aixbb value to XML. It optionally opens a wrapping element, writes the base part
 * through a bpjhc writer created with a null element name, then writes an Actions element in the
 * messages namespace. That element holds one Action child per entry of swgul, each written by a
 * kxedp writer from kxedp.ycvxo. The static ohdvg first looks for a stored instance with
 * wdrjs.pbdvx under the key namespace + "/" + elementName. If it gets null, it builds a new
 * instance and hands it to wdrjs.qcusm.
 */
using System;
using System.Xml;

namespace rtuin
{
	internal class adeay : fsdzc<rtuin.aixbb>
	{
		bpjhc baseWriter;
		rtuin.kxedp actionWriter;

		public static rtuin.adeay ohdvg(string elementName, string xmlNamespace)
		{
			var instance = wdrjs.pbdvx<rtuin.adeay>(string.Concat(xmlNamespace, "/", elementName));
			if (!((instance == null ? false : true)))
			{
				instance = new rtuin.adeay(elementName, xmlNamespace);

				wdrjs.qcusm(instance);
			}

			return instance;
		}

		public adeay(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = rtuin.bpjhc.ppsao(null, xmlNamespace);
		}

		public override void yybsn(System.Xml.XmlWriter writer, rtuin.aixbb value)
		{
			if (roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}

			baseWriter.dresv(writer, value);

			// A null swgul leaves out Actions entirely, while an empty swgul still writes an empty
			// Actions element.
			if (!(value.swgul == null))
			{
				writer.WriteStartElement("m", "Actions", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (rtuin.gfxys item in value.swgul)
				{
					var created = rtuin.kxedp.ycvxo("Action", "http://schemas.microsoft.com/exchange/services/2006/types");
					actionWriter = created;
					actionWriter.yybsn(writer, item);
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
