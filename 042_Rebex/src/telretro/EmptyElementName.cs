/*
 * Writes a content-free XML element to an XmlWriter, reusing instances fetched by a
 * namespace-slash-local-name key.
 */
using System;
using System.Xml;
using telretro;

namespace telretro
{
internal class EmptyElementName : woczo
{
public static EmptyElementName GetOrCreate(String localName, String namespaceUri)
{
// The key joins the namespace and local name with a slash, for example "urn:a/item".
EmptyElementName name = zdnuw.qjndl<EmptyElementName>(namespaceUri + "/" + localName);
if (name == null)
{
name = new EmptyElementName(localName, namespaceUri);
zdnuw.ccelz(name);
}
return name;
}
public EmptyElementName(String localName, String namespaceUri)
: base(localName, namespaceUri)
{
}
public void Write(XmlWriter writer, keumh context)
{
// Both calls share this check, so a null efknt writes nothing and the output stays balanced.
if (efknt != null)
{
writer.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
}
if (efknt != null)
{
writer.WriteEndElement();
}
}
}
}
