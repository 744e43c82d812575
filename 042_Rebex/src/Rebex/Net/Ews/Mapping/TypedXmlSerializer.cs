/*
 * Adapts the untyped Write of XmlSerializerBase to a strongly typed WriteInstance that subclasses
 * implement for T.
 */
namespace Rebex.Net.Ews.Mapping
{
    using System;
    using System.Xml;
    abstract class TypedXmlSerializer<T> : XmlSerializerBase
    {
        public abstract void WriteInstance(XmlWriter writer, T instance);
        public TypedXmlSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }
        public override void Write(XmlWriter writer, object instance)
        {
            // The check demands the exact type, so an instance of a class derived from T is also
            // rejected with ArgumentException.
            if(instance.GetType() != typeof(T))
            {
                throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            this.WriteInstance(writer, (T) instance);
        }
    }
}
