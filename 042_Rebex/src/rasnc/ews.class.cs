/*
 * Bridges an untyped object write to a typed WriteTyped override, forwarding only after the
 * instance's runtime type checks out.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.TimeZones;

namespace rasnc
{
	internal abstract class TypedXmlWriter<T> : xmckb
	{
		public TypedXmlWriter(string localName, string namespaceUri)
			: base( localName, namespaceUri)
		{
		}
		public abstract void WriteTyped(System.Xml.XmlWriter xml, T instance);
		public override void xboyv (XmlWriter xml, object instance)
		{
			// Exact type match: an instance of a class derived from T is rejected too.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(yvpxt.ikqjx("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			WriteTyped (xml, (T) instance);
		}
	}
}
