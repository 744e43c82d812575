/*
 * Writes a grhjj value inside an optional vxinq wrapper, as a BaseShape enum element followed by
 * an AdditionalProperties list of ExtendedFieldURI entries.
 */
using System;
using System.Xml;

namespace ioqcn
{
	internal class urabp : pxlqg<grhjj>
	{
		private zvzhe extendedFieldSerializer;

		public static urabp rzxsm(string elementName, string xmlNamespace)
		{
			urabp serializer = ewxuc.lthpa<urabp>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new urabp(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public urabp(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void iatmg(XmlWriter xmlWriter, grhjj value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			// kdjph is boxed to Enum for the shared writer bnoqg.kxyfi.
			bnoqg.kxyfi(xmlWriter, (Enum)value.kdjph, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.vtgbi);
			// A null zhtfb omits AdditionalProperties, while an empty array writes that element
			// with no children.
			if (value.zhtfb != null)
			{
				xmlWriter.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				yssrx[] array = value.zhtfb;
				foreach (yssrx extendedField in array)
				{
					// The zvzhe serializer is fetched from the registry for each entry. After the
					// first call, the registry returns its existing instance.
					extendedFieldSerializer = zvzhe.xplgm("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.iatmg(xmlWriter, extendedField);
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
