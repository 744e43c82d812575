/*
 * Returns one shared ElementName per namespace and local name, looked up in NameCache and created
 * and registered on a miss, and writes that name as an empty XML element using its namespace's
 * prefix.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Ews.Internal;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Represents an XML element name that is shared per namespace and local name.
	/// </summary>
	internal class ElementName : QualifiedName
	{
		public static ElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name with a slash, so "urn:a" and "Item"
			// give "urn:a/Item".
			ElementName name = NameCache.Find<ElementName>(namespaceUri + "/" + localName);
			if (name == null)
			{
				name = new ElementName(localName, namespaceUri);
				NameCache.Add(name);
			}
			return name;
		}

		public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, WriteContext context)
		{
			// A null LocalName writes nothing; otherwise the start and end calls always pair,
			// producing an empty element.
			if (LocalName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
