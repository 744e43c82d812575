/*
 * Writes an XML element with no content, sharing one instance per namespace and local name through
 * a lookup and registration in tgfxx.
 */
using System.Xml;

namespace xdati
{
	internal class EmptyElement : ldoge
	{
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:a" and "b" give "urn:a/b".
			EmptyElement element = tgfxx.hdzld<EmptyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElement(localName, namespaceUri);
				tgfxx.jcoza(element);
			}
			return element;
		}

		public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, wwkrs context)
		{
			if (psvfi != null)
			{
				// Writes nothing when psvfi is null; otherwise psvfi is the local name, bnije the
				// namespace.
				writer.WriteStartElement(cgolf.gewhe(bnije), psvfi, bnije);
			}

			if (psvfi != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
