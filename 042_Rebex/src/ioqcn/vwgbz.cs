/*
 * Writes a gurfb value inside an optional vxinq wrapper, as the ujwla base part followed by
 * OrganizerLocation and AttendeeLocation elements.
 */
using System.Xml;

namespace ioqcn
{
	internal class vwgbz : pxlqg<gurfb>
	{
		private ujwla baseSerializer;

		/// <summary>
		/// Returns the instance registered under namespace + "/" + element name, creating and
		/// registering one on a miss.
		/// </summary>
		public static vwgbz fxjbq(string elementName, string xmlNamespace)
		{
			vwgbz serializer = ewxuc.lthpa<vwgbz>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new vwgbz(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public vwgbz(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The base serializer is fetched with a null element name in this namespace.
			baseSerializer = ujwla.fsrxu(null, xmlNamespace);
		}

		public override void iatmg(XmlWriter xmlWriter, gurfb value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			baseSerializer.iatmg(xmlWriter, value);
			// Both strings go through bnoqg.uihpi with laswm.vtgbi, in this fixed order.
			bnoqg.uihpi(xmlWriter, value.ifklc, "OrganizerLocation", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.vtgbi);
			bnoqg.uihpi(xmlWriter, value.ywrmw, "AttendeeLocation", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.vtgbi);
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
