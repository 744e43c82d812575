/*
 * Provides two XML serializers built on zomcf. cukgm<T> accepts only instances whose runtime type
 * is exactly T before passing them to the typed pydfo. pmudf instances are reused from mutxe by
 * key, and jmfhq writes an empty element when ehwux is set.
 */
using System;
using System.Xml;

using Rebex;
using Rebex.Mail;
using Rebex.Net;

namespace pwpwv
{
	internal abstract class cukgm<T> : zomcf
	{
		public cukgm(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public abstract void pydfo(System.Xml.XmlWriter writer, T instance);

		public override void zjlbt(System.Xml.XmlWriter writer, object instance)
		{
			// Exact type match, so a subclass of T is rejected with ArgumentException.
			if (instance.GetType() != typeof(T))
				throw new ArgumentException(byywl.sectd("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");

			pydfo(writer, (T)instance);
		}
	}

	internal class pmudf : zomcf
	{
		public static pmudf ypaam(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name, e.g. "urn:a" and "item" give "urn:a/item".
			var serializer = mutxe.rgvev<pmudf>(namespaceUri + "/" + name);
			if (serializer == null)
			{
				serializer = new pmudf(name, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public pmudf(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void jmfhq(System.Xml.XmlWriter writer, qqnhi instance)
		{
			// Both checks test ehwux, so the start and end element are always written as a pair.
			if (ehwux != null)
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);

			if (ehwux != null)
				writer.WriteEndElement();
		}
	}
}
