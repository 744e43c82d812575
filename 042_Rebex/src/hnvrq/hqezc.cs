/*
 * Turns the untyped ylgrz write call into a typed rzwtm call for T0.
 */
using System.Xml;
using System.Xml.Schema;

namespace hnvrq
{
	internal abstract class hqezc<T0> : wsyut
	{
		public override void ylgrz(XmlWriter writer, object instance)
		{
			// Exact comparison, so subclasses of T0 are rejected; a null instance throws
			// NullReferenceException here rather than ArgumentException.
			if (instance.GetType() != typeof(T0))
			{
				throw new System.ArgumentException(qxqek.fadxb("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			rzwtm(writer, (T0)instance);
		}

		public abstract void rzwtm(XmlWriter writer, T0 value);

		public hqezc(string namespaceUri, string localName)
		// propagate base
		: base(namespaceUri, localName)
		{
		}
	}
}
