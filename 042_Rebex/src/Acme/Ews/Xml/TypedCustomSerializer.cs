using Acme.Common.Text;
using Acme.Ews.Serialization;
using System;
using System.Xml;

namespace Acme.Ews.Xml
{
	/// <summary>
	/// Base class for dynamic custom serializers that handle specific argument
	/// type (helps to avoid escaping of cast type).
	/// </summary>
	/// <typeparam name="T">
	/// The type to which this serializer can process.
	/// </typeparam>
	internal abstract class TypedCustomSerializer<T> : CustomSerializer
	{
		public TypedCustomSerializer(string rootName, string ns) : base(rootName, ns)
		{ }

		/// <summary>
		/// Serialize instance to XmlWriter.
		/// </summary>
		public override void Serialize(XmlWriter writer, object instance)
		{
			// Requires an exact type match, so an instance of a class derived from T is rejected
			// too. A null instance throws NullReferenceException here, not ArgumentException.
			if (instance.GetType() != typeof(T))
				throw new ArgumentException(StringHelper.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), nameof(instance));

			// The exact-type check above guarantees this cast succeeds.
			SerializeTyped(writer, (T)instance);
		}

		/// <summary>
		/// Serialize instance to XmlWriter.
		/// </summary>
		public abstract void SerializeTyped(XmlWriter writer, T instance);
	}
}
