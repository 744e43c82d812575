/*
 * Generic base for XML element writers: the untyped write entry point checks the object's runtime
 * type, then casts it and hands it to the typed writer that subclasses implement.
 */
using System;

namespace normerel
{
    internal abstract class TypedElementSerializer<T> : jefez
    {
        public TypedElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public override void ghsel(System.Xml.XmlWriter writer, object instance)
        {
            // The match must be exact, so an instance of a type derived from T is rejected too.
            if (instance.GetType() != typeof(T))
            {
                throw new ArgumentException(pwsxx.aqxbg("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            this.WriteTyped(writer, (T)instance);
        }

        public abstract void WriteTyped(System.Xml.XmlWriter writer, T instance);
    }
}
