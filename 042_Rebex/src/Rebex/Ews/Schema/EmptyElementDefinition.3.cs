/*
 * Describes an XML element that has no content, reused through a cache keyed by namespace and
 * local name, and writes it as a start tag that is closed at once.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;
using Rebex.Security.Certificates;

#nullable enable

namespace Rebex.Ews.Schema;

internal class EmptyElementDefinition : ElementDefinition
{
	public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
	{
		// The cache key joins the namespace and local name with a slash, so "urn:x" and "Item"
		// give "urn:x/Item". On a miss, a new definition is created and added to the cache.
		EmptyElementDefinition definition = ElementDefinitionCache.Find<EmptyElementDefinition>(namespaceUri + "/" + localName);
		if (definition == null)
		{
			definition = new EmptyElementDefinition(localName, namespaceUri);
			ElementDefinitionCache.Add(definition);
		}
		return definition;
	}

	public EmptyElementDefinition(string localName, string namespaceUri)
		: base(localName, namespaceUri)
	{
	}

	public void Write(System.Xml.XmlWriter writer, SerializationContext context)
	{
		// When the local name is null, nothing is written. The start and end calls use the same
		// check, so they always come in pairs.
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
