/*
 * Writes two kinds of Exchange Web Services XML elements: a paging element that may carry a
 * MaxEntriesReturned child, and an element with no content. Each serializer is fetched from the
 * lidmc registry by namespace and local name, or created and registered on a miss.
 */
using System.Xml;
namespace rfovq {
    internal class PagingElementSerializer : pvdnq {
        public static PagingElementSerializer GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace and local name with a slash, so "ns" and "Paging" give
            // "ns/Paging".
            PagingElementSerializer serializer = lidmc.dtzlp<PagingElementSerializer>(namespaceUri + "/" + localName);
            if (serializer == null)
            {
                serializer = new PagingElementSerializer(localName, namespaceUri);
                lidmc.llgfy(serializer);
            }
            return serializer;
        }
        public PagingElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void Write(System.Xml.XmlWriter writer, eqrvn value) {
            // When iuswq is null, no wrapper is written and the child goes straight into the
            // writer's current element, so the start and end checks must stay matched.
            if (iuswq != null)
                writer.WriteStartElement(nfwtf.nhdwt(vtnpw), iuswq, vtnpw);
            // The child is written only when uafxs is set.
            if (value.uafxs)
                xtcit.phptj(writer, value.iaass, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", pbmkp.njqpj);
            if (iuswq != null)
                writer.WriteEndElement();
        }
    }
}
namespace rfovq {
    internal class EmptyElementSerializer : pvdnq {
        public static EmptyElementSerializer GetOrCreate(string localName, string namespaceUri) {
            EmptyElementSerializer serializer = lidmc.dtzlp<EmptyElementSerializer>(namespaceUri + "/" + localName);
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(localName, namespaceUri);
                lidmc.llgfy(serializer);
            }
            return serializer;
        }
        public EmptyElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void Write(System.Xml.XmlWriter writer, xpkgu value) {
            // Writes an empty element, or nothing when iuswq is null.
            if (iuswq != null)
                writer.WriteStartElement(nfwtf.nhdwt(vtnpw), iuswq, vtnpw);
            if (iuswq != null)
                writer.WriteEndElement();
        }
    }
}
