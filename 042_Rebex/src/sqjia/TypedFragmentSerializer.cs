namespace sqjia {
    using System;
    using System.Xml;

    /// <summary>
    /// Base class for serializers that are able to serialize only instances of the particular type (T0).
    /// </summary>
    /// <typeparam name="T0">Type of the object to serialize.</typeparam>
    internal abstract class TypedFragmentSerializer<T0> : behys {

        /// <summary>
        /// Serializes an instance of T0 class to a stream.
        /// </summary>
        /// <param name="xmlWriter">An instance of System.Xml.XmlWriter to write to.</param>
        /// <param name="instance">An instance of T:T0 class to write.</param>
        public abstract void SerializeTyped(XmlWriter xmlWriter, T0 instance);

        public TypedFragmentSerializer(string name, string namemForExceptions) : base ( name,  namemForExceptions) {
        }

        public override void zjdaw(XmlWriter xmlWriter, object instance) {
            // Requires the exact type, so instances of classes derived from T0 are rejected too. A
            // null instance throws NullReferenceException here rather than ArgumentException.
            if (instance.GetType() != typeof(T0)) {
                throw new ArgumentException(ydatt.dcuuh("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
            }

            // The exact-type check above ensures this cast cannot fail.
            this.SerializeTyped(xmlWriter, (T0)instance);
        }
    }
}
