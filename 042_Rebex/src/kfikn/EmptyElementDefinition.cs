/*
 * Builds contentless element definitions, reused through a lookup keyed by namespace and name, and
 * writes each as an empty XML element.
 */
using System.Xml;

namespace kfikn
{
	internal class EmptyElementDefinition : jijhb
	{
		public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
		{
			// Namespace "urn:a" and name "item" give the key "urn:a/item".
			EmptyElementDefinition element = pdlki.ackyd<EmptyElementDefinition>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new EmptyElementDefinition(name, namespaceUri);
				pdlki.khlbe(element);
			}
			return element;
		}

		public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, smnuu context)
		{
			if (kuzhv != null)
			{
				writer.WriteStartElement(rhoog.lmsqn(qfryj), kuzhv, qfryj);
			}
			// Repeats the check above, so an end tag is written only after its start tag.
			if (kuzhv != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
