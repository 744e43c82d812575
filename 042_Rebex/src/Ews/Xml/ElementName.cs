/*
 * Caches element names and writes each one as an empty element.
 */
using System.Xml;

namespace Ews.Xml
{
	internal class ElementName : XmlNameBase
	{
		static public ElementName Get(string localName, string namespaceUri)
		{
			ElementName a = NameCache.Find<ElementName>(namespaceUri + "/" + localName);
			// On a miss the new name is registered, so later calls with this pair reuse it.
			if ((a == null))
			{
				a = new ElementName(localName, namespaceUri);
				NameCache.Register(a);
			}
			;
			return a;
		}

		public ElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteElement(XmlWriter writer, SerializationContext context)
		{
			// With a null LocalName nothing is written; otherwise the start and end tags stay
			// paired.
			if ((this.LocalName != null))
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
			}
			;
			if ((this.LocalName != null))
			{
				writer.WriteEndElement();
			}
			;
		}
	}
}
