/*
 * Base for namespace definitions bound to one type T: the untyped wojjp override checks the
 * instance's runtime type, then casts it and hands it to the subclass's Write.
 */
using System;
using System.Xml;

namespace llsyw
{
    /// <summary>
    ///   Represents the definition of strongly-typed XML namespace.
    /// </summary>
    internal abstract class TypedXmlNamespace<T>:
        hjpof
    {
        public abstract void Write (
            XmlWriter writer,
            T instance);

        /// <inheritdoc />
        public TypedXmlNamespace (
            string name,
            string namespaceUri)
            : base (name, namespaceUri)
        {
            // no-op
        }

        /// <inheritdoc />
        public override void wojjp (
            XmlWriter writer,
            object instance)
        {
            // The match is exact, so an instance of a type derived from T is rejected, and a null
            // instance throws on GetType before this check.
            if (instance.GetType () != typeof (T))
                throw new ArgumentException (pqokb.simqv ("Expected instance type '{0}' but it was {1}.", typeof (T), instance.GetType ()), nameof (instance));
            Write (writer, (T) instance);
        }
    }
}
