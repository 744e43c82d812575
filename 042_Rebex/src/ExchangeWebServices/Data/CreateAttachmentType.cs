/*
 * Defines an XML element type that is shared through a cache keyed by namespace and name, and
 * writes itself as an empty element with a namespace prefix.
 */
using System.Xml;

namespace ExchangeWebServices.Data
{
	internal class CreateAttachmentType : XmlTypeBase
	{
		public static CreateAttachmentType GetOrCreate(string name, string namespaceUri) {
			// The cache key joins the namespace and the name with a slash, so "urn:x" and "A" give
			// "urn:x/A".
			CreateAttachmentType type = XmlTypeCache.Find<CreateAttachmentType>(namespaceUri + "/" + name);
			if (type == null) {
				type = new CreateAttachmentType(name, namespaceUri);
				XmlTypeCache.Register(type);
			}
			return type;
		}

		public CreateAttachmentType(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void WriteXml(XmlWriter writer, SerializationContext context) {
			// A null local name writes nothing.
			if (base.LocalName != null) {
				writer.WriteStartElement(XmlPrefixes.GetPrefix(base.NamespaceUri), base.LocalName, base.NamespaceUri);
			}
			if (base.LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
