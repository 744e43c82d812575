/*
 * Defines an XML element with no content, shared through a cache keyed by namespace and name, and
 * writes it as an empty start and end pair.
 */
using System.Xml;

namespace Rebex.Ews.Schema
{
	internal class EmptyElementDefinition: ElementDefinition
	{
		public static EmptyElementDefinition GetOrCreate(string name, string ns)
		{
			// The cache key joins namespace and name with a slash, such as "ns/item".
			EmptyElementDefinition definition = DefinitionCache.Find<EmptyElementDefinition>(ns + "/" + name);
			if (definition == null)
			{
				// On a miss, the new definition is added so later calls reuse it.
				definition = new EmptyElementDefinition(name, ns);
				DefinitionCache.Add(definition);
			}

			return definition;
		}
		public EmptyElementDefinition(string name, string ns): base(name, ns)
		{
		}
		public void Write(System.Xml.XmlWriter writer, SerializationContext context)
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
