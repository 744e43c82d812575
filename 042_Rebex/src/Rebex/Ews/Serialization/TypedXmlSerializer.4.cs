/*
 * Turns the untyped Serialize call into a strongly typed SerializeTyped call, checking the runtime
 * type before the cast.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using Rebex;
using Rebex.Mail;
using Rebex.Net;
using Rebex.Networking;
namespace Rebex.Ews.Serialization
{
	internal abstract class TypedXmlSerializer<T0> : XmlSerializerBase
	{
		public abstract void SerializeTyped(XmlWriter writer, T0 instance);
		public TypedXmlSerializer(string ns, string name) : base(ns, name)
		{
		}
		public override void Serialize(XmlWriter writer, object instance)
		{
			// The match must be exact, so an instance of a subclass of T0 is rejected as well.
			if (instance.GetType() != typeof(T0))
			{
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			SerializeTyped(writer, (T0)instance);
		}
	}
}
