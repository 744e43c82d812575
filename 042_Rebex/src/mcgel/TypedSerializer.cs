using System;
using System.Xml;

namespace mcgel {
    /// <summary>
    /// Base class for serializers that write a <typeparamref name="T0"/> instance to an <see cref="XmlWriter"/>.
    /// <para>
    /// The derived classes must implement method <see cref="SerializeInstance(XmlWriter, T0)"/>.
    /// </para>
    /// </summary>
    /// <typeparam name="T0">Type which the derived class knows how to serialize.</typeparam>
    internal abstract class TypedSerializer<T0> : Serializer {

        /// <summary>
        /// Construct an instance of <see cref="TypedSerializer{T0}"/>,
        /// passing the specified values to the base class <see cref="Serializer"/>.
        /// </summary>
        /// <param name="pszSerializerName">Name of the serializer.</param>
        /// <param name="pszInstanceTypeName">Name of the serialized instance type.</param>
        public TypedSerializer(string pszSerializerName, string pszInstanceTypeName)
            : base(pszSerializerName, pszInstanceTypeName)
        {
        }

        /// <summary>
        /// Serialize a <typeparamref name="T0"/> instance to the given <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="pWriter">Write the serialized instance here.</param>
        /// <param name="pInstance">Serialize this instance.</param>
        public abstract void SerializeInstance(
            XmlWriter pWriter,
            T0 pInstance);

        /// <summary>
        /// Serialize the given instance by casting it to type <typeparamref name="T0"/> and calling
        /// <see cref="SerializeInstance(XmlWriter, T0)"/>.
        /// </summary>
        public override void SerializeInstance(XmlWriter pWriter, object pInstance) {
            // The check is exact, so an instance of a type derived from T0 is rejected. If T0 is
            // an interface or an abstract class, every call throws. A null instance throws
            // NullReferenceException here, before any type check.
            if (pInstance.GetType() != typeof(T0)) {
                throw new ArgumentException(
                    TextUtils.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), pInstance.GetType()),
                    "instance");
            }

            // The exact-type check means this cast cannot fail. The T0 argument selects the
            // abstract typed overload, not this one.
            SerializeInstance(pWriter, (T0)pInstance);
        }
    }
}
