/*
 * Turns the untyped Write call into a typed WriteElement call for subclasses, after checking that
 * the object's runtime type is exactly T0.
 */
using System;
using System.Xml;

namespace Ews.Serialization
{
	// base class for complex element serializer
	internal abstract class ComplexElementSerializer<T0> : ElementSerializer
	{
		public abstract void WriteElement(XmlWriter writer, T0 instance);

		public override void Write(XmlWriter writer, object instance)
		{
			// Only an exact type match passes, so an instance of a type derived from T0 is
			// rejected too.
			if (instance.GetType() != typeof(T0))
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");

			WriteElement(writer, (T0)instance);
		}

		public ComplexElementSerializer(string localName, String ns)
			: base(localName, ns)
		{

		}
	}
}
