/*
 * Narrows an untyped XML-writing call to one exact type T0, checking the runtime type before
 * handing off to a typed abstract method.
 */
using System;
using System.Xml;

namespace jcgbt
{
    internal abstract class oslhj<T0> : seqty
    {
        public oslhj(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public override void njxbx(XmlWriter writer, object instance)
        {
            // The match is exact, so instances of types derived from T0 are rejected.
            if (instance.GetType() != typeof(T0))
            {
                throw new ArgumentException(amzys.hdrbu("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
            }
            zcdet(writer, (T0)instance);
        }

        /// <summary>
        /// Receives an instance already checked to be exactly T0.
        /// </summary>
        public abstract void zcdet(XmlWriter writer, T0 instance);
    }
}
