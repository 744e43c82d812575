/*
 * Element names are shared through a cache keyed by namespace and local name, and each writes
 * itself as an empty XML element using its namespace's prefix.
 */
namespace Rebex.Net.Ews.Serialization {
    using System.Xml;

    internal class EwsElementName : EwsQualifiedName {

		public static EwsElementName GetOrCreate(string localName, string namespaceUri) {
			// The key joins namespace and local name with a slash, so "Item" in "urn:a" becomes
			// "urn:a/Item".
			EwsElementName name = QualifiedNameCache.Find<EwsElementName>(namespaceUri + "/" + localName);
			if ((name == null)) {
				name = new EwsElementName(localName, namespaceUri);
				QualifiedNameCache.Add(name);
			}
			return name;
		}

		public EwsElementName(string localName, string namespaceUri) : 
				base(localName, namespaceUri) {
		}

		public void WriteXml(System.Xml.XmlWriter writer, SerializationContext context) {
			// With a null local name nothing is written.
			if ((this.LocalName != null)) {
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.NamespaceUri), this.LocalName, 
						this.NamespaceUri);
			}
			if ((this.LocalName != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
