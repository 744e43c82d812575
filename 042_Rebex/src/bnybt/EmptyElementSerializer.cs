/*
 * Writes an XML element with no content, keeping one serializer per namespace and name pair in a
 * shared lookup that later calls reuse.
 */
namespace bnybt
{
	internal class EmptyElementSerializer : txbmh
	{
		public static EmptyElementSerializer GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			EmptyElementSerializer element = lnrwg.cjxsq<EmptyElementSerializer>(namespaceUri + "/" + name);
			if (element == null) {
				element = new EmptyElementSerializer(name, namespaceUri);
				lnrwg.amtej(element);
			}

			return element;
		}

		public EmptyElementSerializer(string name, string namespaceUri) : base(name, namespaceUri)
		{ }

		public void Write(System.Xml.XmlWriter writer, yfrbf context)
		{
			// Start and end are written back to back, so the element has no content; nothing is
			// written when tdhnb is null.
			if (tdhnb != null)
				writer.WriteStartElement(ppisx.xnumq(xfzde), tdhnb, xfzde);

			if (tdhnb != null)
				writer.WriteEndElement();
		}
	}
}
