/*
 * Adapts an untyped XML write call to a typed one: vaemb checks the object's runtime type, then
 * passes it cast to T0 to the subclass's hrpzv.
 */
using System;
using System.Xml;

namespace ryebm
{
    internal abstract class ukjos<T0> : zhnmx
    {
        public ukjos(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public abstract void hrpzv(XmlWriter writer, T0 value);

        public override void vaemb(XmlWriter writer, object instance)
        {
            // The type must equal T0 exactly, so instances of derived types are rejected too.
            if (instance.GetType() != typeof(T0))
            {
                throw new ArgumentException(zgmzy.cvjxi("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");

            }

            hrpzv(writer, (T0)instance);

        }
    }
}
