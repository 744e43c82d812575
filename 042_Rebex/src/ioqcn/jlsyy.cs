/*
 * Writes an hxoiw value inside an optional vxinq wrapper. The rcyic base part comes first, then a
 * Rule element when vpdza is set.
 */
using System.Xml;

namespace ioqcn
{
	internal class jlsyy : pxlqg<hxoiw>
	{
		private rcyic baseSerializer;

		private kemww ruleSerializer;

		public static jlsyy brluz(string elementName, string xmlNamespace)
		{
			jlsyy serializer = ewxuc.lthpa<jlsyy>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new jlsyy(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public jlsyy(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The base serializer is fetched with a null element name under this serializer's
			// namespace.
			baseSerializer = rcyic.dzhtk(null, xmlNamespace);
		}

		public override void iatmg(XmlWriter xmlWriter, hxoiw value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			// rcyic exposes kvpkr rather than iatmg, and takes the value as a qmpsv.
			baseSerializer.kvpkr(xmlWriter, value);
			if (value.vpdza != null)
			{
				// Rule is written in the types namespace through the kemww instance held by the
				// registry.
				ruleSerializer = kemww.szhzy("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
				ruleSerializer.iatmg(xmlWriter, value.vpdza);
			}
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
