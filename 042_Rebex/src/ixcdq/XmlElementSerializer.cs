namespace ixcdq
{
    using System;
    using System.Xml;

    /// <summary>
    /// Abstract XML element serializer. Performs serialization of all <see cref="T:ixcdq.tfike" /> element members.
    /// </summary>
    /// <typeparam name="T">.NET type of the serialized instance.</typeparam>
    /// <remarks>
    /// <para>When overriding, perform serialization of object members with specific XML serializers, <b>but do not worry about the object element start/end tags, and do not write metadata (i.e. namespace declarations or any other attributes)</b>.</para>
    /// </remarks>
    internal abstract class XmlElementSerializer<T> : tfike
    {
        /// <inheritdoc />
        public override void ntqru(XmlWriter xmlWriter, object instance)
        {
            // The comparison is exact, so an instance of a type derived from T is rejected just
            // like an unrelated type. A null instance fails on GetType with NullReferenceException
            // rather than reaching the ArgumentException.
            if (instance.GetType() != typeof(T))
            {
                throw new ArgumentException(njygz.xibgx("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), nameof(instance));
            }
            // After the exact type check this cast cannot fail, so subclasses receive a correctly
            // typed instance.
            SerializeMembers(xmlWriter, (T)instance);
        }

        /// <inheritdoc />
        public XmlElementSerializer(string name, string defaultNamespace) : base(name, defaultNamespace)
        {
        }

        /// <summary>
        /// Serializes given <paramref name="instance" />.
        /// </summary>
        /// <param name="xmlWriter">Writer the members are written to.</param>
        /// <param name="instance">Instance whose members are serialized.</param>
        /// <remarks>
        /// <para>Perform serialization of all object element members using XML serializers.</para>
        /// </remarks>
        public abstract void SerializeMembers(XmlWriter xmlWriter, T instance);
    }
}
