/*
 * Routes the untyped hfkfm write call to a typed SerializeTyped override, rejecting any instance
 * whose runtime type is not exactly T0.
 */
using System;
using System.Xml;

namespace pndmn
{
	internal abstract class TypedXmlSerializer<T0> : fpmpq
	{
		public TypedXmlSerializer(string elementName, string typeName)
			: base(elementName, typeName)
		{
		}

		public override void hfkfm(XmlWriter writer, object instance)
		{
			// The comparison is exact, so an instance of a type derived from T0 is rejected too.
			if (instance.GetType() != typeof(T0))
			{
				throw new ArgumentException(uhefp.noybc("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			SerializeTyped(writer, (T0)instance);
		}

		public abstract void SerializeTyped(XmlWriter writer, T0 value);
	}
}
