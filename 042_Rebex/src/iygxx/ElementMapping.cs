/*
 * Looks up or creates element mappings and writes each as an empty XML element, only when ckpup is
 * non-null.
 */
using System.Xml;

namespace iygxx
{
	internal class ElementMapping : fcrvq
	{
		public static ElementMapping GetOrCreate(string name, string ns)
		{
			// Key is namespace, slash, name: ns "urn:a", name "b" gives "urn:a/b".
			ElementMapping attrMapping = (lvzpn.ozsxj<ElementMapping>(ns + "/" + name));
			if ((attrMapping == null))
			{
				ElementMapping created = (new ElementMapping(name, ns));
				lvzpn.yptgy(created);
				attrMapping = created;
			}
			return attrMapping;
		}

		public ElementMapping(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, mdmtq xs)
		{
			if ((ckpup != null))
				writer.WriteStartElement((cjbdg.jgccc(this.abskx)), ckpup, this.abskx);
			if ((ckpup != null))
				writer.WriteEndElement();
		}
	}
}
