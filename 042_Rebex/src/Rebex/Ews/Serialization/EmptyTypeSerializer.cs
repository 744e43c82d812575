/*
 * Writes an element that carries no content. GetInstance looks in XmlTypeSerializerCache for a
 * serializer for the given name and namespace, and on a miss creates and registers one. Write then
 * puts out a start and end element pair with nothing between them.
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
	internal class EmptyTypeSerializer : XmlTypeSerializer
	{
		public static EmptyTypeSerializer GetInstance(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name with a slash, e.g. "urn:x" and "Empty"
			// give "urn:x/Empty".
			EmptyTypeSerializer serializer = XmlTypeSerializerCache.Find<EmptyTypeSerializer>(namespaceUri + "/" + localName);
			if (serializer == null)
			{
				serializer = new EmptyTypeSerializer(localName, namespaceUri);
				XmlTypeSerializerCache.Register(serializer);
			}
			return serializer;
		}

		public EmptyTypeSerializer(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		/// <summary>
		/// When ElementName is null, Write emits nothing at all.
		/// </summary>
		public void Write(XmlWriter writer, EmptyType value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.ElementName, this.NamespaceUri);
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
