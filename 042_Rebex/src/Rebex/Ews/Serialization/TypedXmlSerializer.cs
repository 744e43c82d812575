/*
 * Base for serializers of one exact type T0 that checks the untyped object's runtime type before
 * handing it to the typed SerializeInstance.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization;

internal abstract class TypedXmlSerializer<T0> : XmlSerializerBase {
    public override void Serialize(XmlWriter p0, object p1) {
        // The comparison is exact, so an instance of a subclass of T0 is rejected as well.
        if (p1.GetType() != typeof(T0)) {
            throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), p1.GetType()), "instance");
        }
        SerializeInstance(p0, (T0)p1);
    }

    public abstract void SerializeInstance(XmlWriter xmlWriter, T0 instance);

    public TypedXmlSerializer(string xmlName, string xmlNamespace) : base(xmlName, xmlNamespace) {
    }
}
