/*
 * Finds or creates an element definition keyed by namespace and name, and writes it as an empty
 * XML element when cblyl is set.
 */
using System.Xml;

namespace yfzek
{
	internal class SimpleElementDefinition : mxxoh
	{
		public static SimpleElementDefinition GetOrCreate(string name, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:a" and "item" give
			// "urn:a/item".
			SimpleElementDefinition definition = cxggj.qakjw<SimpleElementDefinition>(namespaceUri + "/" + name);
			if (definition == null)
			{
				definition = new SimpleElementDefinition(name, namespaceUri);
				cxggj.hdkie(definition);
			}
			return definition;
		}

		public SimpleElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, pmnsx options)
		{
			if (cblyl != null)
			{
				// Start and end are written back to back, giving an element with no content;
				// nothing is written when cblyl is null.
				writer.WriteStartElement(hador.ijlcm(mgrlf), cblyl, mgrlf);
			}
			if (cblyl != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
