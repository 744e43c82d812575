/*
 * Writes an element with no attributes or content, just a start and end tag, and looks up existing
 * serializers through gqesh before building new ones.
 */
using fvsqv;
using System.Xml;
using Rebex;
using Rebex.Mail;
using Rebex.Net;
namespace fvsqv {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Serialization;
    internal class EmptyElementSerializer : rmesq
    {
        public static EmptyElementSerializer GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, e.g. "urn:a" and "item" give
            // "urn:a/item"; on null a new serializer is built and handed to gqesh.ruimz.
            EmptyElementSerializer serializer = gqesh.krvcw<EmptyElementSerializer>(namespaceUri + "/" + name);
            if (serializer == null) {
                serializer = new EmptyElementSerializer(name, namespaceUri);
                gqesh.ruimz(serializer);
            }
            return serializer;
        }
        public EmptyElementSerializer(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }
        public void WriteElement(XmlWriter writer, uumjk context)
        {
            // Both tags share the quclf check, so a null quclf writes nothing rather than an
            // unbalanced tag.
            if (quclf != null) {
                writer.WriteStartElement(ubpoj.jakud(nqeqc), quclf, nqeqc);
            }
            if (quclf != null) {
                writer.WriteEndElement();
            }
        }
    }
}
