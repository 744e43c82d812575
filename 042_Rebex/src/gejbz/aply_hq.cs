/*
 * Two XML element serializers built on hstxr, each constructed with a name and namespace. The
 * typed one checks an object's runtime type before passing it to a subclass's WriteInstance. The
 * empty one is looked up through qhwvs by a "ns/name" key, registered when absent, and writes a
 * tag with no content.
 */
using System;
using System.Security.Cryptography;
using System.Xml;
using Rebex;

namespace gejbz
{
	internal abstract class TypedElementSerializer<T0> : hstxr
	{
		public abstract void WriteInstance(System.Xml.XmlWriter writer, T0 instance);
		public TypedElementSerializer(string name, string ns)
			: base(name, ns)
		{
		}

		public override void jvxrw(System.Xml.XmlWriter writer, object instance)
		{
			// Exact type match: an instance of a subclass of T0 is rejected too.
			if (instance.GetType() != typeof(T0))
			{
				throw new System.ArgumentException(kyntf.xuzwq("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
			}
			this.WriteInstance(writer, (T0)instance);
		}
	}

	internal class EmptyElementSerializer : hstxr
	{
		public static EmptyElementSerializer GetOrCreate(string name, string ns)
		{
			// Key example: name "a" and ns "n" give "n/a".
			EmptyElementSerializer serializer = qhwvs.imupg<EmptyElementSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new EmptyElementSerializer(name, ns);
				qhwvs.luqdy(serializer);
			}
			return serializer;
		}
		public EmptyElementSerializer(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(System.Xml.XmlWriter writer, gvilh options)
		{
			if (this.yxisj != null)
			{
				// Nothing is written when yxisj is null, so no unmatched end tag is produced.
				writer.WriteStartElement(aptgy.vytge(this.juwfc), this.yxisj, this.juwfc);
			}

			if (this.yxisj != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
