using System;
using System.Xml;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// Writes instances of a single known type as XML, rejecting instances of any other type.
    /// </summary>
    internal abstract class ElementSerializer<T> : ElementSerializer
    {
        public abstract void WriteInstance(XmlWriter writer, T instance);

        public ElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public override void Write(XmlWriter writer, object instance)
        {
            // Exact type match: a subclass of T is rejected too, and a null instance throws
            // NullReferenceException here rather than ArgumentException.
            if (instance.GetType() != typeof(T))
            {
                throw new ArgumentException(StringHelper.Format("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)instance.GetType()), "instance");
            }

            // This cast cannot fail once the check above passes.
            this.WriteInstance(writer, (T)instance);
        }
    }
}
