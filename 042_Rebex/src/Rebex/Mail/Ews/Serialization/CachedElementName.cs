/*
 * Reuses one name object per namespace and local name pair through a shared cache, and can write
 * that name as an empty XML element.
 */
using System.Xml;
namespace Rebex.Mail.Ews.Serialization {
	internal
	class CachedElementName : QualifiedNameBase {
		
		public static CachedElementName GetOrCreate(string localName, string namespaceUri) {
			// The cache key joins namespace and local name with a slash, so "urn:a" and "Item"
			// give "urn:a/Item".
			CachedElementName name = NameCache.Find<CachedElementName>(namespaceUri + "/" + localName);
			if (name == null) {
				name = new CachedElementName(localName, namespaceUri);
				NameCache.Add(name);
			}
			return name;
		}
		
		public CachedElementName(string localName, string namespaceUri) : base(localName, namespaceUri) { }
		
		public void WriteEmptyElement(XmlWriter writer, SerializationContext context) {
			// ElementValue is the local name, and the prefix is derived from ElementNamespace;
			// when ElementValue is null, neither the start nor the end tag is written.
			if (this.ElementValue != null) writer.WriteStartElement(ObfuscatedStrings.Get(ElementNamespace), this.ElementValue, ElementNamespace);
			if (this.ElementValue != null) writer.WriteEndElement();
		}
	}
}
