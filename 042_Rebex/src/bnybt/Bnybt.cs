/*
 * Writes XML elements through serializer objects built on txbmh. TypedElementSerializer checks an
 * instance's runtime type before passing it to a typed writer, and EmptyElementSerializer writes
 * elements with no content, reusing instances registered with lnrwg.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace bnybt
{
	internal abstract class TypedElementSerializer<T0> : txbmh
	{
		public abstract void WriteInstance(XmlWriter writer, T0 instance);

		public TypedElementSerializer(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public override void fxsbs(XmlWriter writer, object instance)
		{
			// The comparison is exact, so an instance of a subclass of T0 is rejected too.
			if (instance.GetType() != typeof(T0))
			{
				throw new ArgumentException(qurik.ilmab("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			WriteInstance(writer, (T0)instance);
		}
	}

	internal class EmptyElementSerializer : txbmh
	{
		public static EmptyElementSerializer GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, e.g. "urn:a" and "item" give
			// "urn:a/item".
			EmptyElementSerializer serializer = lnrwg.cjxsq<EmptyElementSerializer>(namespaceUri + "/" + name);
			if (serializer == null)
			{
				serializer = new EmptyElementSerializer(name, namespaceUri);
				// Registering on a miss lets later calls with the same name and namespace reuse
				// this instance.
				lnrwg.amtej(serializer);
			}
			return serializer;
		}

		public EmptyElementSerializer(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, iaozj value)
		{
			if (tdhnb != null)
			{
				// The prefix comes from ppisx.xnumq applied to the namespace xfzde, with tdhnb as
				// the local name.
				writer.WriteStartElement(ppisx.xnumq(xfzde), tdhnb, xfzde);
			}
			// The end tag is written only when a start tag was, so the writer stays balanced and
			// the element has no content.
			if (tdhnb != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
