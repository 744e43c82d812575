/*
 * Adapts the untyped Write override to a strongly typed WriteTyped, checking the instance's
 * runtime type before casting so that subclasses only ever receive T0 values.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization {
    abstract class TypedXmlSerializer<T0> : XmlSerializerBase {
        public abstract void WriteTyped(XmlWriter writer, T0 instance);
        public TypedXmlSerializer(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public override void Write(XmlWriter writer, object instance) {
            // The match is exact, so an instance of a type derived from T0 is rejected rather than
            // cast.
            if (instance.GetType() != typeof(T0)) {
                throw new ArgumentException(StringHelper.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
            }
            WriteTyped(writer, (T0)instance);
        }
    }
}
