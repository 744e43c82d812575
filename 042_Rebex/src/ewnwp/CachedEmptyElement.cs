/*
 * Supplies empty XML elements, reusing one cached instance per namespace-and-name key, and writes
 * each as a start tag closed straight away.
 */
using System.Xml;

namespace ewnwp
{
	internal class CachedEmptyElement : ewsdx
	{
		public CachedEmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public static CachedEmptyElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and name with a slash, e.g. "urn:a" and "item" give
			// "urn:a/item".
			CachedEmptyElement element = rlezu.oufux<CachedEmptyElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new CachedEmptyElement(elementName, xmlNamespace);
				rlezu.gxebf(element);
			}
			return element;
		}

		public void Write(XmlWriter writer, cvzgo context)
		{
			string name = dflue;
			if (name != null)
			{
				writer.WriteStartElement(xfnry.siroo(oqxnw), this.dflue, oqxnw);
			}
			// Both checks read the same field, so an end tag is written only when a start tag was.
			if (dflue != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
