/*
 * Fetches or creates element descriptors keyed by namespace and local name, and writes one as an
 * empty XML element.
 */
using System.Xml;

namespace ixcdq;

internal class ElementDescriptor : tfike
{
	public static ElementDescriptor GetOrCreate(string localName, string namespaceUri)
	{
		// The key joins namespace and name, so "urn:a" and "item" give "urn:a/item".
		ElementDescriptor descriptor = napkb.rymcn<ElementDescriptor>($"{namespaceUri}/{localName}");
		if (descriptor == null)
		{
			descriptor = new ElementDescriptor(localName, namespaceUri);
			napkb.uwjop(descriptor);
		}
		return descriptor;
	}

	public ElementDescriptor(string localName, string namespaceUri)
		: base(localName, namespaceUri)
	{
	}

	public void WriteElement(XmlWriter writer, pzyat context)
	{
		// A null zlvor writes nothing.
		if (zlvor != null)
		{
			writer.WriteStartElement(bdopf.yjpms(njrdy), zlvor, njrdy);
		}
		if (zlvor != null)
		{
			writer.WriteEndElement();
		}
	}
}
