/*
 * Writes a contentless XML element, reusing instances through a cache keyed by namespace and name.
 */
using System.Xml;

namespace EwsXml;

internal class EmptyElementType : XmlElementType
{
	public static EmptyElementType GetOrCreate(string name, string ns)
	{
		// The key joins namespace and name, e.g. "urn:a" and "Item" give "urn:a/Item".
		EmptyElementType obj = ElementTypeCache.Find<EmptyElementType>(ns + "/" + name);
		if (obj == null)
		{
			obj = new EmptyElementType(name, ns);
			ElementTypeCache.Register(obj);
		}
		return obj;
	}

	public EmptyElementType(string name, string ns)
		: base(name, ns)
	{
	}

	public void WriteTo(XmlWriter writer, SerializationContext context)
	{
		// A null LocalName writes nothing; both checks must agree so start and end stay paired.
		if (LocalName != null)
		{
			writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), LocalName, Namespace);
		}
		if (LocalName != null)
		{
			writer.WriteEndElement();
		}
	}
}
