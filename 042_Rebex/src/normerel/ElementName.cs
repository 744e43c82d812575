/*
 * Returns ElementName objects keyed by namespace and local name, creating and registering one when
 * uluje.rvtto finds none, and writes them as empty XML elements.
 */
using System.Xml;

namespace normerel
{
	internal class ElementName : jefez
	{
		public static ElementName GetOrCreate(string localName, string namespaceUri)
		{
			ElementName name = uluje.rvtto<ElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new ElementName(localName, namespaceUri);
				uluje.kytyd(name);
			}
			return name;
		}

		public ElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteEmptyElement(XmlWriter writer, lpmyi context)
		{
			// Start and end tags are written only when ljved is non-null, so a null ljved writes
			// nothing.
			if (ljved != null)
			{
				writer.WriteStartElement(ktcpa.dyktl(ngpmx), ljved, ngpmx);
			}
			if (ljved != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
