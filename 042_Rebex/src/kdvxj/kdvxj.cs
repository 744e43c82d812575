/*
 * Element serializers that write objects to an XmlWriter. A typed base rejects instances of any
 * other runtime type before delegating to WriteInstance. A serializer for elements with no content
 * is shared per namespace and local name.
 */
namespace kdvxj {
    internal abstract class TypedElementSerializer<T> : gtmwp {
        public abstract void WriteInstance(System.Xml.XmlWriter writer, T instance);
        public TypedElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        public override void wdbxb(System.Xml.XmlWriter writer, object instance) {
            // The check is exact, so an instance of a subclass of T is rejected too.
            if (instance.GetType() != typeof(T)) {
                throw new System.ArgumentException(ftbzc.liawu("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)instance.GetType()), "instance");
            }

            WriteInstance(writer, (T)instance);
        }
    }
    internal class EmptyElementSerializer : gtmwp {
        public static EmptyElementSerializer GetOrCreate(string localName, string namespaceUri){
            // The lookup key joins namespace and local name, so "urn:a" and "b" give "urn:a/b".
            EmptyElementSerializer serializer = qxixe.pkjiu<EmptyElementSerializer>(namespaceUri + "/" + localName);
            if (serializer == null) {
                serializer = new EmptyElementSerializer(localName, namespaceUri);
                // Registering the new serializer lets later calls with the same pair return it
                // instead of creating another.
                qxixe.vsqbl(serializer);
            }

            return serializer;
        }

        public EmptyElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri){
        }

        public void Write(System.Xml.XmlWriter writer, qsihs context){
            // When wfsfa is null nothing is written; otherwise a start and end element are written
            // with nothing between them.
            if (wfsfa != null) {
                writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
            }
            if (wfsfa != null) {
                writer.WriteEndElement();
            }
        }
    }
}
