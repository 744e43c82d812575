/*
 * Base serializers that write XML elements through an XmlWriter. The typed base checks the
 * instance's exact runtime type before passing it to the typed Serialize, and the empty-element
 * serializer is shared per name, being looked up and registered on first use.
 */
namespace iivul
{
    internal abstract class TypedElementSerializer<T> : epolu
    {
        public abstract void Serialize(System.Xml.XmlWriter writer, T instance);

        public TypedElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public override void fzsbv(System.Xml.XmlWriter writer, object instance)
        {
            // The types must match exactly, so an instance of a subclass of T is rejected.
            if ((object)instance.GetType() != (object)typeof(T))
            {
                throw new System.ArgumentException(nbeek.wrthv("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            Serialize(writer, (T)instance);
        }
    }

    internal class EmptyElementSerializer : epolu
    {
        public static EmptyElementSerializer GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name, so "urn:x" and "a" give "urn:x/a".
            EmptyElementSerializer serializer = nsyjw.uawbk<EmptyElementSerializer>(namespaceUri + "/" + localName);
            // On a miss a new serializer is created and registered, so later calls with the same
            // names can find it.
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(localName, namespaceUri);
                nsyjw.kqdce(serializer);
            }
            return serializer;
        }

        public EmptyElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteElement(System.Xml.XmlWriter writer, ejznf value)
        {
            if (lpcue != null)
            {
                writer.WriteStartElement(jyfoi.otyht(cslbf), lpcue, cslbf);
            }
            // Nothing is written between start and end, so the element has no content.
            if (lpcue != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
