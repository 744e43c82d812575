/*
 * Describes an XML element by name and namespace, shares one instance per pair through rlezu, and
 * writes settings.norkl as "Format" in the Exchange types namespace, optionally inside that
 * element.
 */
using System.Xml;

namespace ewnwp
{
	internal class awkix : ewsdx
	{
		public static awkix eopbr(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and name with "/", e.g. "t" and "Item" give "t/Item";
			// a miss builds and registers a new instance.
			awkix cached = rlezu.oufux<awkix>(xmlNamespace + "/" + elementName);
			awkix element = cached;
			if (element == null)
			{
				element = new awkix(elementName, xmlNamespace);
				rlezu.gxebf(element);
			}
			return element;
		}

		public awkix(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void gsvfi(XmlWriter writer, rgjrp settings)
		{
			string localName = this.dflue;
			// With a null dflue no wrapper is written, so the Format output lands in the writer's
			// current element.
			if (localName != null)
			{
				writer.WriteStartElement(xfnry.siroo(this.oqxnw), this.dflue, this.oqxnw);
			}
			jrjsg.rjcnn(writer, settings.norkl, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", jzomp.qjgnm);
			if (this.dflue != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
