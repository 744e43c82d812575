/*
 * Caches element names by namespace and local name, and writes each one out as an empty, prefixed
 * XML element.
 */
using System.Xml;
using Rebex;
using Rebex.Mail;
using Rebex.Net;

namespace EwsXml
{
	internal class ElementName : QualifiedName
	{
		public static ElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins the namespace URI and local name with a slash, so "urn:a" and "Item"
			// give "urn:a/Item".
			ElementName element = NameCache.Find<ElementName>(namespaceUri + "/" + localName);
			bool flag = element == null;
			if (flag)
			{
				element = new ElementName(localName, namespaceUri);
				NameCache.Add(element);
			}
			return element;
		}

		public ElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, WriterContext context)
		{
			// A null local name writes nothing; otherwise the start and end tags are written back
			// to back.
			bool flag = this.LocalName != null;
			if (flag)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
			}
			bool flag2 = this.LocalName != null;
			if (flag2)
			{
				writer.WriteEndElement();
			}
		}
	}
}
