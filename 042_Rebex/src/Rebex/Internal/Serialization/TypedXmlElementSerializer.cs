/*
 * Narrows the untyped element-content writer to one exact type T, rejecting other instances before
 * passing the value on to a typed writer.
 */
#region Imports

using System;
using System.Xml;

#endregion

namespace Rebex.Internal.Serialization
{
    internal abstract class TypedXmlElementSerializer<T> : XmlElementSerializer
    {
        public TypedXmlElementSerializer(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {

        }

        /// <summary>
        /// Writes the instance as the content of this element.
        /// </summary>
        public override void WriteContent(XmlWriter writer, object instance)
        {
            // The check demands exactly T, so subclasses of T are rejected too, and a null
            // instance throws NullReferenceException here.
            if (instance.GetType() != typeof(T))
                throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");

            WriteValue(writer, (T)instance);
        }

        /// <summary>
        /// Subclasses supply the actual writing here, receiving a value already checked to be T.
        /// </summary>
        public abstract void WriteValue(XmlWriter writer, T value);
    }
}
