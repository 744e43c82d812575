/*
 * Keeps one ElementName per namespace and local name pair in a shared lookup, and writes an
 * element with no content to an XmlWriter.
 */
using System.Xml;

namespace jalviza
{
	internal class ElementName : xisvx
	{
		public static ElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins the namespace and local name with a slash, so namespace "urn:a"
			// and name "b" give the key "urn:a/b".
			ElementName elementName = bydoy.mjwmy<ElementName>(namespaceUri + "/" + localName);
			if (elementName == null)
			{
				elementName = new ElementName(localName, namespaceUri);
				bydoy.algre(elementName);
			}
			return elementName;
		}

		public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteEmpty(XmlWriter writer, atyxs context)
		{
			// When honhq is null, nothing is written. The start and end calls share the same test,
			// so the output stays balanced.
			if (this.honhq != null)
			{
				writer.WriteStartElement(ydsyt.xcizu(this.xraqi), this.honhq, this.xraqi);
			}
			if (this.honhq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
