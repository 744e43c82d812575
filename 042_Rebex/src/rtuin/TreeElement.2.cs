using System;
using System.Xml;

namespace rtuin
{
    /// <summary>
    /// Strongly typed tree element.
    /// </summary>
    /// <typeparam name="T">The type of the instance.</typeparam>
    internal abstract class TreeElement<T> : TreeElement
    {
        /// <summary>
        /// Writes the element into a given XmlWriter.
        /// </summary>
        /// <param name="writer">The destination where the element should be written.</param>
        /// <param name="instance">The instance of the element to be written.</param>
        public abstract void WriteElement(System.Xml.XmlWriter writer, T instance);


        /// <summary>
        /// Creates a new TreeElement instance.
        /// </summary>
        /// <param name="elementName">The name of the element.</param>
        /// <param name="xmlNamespace">The namespace of the element.</param>
        public TreeElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }


        /// <summary>
        /// Writes the element into a given XmlWriter.
        /// </summary>
        /// <param name="writer">The destination where the element should be written.</param>
        /// <param name="instance">The instance of the element to be written.</param>
        public override void Write(System.Xml.XmlWriter writer, object instance)
        {
            // This is an exact type check, so an instance of a type derived from T is rejected
            // even though the cast would work. A null instance fails at GetType before any check,
            // so callers must pass a non-null instance.
            if(instance.GetType() != typeof(T))
            {
                // Nothing is written to the writer when the type does not match. The message
                // includes the expected type and the actual type.
                throw new ArgumentException(hhbsn.teyxi("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }

            // This cast always succeeds because the exact type was checked above. Subclasses
            // implement the typed WriteElement.
            WriteElement(writer, (T)instance);
        }
    }
}
