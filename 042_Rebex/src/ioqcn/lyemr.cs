/*
 * Writes a jnyjw value inside an optional vxinq wrapper. The rcyic base part comes first, then a
 * Rule element when lddwm is set.
 */
using System.Xml;

namespace ioqcn
{
	internal class lyemr : pxlqg<jnyjw>
	{
		private rcyic baseSerializer;

		private kemww ruleSerializer;

		public static lyemr uxbdk(string elementName, string xmlNamespace)
		{
			lyemr serializer = ewxuc.lthpa<lyemr>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new lyemr(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public lyemr(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The base serializer is fetched with a null element name under this serializer's
			// namespace.
			baseSerializer = rcyic.dzhtk(null, xmlNamespace);
		}

		public override void iatmg(XmlWriter xmlWriter, jnyjw value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			// rcyic writes through kvpkr, which takes the value as a qmpsv.
			baseSerializer.kvpkr(xmlWriter, value);
			if (value.lddwm != null)
			{
				// Rule is written in the types namespace through the kemww instance registered for
				// it.
				ruleSerializer = kemww.szhzy("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
				ruleSerializer.iatmg(xmlWriter, value.lddwm);
			}
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
