/*
 * Caches element names by namespace and local name, and writes each one as an empty element with
 * its namespace's prefix.
 */
using System.Xml;

namespace EwsSchema
{
internal class XmlElementName : XmlQualifiedNameBase
{
public static XmlElementName GetOrCreate(string localName,string namespaceUri)
{
// The key joins namespace and local name, for example "urn:x/Item".
XmlElementName name=XmlNameCache.Find<XmlElementName>(namespaceUri+"/"+localName);
if(name==null)
{
name=new XmlElementName(localName,namespaceUri);
XmlNameCache.Add(name);
}
return name;
}
public XmlElementName(string localName,string namespaceUri):base(localName,namespaceUri)
{
}
/// <summary>
/// Hides the base WriteTo, so calls through a base-typed reference skip it.
/// </summary>
public new void WriteTo(XmlWriter writer,XmlWriteContext context)
{
if(LocalName!=null)
{
writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri),LocalName,NamespaceUri);
}
if(LocalName!=null)
{
writer.WriteEndElement();
}
}
}
}
