/*
 * Writes XML for paging settings and for empty settings, with one reusable definition per
 * namespace and element name. Get looks up DefinitionCache first and only creates and registers a
 * definition on a miss. Write opens a wrapper element only when LocalName is set.
 */
namespace Rebex.Ews.Serialization {
	internal class PagingElementDefinition : ElementDefinition {
		public static PagingElementDefinition Get(string name, string namespaceUri) {
			// The cache key joins namespace and name with a slash: namespace "urn:x" and name
			// "Paging" give "urn:x/Paging".
			PagingElementDefinition definition = DefinitionCache.Find<PagingElementDefinition>(namespaceUri + "/" + name);
			if (definition == null) {
				definition = new PagingElementDefinition(name, namespaceUri);
				DefinitionCache.Add(definition);
			}
			return definition;
		}

		public PagingElementDefinition(string name, string namespaceUri) : base(name, namespaceUri) {
		}

		public void Write(System.Xml.XmlWriter writer, PagingSettings settings) {
			// With a null LocalName, children go straight into whatever element the caller has
			// open.
			if (LocalName != null) {
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			// When unset, no child is written, leaving an empty wrapper or no output.
			if (settings.HasMaxEntriesReturned) {
				XmlValueWriter.WriteElement(writer, settings.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ValueKind.Int32);
			}
			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}
}


namespace Rebex.Ews.Serialization {
	internal class EmptyElementDefinition : ElementDefinition {
		public static EmptyElementDefinition Get(string name, string namespaceUri) {
			EmptyElementDefinition definition = DefinitionCache.Find<EmptyElementDefinition>(namespaceUri + "/" + name);
			if (definition == null) {
				definition = new EmptyElementDefinition(name, namespaceUri);
				DefinitionCache.Add(definition);
			}
			return definition;
		}

		public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri) {
		}

		/// <summary>
		/// The settings are not read, so the output is an empty element, or nothing when LocalName
		/// is null.
		/// </summary>
		public void Write(System.Xml.XmlWriter writer, EmptyElementSettings settings) {
			if (LocalName != null) {
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}
			if (LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
