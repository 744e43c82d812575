using System;
using System.Xml;

namespace Ews.Serialization
{
	/// <summary>
	/// Provides a typed serializer for the specific <typeparamref name="T" /> type.
	/// </summary>
	internal abstract class TypedXmlSerializer<T> : XmlInstanceSerializer
	{
		/// <summary>
		/// Serializes typed instance to a specified <see cref="T:System.Xml.XmlWriter" />.
		/// </summary>
		/// <param name="writer">Writer that is used to serialize the instance.</param>
		/// <param name="instance">Instance to be serialized.</param>
		public abstract void SerializeTyped(XmlWriter writer, T instance);

		public TypedXmlSerializer(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		/// <summary>
		/// Serializes untyped instance to a specified <see cref="T:System.Xml.XmlWriter" />.
		/// </summary>
		/// <param name="writer">Writer that is used to serialize the instance.</param>
		/// <param name="instance">Instance to be serialized.</param>
		/// <exception cref="T:System.ArgumentException">When <paramref name="instance" /> is not of expected <typeparamref name="T" /> type.</exception>
		public override void Serialize(XmlWriter writer, object instance)
		{
			// A null instance throws NullReferenceException here, not the documented
			// ArgumentException.
			Type type = instance.GetType();
			// Exact type match, not an "is T" test, so an instance of a type derived from T is
			// rejected as well.
			if (type != typeof(T))
			{
				throw new ArgumentException(string.Format("Expected instance type '{0}' but it was {1}.", typeof(T), type), "instance");
			}
			// This cast cannot fail, since the runtime type equals T.
			SerializeTyped(writer, (T)instance);
		}
	}
}
