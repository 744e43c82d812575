/*
 * Returns a shared instance per namespace and local name, creating one on first request, and
 * writes an XML start and end tag when npafw is set.
 */
using System.Xml.Serialization;
using System.Xml;

namespace mcgel
{
	internal class MessageElementName : hxqqu
	{
		public static MessageElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "Body" give
			// "urn:a/Body".
			MessageElementName elementName = bjlke.kfyzj<MessageElementName>(namespaceUri + "/" + localName);
			if (elementName == null)
			{
				elementName = new MessageElementName(localName, namespaceUri);
				// The new instance is passed to bjlke.tddxv so later calls can find it.
				bjlke.tddxv(elementName);
			}
			return elementName;
		}

		public MessageElementName(string localName, string namespaceUri) : 
				base(localName, namespaceUri)
		{
		}

		public void WriteElement(XmlWriter writer, zxpli context)
		{
			if (npafw != null)
			{
				writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
			}

			
			// This repeats the first check, so an end tag is written only after a start tag.
			if (npafw != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
