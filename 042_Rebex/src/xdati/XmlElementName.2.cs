/*
 * Provides XML element names that are reused through a lookup keyed by namespace and local name,
 * and writes them as empty elements.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml;
namespace xdati{
class XmlElementName : ldoge
{
/// <summary>
/// The key joins namespace and local name with a slash, so "urn:x" and "a" give "urn:x/a"; a new
/// name is created and registered only when the lookup returns null.
/// </summary>
public static XmlElementName GetOrCreate(string localName,string namespaceUri){XmlElementName name;name=tgfxx.hdzld<XmlElementName>(namespaceUri+"/"+localName);if (name==null){name=new XmlElementName(localName,namespaceUri);tgfxx.jcoza(name);}return name;}
public XmlElementName(string localName,string namespaceUri):base(localName,namespaceUri){}
/// <summary>
/// When psvfi is null nothing is written; otherwise the start and end tags are written back to
/// back, with the prefix derived from the namespace bnije.
/// </summary>
public void WriteElement(System.Xml.XmlWriter writer,vxaph context){if (psvfi!=null){writer.WriteStartElement(cgolf.gewhe(bnije),psvfi,bnije);}if (psvfi!=null){writer.WriteEndElement();}}
}

}
