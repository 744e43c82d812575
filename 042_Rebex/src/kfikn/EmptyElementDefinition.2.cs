/*
 * Reuses or creates one definition per namespace and name, and writes it as an element with no
 * content when the inherited kuzhv field is set.
 */
using System.Xml;

namespace kfikn {
	internal class EmptyElementDefinition : jijhb {
		public static EmptyElementDefinition GetOrCreate(string name, string xmlNamespace) {
			// The lookup key joins namespace and name with a slash, so "urn:a" and "item" give
			// "urn:a/item".
			EmptyElementDefinition definition = pdlki.ackyd<EmptyElementDefinition>(xmlNamespace + "/" + name);
			if (definition == null) {
				definition = new EmptyElementDefinition(name, xmlNamespace);
				pdlki.khlbe(definition);
			}
			return definition;
		}

		public EmptyElementDefinition(string name, string xmlNamespace) : base(name, xmlNamespace) {
		}

		public void WriteTo(XmlWriter writer, qfkan context) {
			if (kuzhv != null) {
				writer.WriteStartElement(rhoog.lmsqn(qfryj), kuzhv, qfryj);
			}
			// Same check as the start, so the end element is written only when a start element
			// was.
			if (kuzhv != null) {
				writer.WriteEndElement();
			}
		}
	}
}
