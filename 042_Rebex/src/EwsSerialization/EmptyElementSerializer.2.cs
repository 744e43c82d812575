/*
 * Writes an empty XML element, reusing one cached serializer per id and namespace pair.
 */
namespace EwsSerialization
{
    using System.Xml.Serialization;
    internal class EmptyElementSerializer : ElementSerializerBase
    {

        public static EmptyElementSerializer GetInstance(string ns, string id)
        {
            // The cache key joins id and namespace with a slash, e.g. id "Item" with ns "urn:a"
            // gives "Item/urn:a".
            EmptyElementSerializer o = (EmptyElementSerializer)SerializerCache.Find<EmptyElementSerializer>(id + "/" + ns);
            if (o == null)
            {
                o = new EmptyElementSerializer(ns, id);
                SerializerCache.Add(o);
            }
            return o;
        }

        public EmptyElementSerializer(string ns, string id) :
                base(ns, id)
        {
        }

        public void Write(global::System.Xml.XmlWriter xmlWriter, SerializationContext ctx)
        {
            // A null ElementName writes nothing; both checks test the same value, so every start
            // element gets its end.
            if ((object)(this.ElementName) != null) {
                xmlWriter.WriteStartElement(XmlNamespaces.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
            }
            if ((object)(this.ElementName) != null) {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
