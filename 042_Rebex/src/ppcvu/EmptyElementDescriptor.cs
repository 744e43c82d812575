/*
 * Caches one descriptor per namespace and element name through qrvpg, and writes that element as
 * an empty start and end pair with no content.
 */
using System.Xml;

namespace ppcvu {
    class EmptyElementDescriptor : kpegs {
        public static EmptyElementDescriptor GetOrCreate(string elementName, string xmlNamespace) {
            // The lookup key joins namespace and name with a slash, so namespace "urn:a" and name
            // "b" give "urn:a/b".
            var descriptor = qrvpg.copfp<EmptyElementDescriptor>(xmlNamespace + "/" + elementName);
            if (descriptor == null) {
                descriptor = new EmptyElementDescriptor(elementName, xmlNamespace);
                qrvpg.klauf(descriptor);
            }
            return descriptor;
        }
        public EmptyElementDescriptor(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public void Write(XmlWriter writer, barln context) {
            // The body runs at most once, and not at all when sieov is null.
            for (string name = sieov; name != null; name = null) {
                writer.WriteStartElement(yevcn.inhbx(ihibc), sieov, ihibc);
                if (sieov != null) {
                    writer.WriteEndElement();
                }
            }
        }
    }
}
