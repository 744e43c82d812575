/*
 * Routes the base serializer's untyped Write call to a typed WriteTyped that subclasses implement,
 * after checking the instance's runtime type.
 */
namespace EwsXml {
    internal abstract class TypedXmlSerializer<T> : XmlSerializerBase {
        public abstract void WriteTyped(System.Xml.XmlWriter writer, T instance);
        public TypedXmlSerializer(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public override void Write(System.Xml.XmlWriter writer, object instance) {
            // The match must be exact, so an instance of a subclass of T is rejected too.
            if (instance.GetType() != typeof(T)) {
                throw new System.ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)instance.GetType()), "instance");
            }
            WriteTyped(writer, (T)instance);
        }
    }
}
