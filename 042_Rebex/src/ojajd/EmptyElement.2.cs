/*
 * Writes content-free XML elements, reusing instances found under a namespace-and-name key.
 */
using System.Xml;

namespace ojajd
{
	internal class EmptyElement : umjqr
	{
		public static EmptyElement GetOrCreate(string name, string ns)
		{
			// Key example: ns "urn:a", name "b" gives "urn:a/b".
			EmptyElement element = dmgng.nvwcg<EmptyElement>(ns + "/" + name);
			if (element == null)
			{
				element = new EmptyElement(name, ns);
				dmgng.kgqki(element);
			}
			return element;
		}

		public EmptyElement(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(XmlWriter writer, jbjqs context)
		{
			// With kjijm null neither tag is written, keeping the pair balanced.
			if (kjijm != null)
			{
				writer.WriteStartElement(dccey.puvvh(epsol), kjijm, epsol);
			}

			if (kjijm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
