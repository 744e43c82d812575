/*
 * Looks up a shared element name by namespace and local name, creating and registering one on a
 * miss; Write emits the name as an empty element.
 */
using System.Xml;
namespace kweew
{
internal class QualifiedElementName : eupgl
{
public static QualifiedElementName GetOrCreate(string localName, string namespaceUri)
{
// For example, local name "a" in namespace "urn:x" gives the key "urn:x/a".
QualifiedElementName name = qyxrb.mdnwh<QualifiedElementName>(namespaceUri + "/" + localName);
if (name == null)
{
name = new QualifiedElementName(localName, namespaceUri);
qyxrb.xgswa(name);
}
return name;
}
public QualifiedElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
{
}
public void Write(XmlWriter writer, hbacs context)
{
if (rlgsq != null)
{
writer.WriteStartElement(ywnyg.dnmte(lsbmw), rlgsq, lsbmw);
}
// This repeats the earlier check, so an end tag is written only after a matching start tag.
if (rlgsq != null)
{
writer.WriteEndElement();
}
}
}}
