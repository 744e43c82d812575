/*
 * Writes elements that never carry content. Definitions are shared under a namespace-and-name key,
 * and writing emits a start tag followed at once by its end tag.
 */
using System.Xml;

namespace hbhcc
{
	internal class EmptyElementDefinition : vjmye
	{
		public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
		{
			// For example, name "item" in namespace "urn:a" gives the key "urn:a/item". A null
			// result means no definition is found, so one is created and passed to cghzs.eblxw.
			EmptyElementDefinition definition = cghzs.izbmr<EmptyElementDefinition>(namespaceUri + "/" + name);
			if (definition == null)
			{
				definition = new EmptyElementDefinition(name, namespaceUri);
				cghzs.eblxw(definition);
			}
			return definition;
		}

		public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteElement(XmlWriter writer, eoibs value)
		{
			if (this.bfjxl != null)
			{
				writer.WriteStartElement(pobox.syisj(this.uqdqh), this.bfjxl, this.uqdqh);
			}
			// This repeats the earlier check, so an end tag is written only after a matching start
			// tag. When bfjxl is null, nothing is written.
			if (this.bfjxl != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
