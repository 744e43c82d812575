/*
 * Writes an empty XML element, reusing a definition looked up by namespace and local name before
 * creating one.
 */
using System.Xml;

namespace hfpbg
{
	internal class EmptyElementDefinition : brpds
	{
		public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			EmptyElementDefinition definition = hnyek.wtspy<EmptyElementDefinition>(namespaceUri + "/" + localName);
			if (definition == null)
			{
				definition = new EmptyElementDefinition(localName, namespaceUri);
				hnyek.oowzj(definition);
			}
			return definition;
		}
		public EmptyElementDefinition(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		public void Write(XmlWriter writer, vjwdd context)
		{
			// With a null hjojw nothing is written; otherwise the end tag follows the start tag
			// directly, so the element has no content.
			if (hjojw != null)
				writer.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			if (hjojw != null)
				writer.WriteEndElement();
		}
	}
}
