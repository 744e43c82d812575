/*
 * Returns a shared element per namespace and local name, creating and registering one on a miss,
 * and writes it as an empty XML element.
 */
using System.Xml;

namespace pndmn
{
internal class CachedElement : fpmpq
{
public static CachedElement GetOrCreate(string localName, string namespaceUri)
{
// The lookup key joins both names with a slash, e.g. "urn:a" and "b" give "urn:a/b".
var element = kelvn.aocue<CachedElement>(namespaceUri + "/" + localName);
if (element == null)
{
element = new CachedElement(localName, namespaceUri);
kelvn.oxhkp(element);
}
return element;
}

public CachedElement(string localName, string namespaceUri) : base(localName, namespaceUri)
{
}

public void WriteTo(XmlWriter writer, qswyb context)
{
if (iejdl != null)
{
// The prefix is taken from the namespace value.
writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
}
if (iejdl != null)
{
writer.WriteEndElement();
}
}
}
}
