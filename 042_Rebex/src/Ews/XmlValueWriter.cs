/*
 * Writes objects of one type T to XML: it checks each object's runtime type, then passes it to a
 * subclass's WriteValue.
 */
using System;

namespace EWS
{
	internal abstract class XmlValueWriter<T> : XmlWriter
	{
		public XmlValueWriter(string name, string ns)
			: base(name, ns)
		{
		}

		public override void WriteInstance(System.Xml.XmlWriter writer, object instance)
		{
			// Only an exact type match passes, so instances of types derived from T are rejected
			// as well.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(Localization.GetString("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}

			WriteValue(writer, (T)(instance));
		}

		public abstract void WriteValue(System.Xml.XmlWriter writer, T instance);
	}
}
