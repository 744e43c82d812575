/*
 * Routes untyped Serialize calls to the typed SerializeInstance override after an exact runtime
 * type check.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal abstract class TypedXmlSerializer<T0> : XmlSerializerBase
	{
		public TypedXmlSerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
		}

		public override void Serialize(XmlWriter writer, object instance)
		{
			// The match is exact, so an instance of a subclass of T0 is rejected, and a null
			// instance fails at GetType before any comparison.
			if (instance.GetType() != typeof(T0))
			{
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			SerializeInstance(writer, (T0)instance);
		}

		public abstract void SerializeInstance(XmlWriter writer, T0 instance);
	}
}
