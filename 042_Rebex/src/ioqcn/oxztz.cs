/*
 * Writes a yhibm value inside an optional vxinq wrapper as ActionId, ExtensionId and an optional
 * ClientExtension element.
 */
using System;
using System.Xml;

namespace ioqcn
{
	internal class oxztz : pxlqg<yhibm>
	{
		private oipiw clientExtensionSerializer;

		/// <summary>
		/// Returns the instance registered under namespace + "/" + element name, creating and
		/// registering one on a miss.
		/// </summary>
		public static oxztz mujvm(string elementName, string xmlNamespace)
		{
			oxztz serializer = ewxuc.lthpa<oxztz>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new oxztz(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public oxztz(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void iatmg(XmlWriter xmlWriter, yhibm value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			// These two scalar fields use laswm.hcmxd, while most scalar elements in the other
			// serializers here use laswm.vtgbi.
			bnoqg.kxyfi(xmlWriter, (Enum)value.pryfq, "ActionId", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.hcmxd);
			bnoqg.uihpi(xmlWriter, value.xwjku, "ExtensionId", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.hcmxd);
			// ClientExtension is skipped for a null wrzfj, and is otherwise written through the
			// registered oipiw instance.
			if (value.wrzfj != null)
			{
				clientExtensionSerializer = oipiw.sphub("ClientExtension", "http://schemas.microsoft.com/exchange/services/2006/types");
				clientExtensionSerializer.iatmg(xmlWriter, value.wrzfj);
			}
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
