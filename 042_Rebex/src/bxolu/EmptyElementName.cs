/*
 * Writes an element with no content; GetOrCreate reuses instances found through nuvlq under a key
 * joining namespace and local name.
 */
using System.Xml;

namespace bxolu
{
	internal class EmptyElementName : aibjm
	{
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
		{
			// For example, namespace "urn:a" and name "b" give "urn:a/b".
			var key = namespaceUri + "/" + localName;
			var name = nuvlq.vfvsy<EmptyElementName>(key);
			if (name == null)
			{
				name = new EmptyElementName(localName, namespaceUri);
				nuvlq.ycxsy(name);
			}
			return name;
		}

		public EmptyElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri) { }

		public void Write(XmlWriter writer, amhjs context)
		{
			// Nothing is written while yrkgy is null.
			if (yrkgy != null)
			{
				writer.WriteStartElement(qaxom.bdpcl(zcrna), yrkgy, zcrna);
				if (yrkgy != null)
				{
					writer.WriteEndElement();
				}
			}
		}
	}
}
