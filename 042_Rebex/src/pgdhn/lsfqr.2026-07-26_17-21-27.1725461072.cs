/*
 * Gets or creates a shared element descriptor by namespace and name, and writes a value's enum
 * under the Exchange types namespace, wrapped in an element when jemxu is set.
 */
using System;
using System.Xml;

namespace pgdhn
{
	internal class lsfqr : sknhi
	{
		public static lsfqr bduxh(string elementName, string xmlNamespace)
		{
			// Lookup key is namespace, slash, name; a miss creates one and registers it.
			lsfqr element = yewjh.srbdm<lsfqr>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new lsfqr(elementName, xmlNamespace);
				yewjh.zuhto(element);
			}
			return element;
		}

		public lsfqr(string element, string xmlns) : base(element, xmlns)
		{
		}

		public void oqisw(XmlWriter writer, fgobj value)
		{
			// The same check guards the end element, which keeps the output balanced.
			if (jemxu != null)
			{
				writer.WriteStartElement(gstll.gatkg(xaifw), jemxu, xaifw);
			}
			qwiwl.pelyv(writer, (Enum)value.ymnqv, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", origg.hbjlz);
			if (jemxu != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
