/*
 * Writes an XML element with no content; GetOrCreate looks an instance up by a namespace-and-name
 * key, building one and passing it to rzkcu.kofnn if the lookup returns null.
 */
using System.Xml;

namespace ryebm;

internal class EmptyXmlElement : zhnmx
{
	public static EmptyXmlElement GetOrCreate(string name, string namespaceUri)
	{
		// The key joins namespace and name with a slash: "urn:a" and "b" give "urn:a/b".
		EmptyXmlElement element = rzkcu.djmqq<EmptyXmlElement>(namespaceUri + "/" + name);
		if (element == null)
		{
			element = new EmptyXmlElement(name, namespaceUri);
			rzkcu.kofnn(element);
		}
		return element;
	}

	public EmptyXmlElement(string name, string namespaceUri)
		: base(name, namespaceUri)
	{
	}

	public void Write(XmlWriter writer, tdvkr context)
	{
		// If uuadb is null, nothing is written; otherwise the start and end tags come back to
		// back, so the element is empty.
		if (uuadb != null)
		{
			writer.WriteStartElement(xlhnr.trxjy(xvyjy), uuadb, xvyjy);
		}
		if (uuadb != null)
		{
			writer.WriteEndElement();
		}
	}
}
