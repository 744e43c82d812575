/*
 * Finds or creates and registers element-name objects keyed by namespace and local name, and
 * writes one as an empty XML element.
 */
using System;
using System.Xml;

namespace brisalix
{
	class ElementName : hwxsq
	{
	public static ElementName GetOrCreate(String localName, String namespaceUri)
	{
		// Key example: namespace "urn:a" and name "b" give "urn:a/b".
		ElementName elementName = taooa.wploa<ElementName>(namespaceUri + "/" + localName);
		if(elementName is null)
		{
			elementName = new ElementName(localName, namespaceUri);
			taooa.ipcex(elementName);
		}
		return elementName;
	}
	public ElementName(String localName, String namespaceUri) : base(localName, namespaceUri)
	{
	}
	public void WriteTo(XmlWriter writer, vdqsa context)
	{
		if(ncfjp != null)
		{
			// Nothing is written when ncfjp is null; otherwise the end element follows at once.
			writer.WriteStartElement(eiqvt.mtaps(faczi), ncfjp, faczi);
		}
		if(ncfjp != null)
		{
			writer.WriteEndElement();
		}
	}
	}
}
