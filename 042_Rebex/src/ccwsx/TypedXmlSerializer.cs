/*
 * Passes an untyped object to a typed XML writing method, but only after checking that its runtime
 * type is exactly TInstance.
 */
using System;
using System.Xml;

namespace ccwsx
{
	internal abstract class TypedXmlSerializer<TInstance> : ugydj
	{
		public abstract void WriteInstance(XmlWriter writer, TInstance instance);

		public TypedXmlSerializer(string name, string ns) : base(name, ns)
		{
		}

		public override void cdqur(XmlWriter writer, object instance)
		{
			// The match must be exact, so a subclass of TInstance is rejected, and a null instance
			// fails at GetType.
			bool flag = instance.GetType() != typeof(TInstance);
			if (flag)
			{
				throw new ArgumentException(npodq.ybkot("Expected instance type '{0}' but it was {1}.", typeof(TInstance), instance.GetType()), "instance");
			}
			this.WriteInstance(writer, (TInstance)instance);
		}
	}
}
