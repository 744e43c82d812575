/*
 * Writes an XML element with no content, and shares one instance per namespace and name through a
 * lookup-then-register cache.
 */
using System.Xml;


namespace anqtx
{
	
	internal class XmlEmptyElement : bwmvb
	{
	public static XmlEmptyElement GetOrCreate(string elementName, string xmlNamespace)
	{
		// The cache key joins namespace and name with a slash, so "urn:x" and "a" give "urn:x/a".
		XmlEmptyElement element = lwocp.glybm<XmlEmptyElement>(xmlNamespace + "/" + elementName);
		if( !(element != null) ){
		element = new XmlEmptyElement(elementName, xmlNamespace);
		lwocp.juknk(element);
		}		return element;
	}

		public XmlEmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace){}

		public void Write(XmlWriter writer, scmue context)
		{
		// Start and end are written back to back, so the element has no content; when vxmgv is
		// null, nothing is written.
		if( !(vxmgv == null) ){
		{
		writer.WriteStartElement(cuaui.pxnjz(wgare), vxmgv, wgare);
		}
		}
		if( vxmgv != null ){
		writer.WriteEndElement();
		}
		}
	}
}
