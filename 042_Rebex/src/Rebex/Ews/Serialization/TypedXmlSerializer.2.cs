/*
 * Base for serializers bound to one type: the untyped Serialize checks the object's runtime type
 * and then passes it to the typed SerializeInstance.
 */
namespace Rebex.Ews.Serialization {
    using System;
    using System.Xml;
    internal abstract class TypedXmlSerializer<T0> : XmlSerializerBase {
        public abstract void SerializeInstance(XmlWriter writer, T0 instance);
        public TypedXmlSerializer(string p0, string p1) : base(p0, p1) {
        }
        public override void Serialize(XmlWriter writer, object instance) {
            // The match is exact, so an instance of a subclass of T0 is rejected with
            // ArgumentException; a null instance fails earlier, on GetType.
            if (instance.GetType() != typeof(T0)) {
                throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
            }
            SerializeInstance(writer, (T0)instance);
        }
    }
}
