/*
 * Returns a reused element-name instance for a namespace and name, creating one when the lookup
 * finds none, and writes it as an empty element.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace ngdbf
{
	internal class CachedElementName : ngdbf.jtqdp
	{
		public static ngdbf.CachedElementName GetOrCreate(string name, string ns)
		{
			// The lookup key joins namespace and name with a slash, so name "item" in namespace
			// "urn:a" gives "urn:a/item".
			ngdbf.CachedElementName elementName = ngdbf.iyfyl.aworw<ngdbf.CachedElementName>(ns + "/" + name);
			if (elementName == null)
			{
				elementName = new ngdbf.CachedElementName(name, ns);
				ngdbf.iyfyl.xywnk(elementName);
			}
			return elementName;
		}

		public CachedElementName(string name, string ns) : base(name, ns)
		{
		}

		public void WriteElement(System.Xml.XmlWriter writer, ngdbf.oohwx context)
		{
			if (this.txpxi != null)
			{
				writer.WriteStartElement(ngdbf.tufbg.txwsu(this.usmfv), this.txpxi, this.usmfv);
			}

			// The end element follows the start directly, so the element is written empty; when
			// txpxi is null nothing is written.
			if (this.txpxi != null)
			{
				writer.WriteEndElement();
			}
		}
	}

}
