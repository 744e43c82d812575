/*
 * Reuses one XML element object per namespace and local name, and writes it as an empty element
 * when qcfta is set.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Rebex.Mail;
namespace itdtf;
internal class aeslh: tldsi
{
	public static aeslh vbokf(string localName, string namespaceUri)
	{
		// The key joins namespace and local name with a slash, e.g. "urn:x" and "a" give
		// "urn:x/a".
		aeslh element = gnvcc.cgnhy<aeslh>(namespaceUri + "/" + localName);
		if (element == null)
		{
			element = new aeslh(localName, namespaceUri);
			gnvcc.iqvmd(element);
		}
		return element;
	}
	public aeslh(string localName, string namespaceUri): base(localName, namespaceUri)
	{
	}
	public void fyagj(XmlWriter writer, dqxam context)
	{
		if (qcfta != null)
		{
			writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
		}
		// Start and end tags both need qcfta set, so they are always written as a pair.
		if (qcfta != null)
		{
			writer.WriteEndElement();
		}
	}
}
