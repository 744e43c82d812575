using System.Xml;

namespace lznoe
{
    /// <summary>
    ///     Represents a serializer which writes expressions as XML. The exact expression instance type is given by the generic type parameter.
    /// </summary>
    /// <typeparam name="T">Represents the expression instance type which the serializer applies to.</typeparam>
    internal abstract class XmlExpressionSerializer<T> : obxte
    {
        /// <summary>
        ///     Writes an instance of the expression of type <typeparamref name="T" />.
        /// </summary>
        /// <param name="writer">Represents an XML writer that the expression will be serialized to.</param>
        /// <param name="instance">Represents the expression instance to serialize.</param>
        public abstract void Serialize(XmlWriter writer, T instance);

        /// <summary>
        ///     Creates a new serializer for expressions of type <typeparamref name="T" />.
        /// </summary>
        /// <param name="xmlNamespace">The XML namespace of the expression.</param>
        /// <param name="xmlName">The XML name of the expression.</param>
        public XmlExpressionSerializer(string xmlNamespace, string xmlName)
            : base(xmlNamespace, xmlName)
        {
        }

        /// <summary>
        /// This untyped entry point forwards only objects of type T to Serialize.
        /// </summary>
        public override void nfheb(XmlWriter writer, object instance)
        {
            // The match must be exact, so an instance of a type derived from T is rejected too. A
            // null instance throws NullReferenceException at GetType, not ArgumentException.
            if (instance.GetType() != typeof(T))
                throw new System.ArgumentException(doryi.uxmtz("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");

            // The exact type match above guarantees this cast succeeds.
            Serialize(writer, (T)instance);
        }
    }
}
