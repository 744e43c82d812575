/*
 * Looks up or creates an element definition keyed by namespace and local name, then writes it to
 * an XmlWriter as an element with no content.
 */
using System.Xml;

namespace lznoe
{
	internal class EmptyElementDefinition : obxte
	{
		public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:x" and "item" give
			// "urn:x/item".
			EmptyElementDefinition definition = qzkvc.ymuqp<EmptyElementDefinition>(namespaceUri + "/" + localName);
			if (definition == null)
			{
				definition = new EmptyElementDefinition(localName, namespaceUri);
				qzkvc.ghwff(definition);
			}
			return definition;
		}

		public EmptyElementDefinition(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, heaux context)
		{
			if (this.eflsk != null)
			{
				// Start and end are written back to back, so nothing goes inside the element; when
				// eflsk is null, nothing is written.
				writer.WriteStartElement(xazjk.gvupz(this.wvgkm), this.eflsk, this.wvgkm);
			}
			if (this.eflsk != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
