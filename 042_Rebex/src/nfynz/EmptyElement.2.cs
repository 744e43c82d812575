/*
 * Looks up an element keyed "ns/name" through ttmob.tflfg, creates one and passes it to
 * ttmob.xaxxz when none is found, and writes it as an empty element.
 */
using Rebex.Net;
using System.Xml;

namespace nfynz
{
	internal class EmptyElement : onomh
	{
		public static EmptyElement Get(string name, string ns)
		{
			EmptyElement element = global::ttmob.tflfg<EmptyElement>(ns + "/" + name);
			if (element == null)
			{
				element = new EmptyElement(name, ns);
				global::ttmob.xaxxz(element);
			}
			return element;
		}

		public EmptyElement(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(XmlWriter writer, ifffe context)
		{
			// If icqhm is null, nothing is written.
			if (base.icqhm != null)
			{
				writer.WriteStartElement(avfvd.foffb(base.bryac), base.icqhm, base.bryac);
			}
			if (base.icqhm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
