/*
 * Adapts the untyped wbclb write call of bwmvb to a typed WriteValue, rejecting any instance whose
 * runtime type is not exactly T0.
 */
using System;
using System.Xml;

namespace anqtx
{
	internal abstract class TypedElementSerializer<T0> : bwmvb
	{
		public abstract void WriteValue(XmlWriter writer, T0 value);

		public TypedElementSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public override void wbclb(XmlWriter xmlWriter, object instance)
		{
			// The exact type comparison means subclasses of T0 are rejected too.
			if (instance.GetType() != typeof(T0))
			{
				throw new ArgumentException(bbrkq.bsvne("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			WriteValue(xmlWriter, (T0)instance);
		}
	}
}
