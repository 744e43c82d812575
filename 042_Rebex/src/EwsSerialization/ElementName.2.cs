/*
 * Looks up element names by namespace and local name in a shared cache, creating and adding one on
 * a miss, and writes the name as an empty XML element.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.TimeZones;
using Rebex.Net;
using Rebex.IO.Certificates;
namespace EwsSerialization
{
internal class ElementName : QualifiedName
{
public static ElementName Get(string localName, string namespaceUri)
{
// The lookup key joins namespace and local name with a slash, so "urn:a" and "Item" look up
// "urn:a/Item".
ElementName name = QualifiedNameCache.Find<ElementName>(namespaceUri + "/" + localName);
if (name == null)
{
name = new ElementName(localName, namespaceUri);
QualifiedNameCache.Add(name);
}
return name;
}
public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
{
}
public void WriteElement(XmlWriter writer, WriteContext context)
{
if (LocalName != null)
{
writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
}
// Repeating the check keeps the end element paired with the start, so a null local name writes
// nothing at all.
if (LocalName != null)
{
writer.WriteEndElement();
}
}
}
}
