/*
 * Looks up a descriptor by namespace and local name through bydoy, creating and handing a new one
 * to bydoy.algre when none is found, and writes the described element with no content.
 */
using System.Security.Cryptography;
using System.Xml;

namespace jalviza {
    internal class EmptyElementDescriptor : xisvx {
        public static EmptyElementDescriptor GetOrCreate(string localName, string namespaceUri) {
            // Key joins namespace and name with a slash, e.g. "urn:a" and "b" give "urn:a/b".
            EmptyElementDescriptor descriptor = bydoy.mjwmy<EmptyElementDescriptor>(namespaceUri + "/" + localName);
            if (descriptor == null) {
                descriptor = new EmptyElementDescriptor(localName, namespaceUri);
                bydoy.algre(descriptor);
            }
            return descriptor;
        }

        public EmptyElementDescriptor(string localName, string namespaceUri)
            : base(localName, namespaceUri) {
        }

        /// <summary>
        /// Writes nothing when honhq is null; otherwise emits a start and end tag with nothing
        /// between them.
        /// </summary>
        public void Write(XmlWriter writer, bfwep context) {
            if (honhq != null) {
                writer.WriteStartElement(ydsyt.xcizu(xraqi), honhq, xraqi);
            }
            if (honhq != null) {
                writer.WriteEndElement();
            }
        }
    }
}
