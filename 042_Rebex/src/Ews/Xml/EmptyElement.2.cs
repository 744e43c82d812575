/*
 * Writes an XML element with no content, and reuses instances through a shared cache keyed by
 * name.
 */
namespace Ews.Xml
{
	internal class EmptyElement : ElementName
	{
		public static EmptyElement GetOrCreate(string namespaceUri, string localName)
		{
			// The lookup key is the local name, a slash, then the namespace URI, such as
			// "item/urn:x".
			EmptyElement element = ElementCache.Get<EmptyElement>(localName + "/" + namespaceUri);
			if (element == null)
			{
				element = new EmptyElement(namespaceUri, localName);
				ElementCache.Add(element);
			}
			return element;
		}

		public EmptyElement(string namespaceUri, string localName) : base(namespaceUri, localName)
		{
		}

		public void Write(System.Xml.XmlWriter writer, WriteContext context)
		{
			// A null local name writes nothing; otherwise the start and end tags are written back
			// to back.
			if (this.localName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.namespaceUri), this.localName, this.namespaceUri);
			}
			if (this.localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
