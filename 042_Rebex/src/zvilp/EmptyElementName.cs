/*
 * Caches element names by namespace and local name, reusing one instance per key, and writes each
 * name as a start tag closed right away with no content, so the XmlWriter emits an empty element.
 */
using System.Xml;

namespace zvilp
{
	internal class EmptyElementName : bqhrd

	{
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name with a slash, so "urn:a" and "item"
			// give "urn:a/item".
			EmptyElementName elementName = ehrrm.sicpl<EmptyElementName>(namespaceUri + @"/" + localName);

			if (elementName == null)
			{
				elementName = new EmptyElementName(localName, namespaceUri);
				ehrrm.nrifj(elementName);
			}
			return elementName;
		}

		public EmptyElementName(
			string localName
			, string namespaceUri)
			:
			base(
				localName
				, namespaceUri)
		{
		}

		public void WriteEmptyElement(XmlWriter writer, kffnq context)
		{
			if(qpsll != null)
			{
				// The prefix comes from the namespace. When the local name is null, nothing is
				// written at all.
				writer.WriteStartElement(wnqgs.adjtw(fslmq), qpsll, fslmq);
			}

			if(qpsll != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
