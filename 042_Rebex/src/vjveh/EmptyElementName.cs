/*
 * Looks up or builds an element by namespace and local name, then writes it with no content.
 */
using System.Xml;

namespace vjveh
{
	internal class EmptyElementName : ifhrs
	{
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and local name, so "urn:a" and "b" give "urn:a/b".
			EmptyElementName element = wlgps.hlbvw<EmptyElementName>(namespaceUri + "/" + localName);

			if (element == null)
			{
				element = new EmptyElementName(localName, namespaceUri);
				wlgps.mmgoq(element);
			}

			return element;
		}

		public EmptyElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, jfgvi context)
		{
			// A null vbxzq writes nothing; otherwise the start and end calls pair up with no
			// content between them.
			if (vbxzq != null)
				writer.WriteStartElement(scopt.vkhjc(gfbnp), vbxzq, gfbnp);

			if (vbxzq != null)
				writer.WriteEndElement();
		}
	}
}
