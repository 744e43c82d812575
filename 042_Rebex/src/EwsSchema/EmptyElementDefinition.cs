/*
 * Represents an XML element with no content, reusing one cached instance per namespace and name
 * and writing it as a start tag followed immediately by an end tag.
 */
using System;



using System.Xml;

namespace EwsSchema
{
internal class EmptyElementDefinition : ElementDefinition
{




public static EmptyElementDefinition GetOrCreate(System.String name, System.String elementNamespace)
	{
		// The cache key joins namespace and name, so "ns" and "Item" look up "ns/Item".
		EmptyElementDefinition definition = DefinitionCache.Find<EmptyElementDefinition>(elementNamespace + "/" + name);
		if (definition == null)
		{
			definition = new EmptyElementDefinition(name, elementNamespace);
			DefinitionCache.Add(definition);
		}
		return definition;
	}




public EmptyElementDefinition(System.String name, System.String elementNamespace) : base(name, elementNamespace)
	{
	}




/// <summary>
/// With a null name nothing is written, and because both checks test the same value, start and end
/// tags stay paired.
/// </summary>
public void Write(System.Xml.XmlWriter writer, SerializationContext context)
	{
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
