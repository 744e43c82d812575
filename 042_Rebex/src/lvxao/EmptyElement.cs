/*
 * Caches elements by namespace and local name, and writes each as an XML element with no content.
 */
namespace lvxao;

internal class EmptyElement : omdvo
{
	public static EmptyElement GetOrCreate(string localName, string namespaceUri)
	{
		// The lookup key joins namespace and local name with a slash, so "urn:a" and "b" give
		// "urn:a/b".
		EmptyElement element = xpast.rustw<EmptyElement>(namespaceUri + "/" + localName);
		if (element == null)
		{
			element = new EmptyElement(localName, namespaceUri);
			// Registering the new element lets later calls with the same key find it.
			xpast.sqtpb(element);
		}
		return element;
	}

	public EmptyElement(string localName, string namespaceUri)
		: base(localName, namespaceUri)
	{
	}

	public void Write(System.Xml.XmlWriter writer, qepqb options)
	{
		// When deqia is null nothing is written; otherwise an end tag follows the start tag
		// directly.
		if (deqia != null)
		{
			writer.WriteStartElement(sphqa.nhaxu(ykwbj), deqia, ykwbj);
		}
		if (deqia != null)
		{
			writer.WriteEndElement();
		}
	}
}
