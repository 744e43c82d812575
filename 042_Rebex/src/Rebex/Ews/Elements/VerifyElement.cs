/*
 * Looks up a VerifyElement in ElementRegistry by namespace and local name, creating and
 * registering one on a miss, and writes it as an empty prefixed XML element.
 */
using System.Xml;

namespace Rebex.Ews.Elements
{
	internal class VerifyElement : QualifiedElement
	{
		public static VerifyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:a" and "Verify" give
			// "urn:a/Verify".
			VerifyElement element = ElementRegistry.Find<VerifyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new VerifyElement(localName, namespaceUri);
				ElementRegistry.Add(element);
			}
			return element;
		}

		public VerifyElement(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, SerializationContext context)
		{
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			// Repeats the null check so an end tag is written only after a start tag, keeping the
			// XML balanced.
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
