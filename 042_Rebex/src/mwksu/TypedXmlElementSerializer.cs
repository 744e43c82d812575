/*
 * Routes untyped writes to typed ones: WriteValue checks that the value's runtime type is exactly
 * T, then casts it and hands it to the subclass's WriteTypedValue.
 */
namespace mwksu
{
	using System;
	using System.Xml;
	
	internal abstract class TypedXmlElementSerializer<T> : XmlElementSerializer {
		public abstract void WriteTypedValue(XmlWriter writer, T value);
		public TypedXmlElementSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {}
		public override void WriteValue(XmlWriter writer, object value) {
			// The check is an exact type match, so an instance of a type derived from T is
			// rejected too.
			if (value.GetType() != typeof(T))
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", new object[]{typeof(T), value.GetType()}), "instance");
			WriteTypedValue(writer, (T)value);
		}
	}
}
