/*
 * Reuses one instance per namespace-and-name key, creating and registering it on first request,
 * and writes it as an empty, prefixed XML element.
 */
using System.Xml;

namespace rudkg
{
	internal class vusya : ukeen
	{
		public static vusya qersz(string name, string namespaceUri)
		{
			vusya element = tzomv.ieqoa<vusya>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new vusya(name, namespaceUri);
				tzomv.tyysn(element);
			}
			return element;
		}

		public vusya(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void dxkaj(XmlWriter writer, migge context)
		{
			if (rgtpb != null)
			{
				writer.WriteStartElement(hjxpo.ggpqe(iduea), rgtpb, iduea);
			}
			// The end is written right after the start, so the element is always empty, and
			// nothing is written when rgtpb is null.
			if (rgtpb != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
