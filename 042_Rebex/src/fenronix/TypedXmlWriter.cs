/*
 * Adapts a strongly typed writer to the untyped fxudx entry point, checking the instance's runtime
 * type before casting it and passing it to WriteValue.
 */
using System;
using System.Runtime;
using System.Security;
using System.Xml;
using Rebex;
using Rebex.Mail;
using Rebex.Net;

namespace fenronix
{
	internal abstract class TypedXmlWriter<T>: ghkpu
	{
		public abstract void WriteValue(System.Xml.XmlWriter writer, T instance);
		public TypedXmlWriter(string name, string ns):base(name, ns)
		{
		}
		public override void fxudx(System.Xml.XmlWriter writer, object instance)
		{
			// The types must match exactly, so an instance of a class derived from T is rejected
			// rather than cast.
			if ((instance.GetType() != typeof(T)))
			{
				throw new System.ArgumentException(mvfwp.yzbbk("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			this.WriteValue(writer, ((T)(instance)));
		}
	}
}
