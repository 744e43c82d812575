/*
 * Looks up or registers elements by namespace and local name, and writes each one as an empty XML
 * element.
 */
#nullable disable

using System.Xml;

namespace zifjf
{
	internal class ElementPath : oapbu
	{
		public static ElementPath GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins the namespace and the local name with a slash, so "urn:a" and
			// "item" give "urn:a/item".
			ElementPath path = xrpdl.objmg<ElementPath>(namespaceUri + "/" + localName);
			if (path == null)
			{
				path = new ElementPath(localName, namespaceUri);
				xrpdl.uexvo(path);
			}
			return path;
		}

		public ElementPath(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteElement(XmlWriter xml, mhodt args)
		{
			if (vylrz != null)
			{
				string prefix = dclgd.adohi(hrgjn);
				xml.WriteStartElement(prefix, vylrz, hrgjn);
			}
			// Nothing is written between the start and end tags, so the element comes out empty.
			if (vylrz != null)
			{
				xml.WriteEndElement();
			}
		}
	}
}
