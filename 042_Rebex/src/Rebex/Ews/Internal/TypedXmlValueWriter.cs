/*
 * Routes the untyped Write call to a strongly typed WriteValue that subclasses implement, after
 * checking the instance's runtime type.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal;

internal abstract class TypedXmlValueWriter<T> : XmlValueWriter
{
	public TypedXmlValueWriter(string name, string stringValue)
		: base(name, stringValue)
	{
	}

	public abstract void WriteValue(XmlWriter writer, T value);

	public sealed override void Write(XmlWriter writer, object instance)
	{
		// The runtime type must equal T exactly, so instances of types derived from T are
		// rejected.
		if (instance.GetType() != typeof(T))
		{
			throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
		}
		WriteValue(writer, (T)instance);
	}
}
