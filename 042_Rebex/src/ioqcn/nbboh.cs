/*
 * Writes an eanzg value inside an optional vxinq wrapper. It writes the ujwla base part, then an
 * OccurrenceDate element, then an IsOccurrencePresent element when xvzxv is set.
 */
using System.Xml;

namespace ioqcn
{
	internal class nbboh : pxlqg<eanzg>
	{
		private ujwla baseSerializer;

		public static nbboh mmtov(string elementName, string xmlNamespace)
		{
			nbboh serializer = ewxuc.lthpa<nbboh>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new nbboh(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public nbboh(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The base serializer is fetched with a null element name in this namespace.
			baseSerializer = ujwla.fsrxu(null, xmlNamespace);
		}

		public override void iatmg(XmlWriter xmlWriter, eanzg value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			baseSerializer.iatmg(xmlWriter, value);
			bnoqg.uglob(xmlWriter, value.ijhmq, "OccurrenceDate", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.vtgbi);
			// xvzxv acts as a presence flag. When it is false, bybgu is not written at all,
			// whatever it holds.
			if (value.xvzxv)
			{
				bnoqg.hkamv(xmlWriter, value.bybgu, "IsOccurrencePresent", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.vtgbi);
			}
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
