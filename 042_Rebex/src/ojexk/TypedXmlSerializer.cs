/*
 * Bridges the untyped ejeuo serializer to a typed one: dguil checks the instance's runtime type,
 * then casts and passes it to the subclass's SerializeValue.
 */
using System;
using System.Xml;

namespace ojexk
{
    internal abstract class TypedXmlSerializer<T> : ejeuo
    {
        public abstract void SerializeValue(XmlWriter writer, T value);

        public TypedXmlSerializer(string p0, string p1) : base(p0, p1)
        {
        }

        public override void dguil(XmlWriter writer, object instance)
        {
            // The check needs an exact type match, so an instance of a class derived from T is
            // rejected too.
            if (instance.GetType() != typeof(T))
            {
                throw new ArgumentException(yvwoe.brvyf("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)instance.GetType()), "instance");
            }
            SerializeValue(writer, (T)instance);
        }
    }
}
