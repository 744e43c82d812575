/*
 * Writes an aytin value inside an optional vxinq wrapper, as the rcyic base part followed by a
 * RuleId element.
 */
using System.Xml;

namespace ioqcn
{
	internal class tgkci : pxlqg<aytin>
	{
		private rcyic baseSerializer;

		public static tgkci iemwe(string elementName, string xmlNamespace)
		{
			tgkci serializer = ewxuc.lthpa<tgkci>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new tgkci(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public tgkci(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The base serializer is fetched with a null element name under this serializer's
			// namespace.
			baseSerializer = rcyic.dzhtk(null, xmlNamespace);
		}

		public override void iatmg(XmlWriter xmlWriter, aytin value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			baseSerializer.kvpkr(xmlWriter, value);
			// RuleId is passed to bnoqg.uihpi with laswm.vtgbi in every case, whether lyovd is
			// null or not.
			bnoqg.uihpi(xmlWriter, value.lyovd, "RuleId", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.vtgbi);
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
