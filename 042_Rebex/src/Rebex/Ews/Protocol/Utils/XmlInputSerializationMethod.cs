using System;
using System.Xml;

namespace Rebex.Ews.Protocol.Utils
{
	/// <summary>
	/// Method object for writing an instance to given XML element.
	/// </summary>
	/// <typeparam name="T">Type of a related class.</typeparam>
	internal abstract class XmlInputSerializationMethod<T> : XmlSerializationMethod
	{
		public abstract void WriteValue(XmlWriter writer, T value);

		public XmlInputSerializationMethod(string Name, string Type) : base(Name, Type)
		{
		}

		public override void Write(XmlWriter writer, object value)
		{
			// Exact type match: a subclass of T is rejected, and a null value throws
			// NullReferenceException here.
			if (value.GetType() != typeof(T))
			{
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), value.GetType()), "instance");
			}
			// The cast cannot fail after the exact-type check.
			WriteValue(writer, (T)value);
		}
	}
}
