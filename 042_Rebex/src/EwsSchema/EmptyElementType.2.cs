/*
 * Writes an element with no content, reusing one registered instance per namespace-and-name key so
 * repeated requests share it.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace EwsSchema;

internal class EmptyElementType : SchemaType
{
	public static EmptyElementType GetOrCreate(string name, string namespaceUri)
	{
		// The lookup key joins namespace and name with a slash, e.g. "urn:a" and "Item" give
		// "urn:a/Item".
		EmptyElementType emptyElementType = TypeRegistry.Find<EmptyElementType>(namespaceUri + "/" + name);
		if (emptyElementType == null)
		{
			emptyElementType = new EmptyElementType(name, namespaceUri);
			TypeRegistry.Register(emptyElementType);
		}
		return emptyElementType;
	}

	public EmptyElementType(string name, string namespaceUri)
		: base(name, namespaceUri)
	{
	}

	public void Write(XmlWriter writer, WriteContext context)
	{
		if (ElementName != null)
		{
			// A null ElementName writes nothing; otherwise start and end come back to back,
			// leaving the element empty.
			writer.WriteStartElement(Namespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
		}
		if (ElementName != null)
		{
			writer.WriteEndElement();
		}
	}
}
