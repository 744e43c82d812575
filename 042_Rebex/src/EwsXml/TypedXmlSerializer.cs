/*
 * Connects the untyped Write of XmlSerializerBase to a typed WriteTyped that subclasses implement
 * for T.
 */
using System;
using System.Xml;

namespace EwsXml
{
	internal abstract class TypedXmlSerializer<T> : XmlSerializerBase
	{
		public abstract void WriteTyped(XmlWriter writer, T instance);

		public TypedXmlSerializer(string name, string ns) : base(name, ns)
		{
		}

		public override void Write(XmlWriter writer, object instance)
		{
			// The types must match exactly, so an instance of a type derived from T is rejected
			// too.
			bool flag = instance.GetType() != typeof(T);
			if (flag)
			{
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			this.WriteTyped(writer, (T)instance);
		}
	}
}
