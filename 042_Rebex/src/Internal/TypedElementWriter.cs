/*
 * Subclasses implement WriteValue for T0, and Write checks an untyped instance's runtime type
 * before casting and passing it on.
 */
using System;
using System.Xml;

namespace Internal
{
	internal abstract class TypedElementWriter<T0>: ElementWriter
	{
		public abstract void WriteValue(XmlWriter writer, T0 value);

		public TypedElementWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public override void Write(System.Xml.XmlWriter writer, System.Object instance)
		{
			// The match is exact, so instances of types derived from T0 are rejected, and a null
			// instance throws NullReferenceException here.
			if (instance.GetType() != typeof(T0))
				throw new System.ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", new object[] { typeof(T0), instance.GetType() }), "instance");
			this.WriteValue(writer, (T0)instance);
		}
	}

}
