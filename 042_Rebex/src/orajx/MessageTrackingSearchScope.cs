/*
 * Writes one kind of empty XML element; GetOrCreate reuses an instance stored under its namespace
 * and name, creating and registering one when the lookup returns null.
 */
using System.Xml;

namespace orajx {
	internal class MessageTrackingSearchScope : spxqb {
		public static MessageTrackingSearchScope GetOrCreate(string localName, string namespaceUri) {
			// The key is the namespace, a slash, then the name: "urn:x" and "Scope" give
			// "urn:x/Scope".
			MessageTrackingSearchScope scope = ozjys.tuzyi<MessageTrackingSearchScope>(namespaceUri + "/" + localName);
			if (scope == null) {
				scope = new MessageTrackingSearchScope(localName, namespaceUri);
				ozjys.mzjwl(scope);
			}
			return scope;
		}
		public MessageTrackingSearchScope(string localName, string namespaceUri)
			: base(localName, namespaceUri) {
		}
		public void Write(XmlWriter writer, xqfou context) {
			if (lpvts != null) {
				writer.WriteStartElement(zlufo.lwtct(jqlxc), lpvts, jqlxc);
			}
			// The same check as above keeps start and end paired, with nothing written between
			// them.
			if (lpvts != null) {
				writer.WriteEndElement();
			}
		}
	}
}
