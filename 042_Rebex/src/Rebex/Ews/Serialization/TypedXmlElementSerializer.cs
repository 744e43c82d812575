/*
 * Narrows the untyped Write inherited from XmlElementSerializer to one type T, checking the
 * runtime type before handing the cast instance to the subclass's WriteInstance.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization
{
    internal abstract class TypedXmlElementSerializer<T> : XmlElementSerializer
    {
        public TypedXmlElementSerializer(string localName, string xmlNamespaceUri)
            : base(localName, xmlNamespaceUri)
        {
        }

        public override void Write(XmlWriter writer, object instance)
        {
            // The check demands an exact type match, so an instance of a class derived from T is
            // rejected too.
            if (instance.GetType() != typeof (T))
            {
                throw new ArgumentException(StringHelper.Format("Expected instance type '{0}' but it was {1}.", typeof (T), instance.GetType()), "instance"
                    );
            }

            WriteInstance(writer, (T) instance);
        }

        /// <summary>
        /// Subclasses implement this to write the element for a T.
        /// </summary>
        public abstract void WriteInstance(XmlWriter writer, T instance);
    }
}
