/*
 * Checks that an untyped instance's runtime type is exactly T, then hands it to the typed
 * WriteTyped override.
 */
using System;
using System.Xml;

namespace pghaz
{
	internal abstract class TypedXmlWriterBase<T> : revbh
	{
		public abstract void WriteTyped(XmlWriter writer, T instance);

		public TypedXmlWriterBase(string name, string value) : base(name, value)
		{
		}

		public override void qdhdc(XmlWriter writer, object instance)
		{
			// Subclasses of T are rejected too; a null instance throws NullReferenceException
			// here.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(fuuqw.pwzec("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}

			WriteTyped(writer, (T)instance);
		}
	}
}
