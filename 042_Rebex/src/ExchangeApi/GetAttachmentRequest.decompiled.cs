/*
 * Describes an XML element with no content, reused through a shared registry keyed by namespace
 * and name, and written as an empty element.
 */
using System.Xml;
using System.Xml.XPath;

namespace ExchangeApi
{
	internal class EmptyElement : ElementBase
	{
		public static EmptyElement GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key is the namespace, a slash, then the name.
			EmptyElement val = ElementRegistry.Find<EmptyElement>(namespaceUri + "/" + name);
			if (val == null)
			{
				val = new EmptyElement(name, namespaceUri);
				ElementRegistry.Register(val);
			}
			return val;
		}

		public EmptyElement(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, WriteContext context)
		{
			// A null Name writes nothing at all.
			if (Name != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
			}
			if (Name != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
