/*
 * Gives XML serialization a type check: the untyped Serialize accepts only instances whose runtime
 * type is exactly T, then passes them to the subclass's SerializeTyped.
 */
using System;

namespace Rebex.Ews.Serialization
{
    internal abstract class TypedXmlSerializer<T> : XmlSerializerBase
    {
        public TypedXmlSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }

        public override void Serialize(System.Xml.XmlWriter writer, object instance)
        {
            // Exact type equality, so instances of types derived from T are rejected too.
            if (instance.GetType() != typeof(T))
            {
                throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }

            SerializeTyped(writer, (T)instance);
        }

        public abstract void SerializeTyped(System.Xml.XmlWriter writer, T instance);
    }
}
