/*
 * Adapts an untyped XML write call to a typed one: nxkhd checks the object's runtime type, then
 * passes it, cast to T, to the subclass's WriteTyped.
 */
using System;
using System.Xml;

namespace isowr
{
	internal abstract class TypedXmlSerializer<T> : muxni
	{
		public abstract void WriteTyped(XmlWriter writer, T instance);

		public TypedXmlSerializer(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public override void nxkhd(XmlWriter writer, object instance)
		{
			// The type must match T exactly, so an instance of a type derived from T is rejected
			// too; a null instance throws here.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(ikzon.ophhe("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			WriteTyped(writer, (T)instance);
		}
	}
}
