/*
 * Writes a paged view as XML. GetInstance returns a cached serializer keyed by namespace and local
 * name, creating and registering one on a cache miss. Write wraps the view's optional
 * MaxEntriesReturned child in an element named by ElementName, in that serializer's namespace.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Xml;
using System.Xml.Schema;
using Microsoft.Win32;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	internal class PagedViewSerializer : XmlTypeSerializer
	{
		public static PagedViewSerializer GetInstance(string localName, string namespaceUri)
		{
			// Key example: namespace "urn:x" and name "View" give "urn:x/View".
			PagedViewSerializer serializer = XmlTypeSerializerCache.Find<PagedViewSerializer>(namespaceUri + "/" + localName);
			if (serializer == null)
			{
				serializer = new PagedViewSerializer(localName, namespaceUri);
				XmlTypeSerializerCache.Register(serializer);
			}
			return serializer;
		}

		public PagedViewSerializer(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, PagedView value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.ElementName, this.NamespaceUri);
			}
			// MaxEntriesReturned is written only when the view flags it as set. Otherwise the
			// element stays empty.
			if (value.HasMaxEntriesReturned)
			{
				// The child always uses the Exchange types namespace, whatever NamespaceUri the
				// wrapper has.
				XmlValueWriter.WriteValue(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueFormat.Integer);
			}
			// With a null ElementName, only the bare child is written, with no wrapper around it.
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
