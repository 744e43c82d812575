/*
 * Adapts the untyped element serializer to a single value type T, checking the runtime type before
 * passing the cast value to the subclass's SerializeValue.
 */
using System;
using System.Xml;

namespace Serialization;

internal abstract class TypedElementSerializer<T> : ElementSerializer
{
	public TypedElementSerializer(string element, string ns)
		: base(element, ns)
	{
	}

	public override void Serialize(XmlWriter writer, object instance)
	{
		// The comparison is exact, so an instance of a type derived from T is rejected as well.
		if (instance.GetType() != typeof(T))
		{
			throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
		}
		SerializeValue(writer, (T)instance);
	}

	public abstract void SerializeValue(XmlWriter writer, T value);
}
