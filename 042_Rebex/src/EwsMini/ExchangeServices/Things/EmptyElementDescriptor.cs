/*
 * Writes an XML element with no content; GetOrCreate reuses a cached descriptor for each namespace
 * and local name, creating and registering one on a miss.
 */
using System.Xml;

namespace EwsMini.ExchangeServices.Things
{
	internal class EmptyElementDescriptor : ElementDescriptor
	{
		// Methods
		public static EmptyElementDescriptor GetOrCreate(string localName, string ns)
		{
			// The key joins namespace and name with a slash, e.g. "urn:x" and "Item" give
			// "urn:x/Item".
			var descriptor = DescriptorCache.Find<EmptyElementDescriptor>(ns + "/" + localName);
			if (descriptor == null)
			{
				descriptor = new EmptyElementDescriptor(localName, ns);
				DescriptorCache.Register(descriptor);
			}
			return descriptor;
		}

		public EmptyElementDescriptor(string localName, string ns)
			: base(localName, ns)
		{
		}

		// Methods
		public void Write(XmlWriter writer, SerializationContext context)
		{
			// A null LocalName writes nothing; otherwise the start and end tags are written back
			// to back, giving an empty element.
			if (this.LocalName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(this.Namespace), this.LocalName, this.Namespace);
			}
			if (this.LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
