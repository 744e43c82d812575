/*
 * Adapts the untyped oofwn writing entry point inherited from msgrk to a strongly typed
 * WriteInstance, checking the object's runtime type before casting.
 */
using System;
using System.Xml;
using Rebex;

namespace lorrelor
{
	// abstract class for strongly typed conversion
	internal abstract class TypedXmlWriter<T0> : msgrk
	{
		public abstract void WriteInstance(XmlWriter writer, T0 instance);

		public TypedXmlWriter(string name, string ns)
			: base(name, ns)
		{
		}

		public override void oofwn(XmlWriter writer, object instance)
		{
			// Exact type comparison, so an instance of a class derived from T0 is rejected too.
			if (instance.GetType() != typeof(T0))
			{
				throw new ArgumentException(gjubj.uiqgx("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			WriteInstance(writer, (T0)instance);
		}
	}
}
