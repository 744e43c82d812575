/*
 * Represents XML elements that never have content, keeps one shared instance per namespace and
 * name in a registry, and writes each as a start tag closed at once.
 */
using System.Xml;

namespace EwsXml {
    internal class EmptyElement : ElementDefinition {
		public static EmptyElement GetOrCreate(string name, string namespaceUri) {
			// The lookup key joins the namespace and name with a slash, so namespace "urn:a" and
			// name "B" give "urn:a/B"; a miss creates and registers a new instance.
			EmptyElement item = ElementRegistry.Find<EmptyElement>($"{namespaceUri}/{name}");
			if (item == null) {
				item = new EmptyElement(name, namespaceUri);
				ElementRegistry.Register(item);
			}
			return item;
		}
		public EmptyElement(string name, string namespaceUri) : base(name, namespaceUri) { }

		public void Write(XmlWriter writer, ElementValue value) {
			// With a null local name, nothing is written.
			if (LocalName != null)
				writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			if (LocalName != null)
				writer.WriteEndElement();
		}
	}
}
