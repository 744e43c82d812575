using System;
using System.Xml;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Generic base class for XML-based serializers.
	/// </summary>
	internal abstract class TypedXmlSerializer<T> : XmlSerializerBase
	{
		/// <summary>
		/// Creates serializer instance.
		/// </summary>
		public TypedXmlSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
		}

		/// <summary>
		/// @inheritdoc
		/// </summary>
		public override void Serialize(XmlWriter writer, object instance)
		{
			// Exact type match, so an instance of a class derived from T is rejected along with
			// unrelated types.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(StringHelper.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}

			// The cast cannot fail here because the runtime type is exactly T.
			SerializeInstance(writer, (T)instance);
		}

		/// <inheritdoc cref="Serialize(XmlWriter, object)"/>
		public abstract void SerializeInstance(XmlWriter writer, T instance);
	}
}
