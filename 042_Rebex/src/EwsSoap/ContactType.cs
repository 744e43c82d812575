/*
 * Returns one cached ContactType per namespace and name, and writes it as an element with no
 * content.
 */
using Rebex.Net.Ews;
using System.Xml;
namespace EwsSoap {
	class ContactType : SoapTypeBase {
		public static ContactType GetOrCreate(string name, string ns) {
			// The key joins namespace and name with a slash, so "urn:a" and "Contact" give
			// "urn:a/Contact".
			ContactType type = TypeCache.Find<ContactType>(ns + "/" + name);
			if (type == null) {
				type = new ContactType(name, ns);
				TypeCache.Add(type);
			}
			return type;
		}
		public ContactType(string name, string ns)
			: base(name, ns) { }
		public void Write(System.Xml.XmlWriter writer, SerializationContext context) {
			if (LocalName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			// This check matches the earlier one, so the end tag is written only when a start tag
			// was written.
			if (LocalName != null)
				writer.WriteEndElement();
		}
	}
}
