/*
 * Writes an element with no content; GetOrCreate keeps one registered instance per namespace and
 * name, creating and registering it on first request.
 */
using System.Xml;

namespace anqtx {
	class EmptyElement : ElementDefinition {
		public static EmptyElement GetOrCreate(string name, string xmlNamespace) {
			// The registry key joins namespace and name with a slash, e.g. "ns/item".
			EmptyElement element = ElementRegistry.Find<EmptyElement>(xmlNamespace + "/" + name);
			if (element == null) {
				element = new EmptyElement(name, xmlNamespace);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public EmptyElement(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
		}

		public void Write(XmlWriter writer, WriteContext context) {
			// A null TagName writes nothing, and the matching check below keeps start and end
			// balanced.
			if (this.TagName != null) {
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.XmlNamespace), this.TagName, this.XmlNamespace);
			}
			if (this.TagName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
