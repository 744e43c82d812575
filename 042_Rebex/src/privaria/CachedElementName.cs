/*
 * Gets CachedElementName instances from tdasu by a namespace-and-name key, creating one when
 * missing, and writes them as empty XML elements.
 */
using privaria;
using System.Buffers;
using System.Xml;

#nullable disable

namespace privaria
{
	internal class CachedElementName : bgwro
	{
		public static CachedElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name with a slash, e.g. "urn:a" and "item" give
			// "urn:a/item".
			CachedElementName element = tdasu.ogado<CachedElementName>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new CachedElementName(localName, namespaceUri);
				tdasu.gnddd(element);
			}
			return element;
		}

		
		public CachedElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		
		public void WriteEmptyElement(XmlWriter writer, oyzzj context)
		{
		    // Nothing is written when tacyf is null; otherwise the start tag is closed at once,
		    // giving an empty element.
		    if (tacyf != null)
			{
				writer.WriteStartElement(kfbev.fwghd(olzto), tacyf, olzto);
			}
		    if (tacyf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
