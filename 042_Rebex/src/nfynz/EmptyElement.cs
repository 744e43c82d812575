/*
 * Writes an XML element with no content, and reuses one instance per namespace and local name
 * through a lookup keyed on both.
 */
using System.Xml;
namespace nfynz
{
	internal class EmptyElement : onomh
	{
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, e.g. "urn:a" and "item" give
			// "urn:a/item".
			EmptyElement obj = ttmob.tflfg<EmptyElement>(namespaceUri + "/" + localName);
			if (obj == null)
			{
				obj = new EmptyElement(localName, namespaceUri);
				ttmob.xaxxz(obj);
			}
			return obj;
		}
		
		public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		
		public void Write(XmlWriter writer, aclms context)
		{
			// When icqhm is null, nothing is written.
			if (icqhm != null)
			{
				writer.WriteStartElement(avfvd.foffb(bryac), icqhm, bryac);
			}
			if (icqhm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
