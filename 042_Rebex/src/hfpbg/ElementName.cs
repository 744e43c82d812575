/*
 * Interns element names in a shared registry and writes them to an XmlWriter as empty elements.
 */
using System.Xml;

namespace hfpbg
{
	internal class ElementName : brpds
	{
		public static ElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "a" in "urn:x" becomes
			// "urn:x/a".
			ElementName elementName = hnyek.wtspy<ElementName>(namespaceUri + "/" + localName);
			if (elementName == null)
			{
				elementName = new ElementName(localName, namespaceUri);
				// Later calls with the same pair then return this instance.
				hnyek.oowzj(elementName);
			}
			return elementName;
		}

		public ElementName(string name, string ns) : base(name, ns)
		{
		}

		public void WriteEmpty(XmlWriter writer, mhdoq context)
		{
			// Start and end share this null check, so both are written or neither.
			if (hjojw != null)
			{
				writer.WriteStartElement(ymrjy.ytyfg(xtbzo), this.hjojw, this.xtbzo);
			}
			if (hjojw != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
