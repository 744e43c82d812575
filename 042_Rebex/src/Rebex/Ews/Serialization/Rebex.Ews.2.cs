/*
 * Serializes XML elements through two ElementSerializer subclasses. The generic base checks an
 * object's runtime type before passing it to a strongly typed SerializeValue. The other serializer
 * writes an element with no content. Instances of it are looked up in SerializerCache by namespace
 * and name, and are created and added when absent.
 */
namespace Rebex.Ews.Serialization {

    internal abstract class TypedElementSerializer<T> : ElementSerializer {
    
        public TypedElementSerializer(
            string name,
            string ns)
            :
            base(
                name,
                ns) {
        }

        public abstract void SerializeValue (
            System.Xml.XmlWriter writer,
            T instance);

        public override void Serialize (
            System.Xml.XmlWriter writer,
            object instance) {
            // The comparison is exact, so an instance of a type derived from T is rejected, as
            // well as an unrelated one.
            if (instance.GetType() != typeof(T)) {
                throw new System.ArgumentException(
                    StringUtil.Format(
                        "Expected instance type '{0}' but it was {1}.",
                        typeof(T),
                        instance.GetType()
                        ),
                    "instance");
            }

            // After the type check this cast cannot fail, so subclasses only implement
            // SerializeValue.
            this.SerializeValue(
                writer,
                (T)instance);
        }
    }

    internal class EmptyElementSerializer : ElementSerializer {
    
        public static EmptyElementSerializer GetInstance (
            string name,
            string ns) {
            string key;
            EmptyElementSerializer instance;
            // Example: ns "urn:x" and name "Item" give the key "urn:x/Item".
            key = (ns + ("/" + name));
            instance = SerializerCache.Get<EmptyElementSerializer>(key);
            if ((instance == null)) {
                instance = new EmptyElementSerializer(name, ns);
                SerializerCache.Add(instance);
            }

            return instance;
        }

        public EmptyElementSerializer (
            string name,
            string ns)
            :
            base(
                name,
                ns) {
        }

        public void Write (
            System.Xml.XmlWriter writer,
            EmptyValue value) {
            // Start and end are written back to back, so the writer emits an empty element. When
            // ElementName is null nothing is written at all.
            if ((this.ElementName != null)) {
                writer.WriteStartElement(
                    XmlNamespaces.GetPrefix(
                        this.Namespace),
                    this.ElementName,
                    this.Namespace);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
