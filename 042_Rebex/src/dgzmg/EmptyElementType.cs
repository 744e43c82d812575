/*
 * Keeps one shared instance per namespace and name pair, and writes it to XML as an element with
 * no content.
 */
using System.Xml;
namespace dgzmg
{
	internal class EmptyElementType : bhfpd
	{
		public static EmptyElementType GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, e.g. "urn:a/item".
			EmptyElementType element = vkteg.djsig<EmptyElementType>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new EmptyElementType(name, namespaceUri);
				vkteg.sptxd(element);
			}
			return element;
		}

		public EmptyElementType(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, hkmcf context)
		{
			if (nechu != null)
			{
				// Start and end tags are written back to back, so the element stays empty; nothing
				// is written when nechu is null.
				writer.WriteStartElement(rgybc.riyet(deuaw), nechu, deuaw);
			}
			if (nechu != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
