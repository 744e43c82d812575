/*
 * Shares one element per namespace and name, and writes it as an XML element with nothing inside.
 */
using System.Xml;

namespace yplzm;

internal class EmptyElement : ijiyd
{
	public static EmptyElement GetOrCreate(string name, string namespaceUri)
	{
		// The lookup key joins namespace and name with a slash, e.g. "urn:x/item"; null means
		// nothing registered yet.
		EmptyElement element = vqeau.ztdaj<EmptyElement>($"{namespaceUri}/{name}");
		if (element == null)
		{
			element = new EmptyElement(name, namespaceUri);
			vqeau.yvvsd(element);
		}
		return element;
	}

	public EmptyElement(string name, string namespaceUri)
		: base(name, namespaceUri)
	{
	}

	/// <summary>
	/// Writes nothing when zqjae is null; both checks test zqjae, so the start and end tags stay
	/// paired.
	/// </summary>
	public void Write(XmlWriter writer, mkmqz context)
	{
		if (zqjae != null)
		{
			writer.WriteStartElement(hfhmo.gcrgm(mwoor), zqjae, mwoor);
		}
		if (zqjae != null)
		{
			writer.WriteEndElement();
		}
	}
}
