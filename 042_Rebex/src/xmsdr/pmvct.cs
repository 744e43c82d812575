/*
 * Bridges the untyped tfjts write call to the typed rwmen by checking the value's runtime type and
 * then casting it.
 */
using System;
using System.Xml;

namespace xmsdr
{
	internal abstract class pmvct<T0> : lirxq
	{
		public abstract void rwmen(XmlWriter xmlWriter, T0 fieldValue);

		public pmvct(string name, string ns)
			: base(name, ns)
		{
		}

		public override void tfjts(XmlWriter xmlWriter, object fieldValue)
		{
			// The comparison is exact, so a value whose type derives from T0 is rejected as well.
			if (fieldValue.GetType() != typeof(T0))
			{
				throw new ArgumentException(sajvv.cetax("Expected instance type '{0}' but it was {1}.", (object)typeof(T0), (object)fieldValue.GetType()), "instance");
			}
			rwmen(xmlWriter, (T0)fieldValue);
		}
	}
}
