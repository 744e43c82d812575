/*
 * Provides shared ElementName instances looked up by namespace and name, and writes each as an
 * empty XML element when ukitg is set.
 */
using System.Xml;

#nullable disable

namespace Rebex.Net.Ews.Types
{
	internal class ElementName : cwyeb
	{
		public static ElementName GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name, so ns "urn:x" with name "Item" gives "urn:x/Item".
			ElementName element = kvgvh.ukhpu<ElementName>(ns + "/" + name);
			if (element == null)
			{
				element = new ElementName(name, ns);
				kvgvh.bjxty(element);
			}
			return element;
		}

		public ElementName(string name, string ns) : base(name, ns) { }

		public void WriteElement(XmlWriter writer, ufkwm context)
		{
			// Start and end use the same null check, so the element is written empty or not at
			// all.
			if (ukitg != null)
			{
				writer.WriteStartElement(ruksx.veqyu(qdpty), ukitg, qdpty);
			}
			if (ukitg != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
