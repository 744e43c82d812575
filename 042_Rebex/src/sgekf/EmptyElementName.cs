/*
 * Reuses or creates shared element-name instances keyed by namespace and local name; Write emits
 * the element with no content.
 */
namespace sgekf
{
#nullable disable warnings

using System.Xml;

	internal class EmptyElementName : pcysl
	{
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri)
		{
			// Key joins namespace and name, e.g. "urn:a" and "b" give "urn:a/b".
			EmptyElementName element = aenhr.dgpeu<EmptyElementName>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyElementName(localName, namespaceUri);
				// Registered so later calls reuse this instance.
				aenhr.gdpdu(element);

			}
			return element;
		}

		public EmptyElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, otxuh context)
		{
			if (txkaf != null)
			{
				writer.WriteStartElement(qghsu.rndig(wgxek), txkaf, wgxek);
			}
			// Same check as above, so an end tag is written only after a start tag.
			if (txkaf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
