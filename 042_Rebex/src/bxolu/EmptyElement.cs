/*
 * Caches one element per namespace and local name, and writes it as a start tag closed at once, so
 * it never has content.
 */
using System.Xml;
namespace bxolu
{
	internal class EmptyElement : aibjm
	{
		public static EmptyElement GetOrCreate(string localName, string namespaceUri)
		{
			// The cache key joins namespace and local name with a slash, so a miss here creates
			// and registers a new element.
			EmptyElement element = nuvlq.vfvsy<EmptyElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElement(localName, namespaceUri);
				nuvlq.ycxsy(element);
			}
			return element;
		}
		public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		public void Write(XmlWriter writer, qmbrb context)
		{
			// Nothing is written when yrkgy is null.
			if (this.yrkgy != null)
			{
				writer.WriteStartElement(qaxom.bdpcl(this.zcrna), this.yrkgy, this.zcrna);
			}
			if (this.yrkgy != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
