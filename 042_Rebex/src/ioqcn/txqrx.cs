/*
 * Writes a dsooe value inside an optional vxinq wrapper. It writes UserId, an optional EnabledOnly
 * flag, and the UserEnabledExtensions and UserDisabledExtensions string lists, in that order.
 */
using System;
using System.Xml;

namespace ioqcn
{
	internal class txqrx : pxlqg<dsooe>
	{
		public static txqrx kzhxc(string elementName, string xmlNamespace)
		{
			txqrx serializer = ewxuc.lthpa<txqrx>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new txqrx(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public txqrx(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void iatmg(XmlWriter xmlWriter, dsooe value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			// UserId and EnabledOnly are written with laswm.hcmxd, while the list entries below
			// use laswm.vtgbi.
			bnoqg.uihpi(xmlWriter, value.sqlxo, "UserId", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.hcmxd);
			// hiiab gates EnabledOnly. When it is false, mtzlr is not written at all.
			if (value.hiiab)
			{
				bnoqg.hkamv(xmlWriter, value.mtzlr, "EnabledOnly", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.hcmxd);
			}
			// A null array omits the list element, while an empty array writes an empty list
			// element. Each entry becomes a String element in the types namespace, under a
			// "t"-prefixed list.
			if (value.bavxx != null)
			{
				xmlWriter.WriteStartElement("t", "UserEnabledExtensions", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] array = value.bavxx;
				foreach (string enabledExtension in array)
				{
					bnoqg.uihpi(xmlWriter, enabledExtension, "String", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.vtgbi);
				}
				xmlWriter.WriteEndElement();
			}
			// The disabled list follows the same rules as the enabled list, using the zmlkd array.
			if (value.zmlkd != null)
			{
				xmlWriter.WriteStartElement("t", "UserDisabledExtensions", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] array = value.zmlkd;
				foreach (string disabledExtension in array)
				{
					bnoqg.uihpi(xmlWriter, disabledExtension, "String", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.vtgbi);
				}
				xmlWriter.WriteEndElement();
			}
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
