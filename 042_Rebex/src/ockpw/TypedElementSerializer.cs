/*
 * Base for serializers tied to one exact type T: xjhei checks the runtime type, then passes the
 * cast instance to the subclass's WriteValue.
 */
using System;
using System.Xml;

namespace ockpw
{
    internal abstract class TypedElementSerializer<T> : avmny
    {
        public abstract void WriteValue(System.Xml.XmlWriter writer, T value);

        public TypedElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public override void xjhei(System.Xml.XmlWriter writer, object instance)
        {
            Type type = instance.GetType();
            
            // Exact match only, so an instance of a type derived from T is rejected; a null
            // instance already throws at GetType.
            if (type != typeof(T))
                throw new System.ArgumentException(eoxuy
                    .jnqyp("Expected instance type '{0}' but it was {1}.", typeof(T), type), "instance");

            WriteValue(writer, (T)instance);
        }
    }
}
