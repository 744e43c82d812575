/*
 * Looks up named elements in a shared registry by namespace and name, creating missing ones, and
 * writes each as an empty XML element when etffm is set.
 */
using System.Xml;

namespace tkxsy
{
	internal class NamedElement : omxvq
	{
		public static NamedElement GetOrCreate(string name, string ns)
		{
			// The key is ns, a slash, then name; for example "urn:a/b".
			NamedElement v = jmjuo.aqxsi<NamedElement>(ns + "/" + name);
			if (v == null)
			{
				v = new NamedElement(name, ns);
				jmjuo.wafxb(v);
			}
			return v;
		}

		public NamedElement(string name, string ns) : base(name, ns)
		{
		}

		public void WriteElement(XmlWriter writer, ihisr context)
		{
			if (this.etffm != null)
			{
				writer.WriteStartElement(bdnjd.gykny(kpkkk), this.etffm, kpkkk);
			}
			if (this.etffm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
