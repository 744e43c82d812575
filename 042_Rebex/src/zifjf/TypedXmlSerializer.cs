/*
 * Gives XML serializers a typed entry point: the untyped write override checks the instance's
 * runtime type, then casts it and passes it to the subclass's WriteInstance.
 */
using System;
using System.Runtime.CompilerServices;
#pragma warning disable CS0618, CA2252, CA1416, CS1591

namespace zifjf
{
	internal abstract class TypedXmlSerializer<T0> : oapbu
	{
		public override void uvgyx(global::System.Xml.XmlWriter writer, object instance)
		{
			// The match must be exact, so an instance of a type derived from T0 is rejected with
			// an ArgumentException.
			if (instance.GetType() != typeof(T0))
			{
				throw new ArgumentException(bggpu.ghfwv("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			WriteInstance(writer, (T0)instance);
		}

		public abstract void WriteInstance(global::System.Xml.XmlWriter writer, T0 instance);

		public TypedXmlSerializer(string p0, string p1) : base(p0, p1)
		{
		}
	}
}
