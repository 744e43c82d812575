using System;
using System.ComponentModel;
using System.Xml;

namespace Rebex.Ews.Serialization
{
    /// <summary>
    /// Base class of all members that could not be represented by standard CLR properties.
    /// </summary>
    /// <typeparam name="T0">The type of CLR object that the member belongs to.</typeparam>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal abstract class XmlCustomMember<T0> : XmlMember
    {
        /// <summary>
        /// Serializes given instance of <typeparamref name="T0"/> to the XML representation.
        /// </summary>
        /// <param name="writer">Target <see cref="XmlWriter"/>.</param>
        /// <param name="instance">Instance to serialize.</param>
        public abstract void Serialize(XmlWriter writer, T0 instance);

        /// <summary>
        /// Initializes a new instance of <see cref="XmlCustomMember&lt;T0&gt;"/>.
        /// </summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML Namespace</param>
        public XmlCustomMember(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        /// <inheritdoc/>
        public override void SerializeObject(XmlWriter writer, object instance)
        {
            // The match is exact, so an instance of a type derived from T0 is rejected too. A null
            // instance throws NullReferenceException from GetType, not ArgumentException.
            if (instance.GetType() != typeof(T0))
            {
                throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()),
                    nameof(instance));
            }

            // The cast cannot fail here, because the runtime type is exactly T0.
            Serialize(writer, (T0)instance);
        }
    }
}
