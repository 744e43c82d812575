/*
 * Caches element names by namespace and local name, and writes each as an empty XML element.
 */
namespace ockpw {
    using System.Xml;

    internal class CachedElementName : avmny {
        public static CachedElementName GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace and local name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            CachedElementName a = jtzuo.uvwhj<CachedElementName>(namespaceUri + @"/" + localName);
            if (a == null) {
                a = new CachedElementName(localName, namespaceUri);
                jtzuo.zkmye(a);
            }
            return a;
        }

        public CachedElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        public void Write(XmlWriter writer, znivz context) {
            // Start and end share one check, so the element is written empty, or not at all when
            // adyvh is null.
            if (adyvh != null) {
                writer.WriteStartElement(wtpmo.saqrw(glrhp), adyvh, glrhp);
            }
            if (adyvh != null) {
                writer.WriteEndElement();
            }
        }
    }
}
