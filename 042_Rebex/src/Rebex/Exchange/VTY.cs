/*
 * Typed base for serializers: the object overload checks the runtime type, then hands the cast
 * instance to the typed abstract overload that subclasses implement.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;

    internal abstract class VTY<T> : UTY
    {
        public VTY(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public abstract void ZT(XmlWriter writer, T instance);

        public override void ZT(XmlWriter writer, object instance)
        {
            // The check needs an exact type match, so subclasses of T also fail.
            if (instance.GetType() != typeof(T))
            {
                throw new ArgumentException(string.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            this.ZT(writer, (T)instance);
        }
    }
}
