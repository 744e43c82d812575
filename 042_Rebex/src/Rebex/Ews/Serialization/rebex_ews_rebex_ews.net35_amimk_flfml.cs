using System;
using System.Xml;

namespace Rebex.Ews.Serialization {
    /// <summary>
    /// Specialized soap serializer.
    /// </summary>
    /// <typeparam name="T">Serialized object type.</typeparam>
    internal abstract class TypedSoapSerializer<T> : SoapSerializer {
        /// <summary>
        /// Initializes a new instance of the <see cref="TypedSoapSerializer{T}"/> class.
        /// </summary>
        /// <param name="tns">Xml namespace used for serialized items.</param>
        /// <param name="rootName">Name of XML element to use as the root element.</param>
        public TypedSoapSerializer(string tns, string rootName)
            : base(tns, rootName)
        {
        }

        /// <summary>
        /// Serializes the specified instance using the specified writer.
        /// </summary>
        /// <param name="writer">XmlWriter to use for serialization.</param>
        /// <param name="instance">Instance to serialize.</param>
        public override void Serialize(global::System.Xml.XmlWriter writer, object instance)
        {
            // The type must match T exactly, so an instance of a class derived from T is rejected
            // too. A null instance throws NullReferenceException at GetType() instead of the
            // ArgumentException below.
            if (instance.GetType() != typeof(T)) {
                throw new ArgumentException(StringHelper.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
            }
            // The exact-type check above guarantees this cast succeeds, so derived classes only
            // handle T.
            SerializeInstance(writer, (T)instance);
        }

        /// <summary>
        /// When overridden in derived class implements item-specific serialization.
        /// </summary>
        /// <param name="writer">XmlWriter to use for serialization.</param>
        /// <param name="instance">Instance to serialize.</param>
        public abstract void SerializeInstance(global::System.Xml.XmlWriter writer, T instance);
    }
}
