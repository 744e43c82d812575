/*
 * Bridges the untyped Write of XmlSerializerBase to a typed WriteInstance, which subclasses
 * implement for T.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Xml
{
    internal abstract class TypedXmlSerializer<T> : XmlSerializerBase
    {
        public abstract void WriteInstance(XmlWriter writer, T instance);

        public TypedXmlSerializer(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public override void Write(XmlWriter writer, object instance)
        {
            // The check requires the exact type, so an instance of a class derived from T is
            // rejected too.
            if (instance.GetType() != typeof(T)) {
                throw new System.ArgumentException(StringUtil.Format("Expected instance type \'{0}\' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            WriteInstance(writer, (T)instance);
        }
    }
}
