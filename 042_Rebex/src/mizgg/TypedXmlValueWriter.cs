/*
 * Adapts an untyped write call into the typed abstract WriteValue, checking the instance's runtime
 * type before casting it to T.
 */
using System;
using System.Xml;

namespace mizgg
{
    internal abstract class TypedXmlValueWriter<T> : xrmtg
    {
        public abstract void WriteValue(XmlWriter writer, T value);

        public TypedXmlValueWriter(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public override void fcpag(XmlWriter writer, object instance)
        {
            // Exact type equality, so instances of a class derived from T are also rejected; a
            // null instance throws NullReferenceException on GetType before reaching this check.
            if (instance.GetType() != typeof(T))
            {
                throw new ArgumentException(royvd.fydov("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            WriteValue(writer, (T)instance);
        }
    }
}
