/*
 * Supplies namespace definitions looked up by a key joined from URI and name; when the lookup
 * returns null a new definition is built and passed to vfmpa.dguth, and WriteElement emits its
 * element.
 */
using System.Xml;

namespace llsyw
{
    internal class CachedXmlNamespace:
        hjpof
    {
        public static CachedXmlNamespace Get (
            string name,
            string namespaceUri)
        {
            // Caching.
            var definition = vfmpa.lbpcw <CachedXmlNamespace> (namespaceUri + "/" + name);
            // For namespaceUri "urn:a" and name "b" the key is "urn:a/b".
            if (definition == null)
            {
                definition = new CachedXmlNamespace (name, namespaceUri);
                vfmpa.dguth (definition);
            }
            return definition;
        }

        /// <inheritdoc />
        public CachedXmlNamespace (
            string name,
            string namespaceUri)
            : base (name, namespaceUri)
        {
            // no-op
        }

        /// <summary>
        /// Writes one empty element with local name dtbui in namespace jlafs, prefixed via
        /// zyzef.npqgo; nothing is written when dtbui is null.
        /// </summary>
        public void WriteElement (XmlWriter writer, jxoyh instance)
        {
            if (dtbui != null)
            {
                // Parent element
                writer.WriteStartElement (zyzef.npqgo (jlafs), dtbui, jlafs);
            }

            // Same null check as above, so every start element gets its end.
            if (dtbui != null)
            {
                writer.WriteEndElement ();
            }
        }
    }
}
