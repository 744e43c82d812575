/*
 * Reuses one element object per namespace and local name through a shared registry, and writes it
 * as an empty XML element.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class SimpleElement : ElementBase
	{
		
		public static SimpleElement GetOrCreate (string localName, string elementNamespace)
		{
			// The lookup key joins namespace and local name with a slash, for example
			// "urn:x/Item".
			var element = ElementRegistry.Find<SimpleElement> ( elementNamespace + "/" + localName);
			if ( element == null )
			{
				element = new SimpleElement (localName, elementNamespace);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public SimpleElement (string localName, string elementNamespace) : base (localName, elementNamespace)
		{
		}

		public void Write(XmlWriter writer, SerializationContext context)
		{
			// A null local name makes Write output nothing at all.
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
