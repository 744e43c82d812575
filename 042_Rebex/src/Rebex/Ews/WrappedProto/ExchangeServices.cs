/*
 * Serializes two XML request fragments: a paging element with an optional maximum-entries count,
 * and an element with no content. Each serializer is obtained through GetOrCreate, which looks up
 * a cached instance by the string owa + "/" + id and otherwise constructs and registers a new one.
 * Write emits the wrapping start and end tags only when ElementName is non-null; otherwise only
 * the content is written, inside whatever element the caller has open.
 */
using System.Xml;
namespace Rebex.Ews.WrappedProto
{
    internal class PagingElementSerializer : ElementSerializer
    {
        public static PagingElementSerializer GetOrCreate(string id, string owa)
        {
            PagingElementSerializer serializer;
            serializer = SerializerCache.Find<PagingElementSerializer>(owa + "/" + id);
            if (serializer == null)
            {
                serializer = new PagingElementSerializer(id, owa);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public PagingElementSerializer(string id, string owa) : base(id, owa)
        {
        }

        public void Write(System.Xml.XmlWriter __writer, PagingProto __proto)
        {
            if ((ElementName != null))
            {
                __writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }

            // The child element is written only when HasMaxEntriesReturned is set, so an unset
            // count adds nothing to the output.
            if (__proto.HasMaxEntriesReturned)
            {
                XmlValueWriter.WriteElement(__writer, __proto.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Integer);
            }

            // Guarded by the same check as the start tag so the tags stay balanced.
            if ((ElementName != null))
            {
                __writer.WriteEndElement();
            }
        }

    }

    internal class EmptyElementSerializer : ElementSerializer
    {
        public static EmptyElementSerializer GetOrCreate(string id, string owa)
        {
            EmptyElementSerializer serializer;
            serializer = SerializerCache.Find<EmptyElementSerializer>(owa + "/" + id);
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(id, owa);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public EmptyElementSerializer(string id, string owa) : base(id, owa)
        {
        }

        public void Write(System.Xml.XmlWriter __writer, EmptyElementProto __proto)
        {
            if ((ElementName != null))
            {
                __writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }

            // With a null ElementName this Write outputs nothing at all.
            if ((ElementName != null))
            {
                __writer.WriteEndElement();
            }
        }

    }
}
