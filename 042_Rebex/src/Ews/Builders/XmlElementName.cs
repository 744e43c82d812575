/*
 * Returns shared element names keyed by namespace and name, and writes them as empty XML elements.
 */
using ojajd;

namespace Ews.Builders
{
	class XmlElementName : umjqr
	{
		public static XmlElementName Get(string name, string ns)
		{
			// The key joins namespace and name with a slash; a miss creates and registers a new
			// instance.
			XmlElementName element = dmgng.nvwcg<XmlElementName>(ns + "/" + name);
			if (element == null)
			{
				element = new XmlElementName(name, ns);
				dmgng.kgqki(element);
			}
			return element;
		}
		public XmlElementName(string name, string ns)
			: base(name, ns)
		{
		}
		public void WriteEmpty(System.Xml.XmlWriter writer, evcne context)
		{
			// Nothing is written when kjijm is null; otherwise kjijm is the local name and epsol
			// the namespace.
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
