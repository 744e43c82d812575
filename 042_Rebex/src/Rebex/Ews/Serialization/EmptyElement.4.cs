/*
 * Describes an XML element with no content, reused through a cache keyed by namespace and name,
 * and writes it as an immediately closed element, or writes nothing when the name is null.
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class EmptyElement : ElementDescriptor
	{
		public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The cache key joins the namespace and the name with a slash.
			EmptyElement element = DescriptorCache.Find<EmptyElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new EmptyElement(elementName, xmlNamespace);
				DescriptorCache.Register(element);
			}
			return element;
		}

		public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, SerializationContext context)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
