/*
 * Adapts the untyped Write entry point to a typed WriteObject that subclasses implement for T0.
 */
namespace Rebex.Ews.Serialization {
    internal abstract class XmlObjectWriter<T0> : XmlObjectWriter {
        public abstract void WriteObject(System.Xml.XmlWriter writer, T0 instance);
        public XmlObjectWriter(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        }
        public override void Write(System.Xml.XmlWriter writer, object instance) {
            // The check is an exact type match, so an instance of a subclass of T0 is rejected
            // too. A null instance fails here with a NullReferenceException.
            if (instance.GetType() != typeof(T0)) {
                throw new System.ArgumentException(StringHelper.Format("Expected instance type '{0}' but it was {1}.", (object)typeof(T0), (object)instance.GetType()), "instance");
            }
            WriteObject(writer, (T0)instance);
        }
    }
}
