/*
 * Adapts an untyped XML element writer to a strongly typed one: the object-based override checks
 * the runtime type, then forwards to the subclass's typed write method.
 */
using System;
using System.Xml;

namespace psmwo
{
	internal abstract class TypedXmlElementSerializer<T> : tahkh
	{
		public abstract void WriteTyped(System.Xml.XmlWriter writer, T instance);

		public TypedXmlElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public override void ygmnm(System.Xml.XmlWriter writer, object instance)
		{
			// Requires exactly type T, so an instance of a class derived from T is rejected as
			// well.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(fpyaw.glxin("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			WriteTyped(writer, (T)instance);
		}
	}
}
