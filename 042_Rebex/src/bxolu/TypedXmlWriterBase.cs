/*
 * Adapts the untyped jvaah call to a typed WriteInstance, casting the object to T0 only after
 * checking its runtime type.
 */
using System;
using System.Xml;

namespace bxolu
{
	internal abstract class TypedXmlWriterBase<T0> : aibjm
	{
		public TypedXmlWriterBase(string name, string xmlNamespace) : base(name, xmlNamespace) { }

		public override void jvaah(XmlWriter writer, object instance)
		{
			// Exact type equality, so an instance of a subclass of T0 is rejected as well.
			if (instance.GetType() != typeof(T0))
			{
				throw new ArgumentException(qodng.dfdfz("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			WriteInstance(writer, (T0)instance);
		}

		public abstract void WriteInstance(XmlWriter writer, T0 instance);
	}
}
