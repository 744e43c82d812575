/*
 * Looks up an element object by namespace and local name, creating one when none is found, and
 * writes it as an XML element with a start tag followed directly by its end tag.
 */
using System.Xml;

namespace orajx;

internal class EmptyElement : spxqb
{
    public static EmptyElement GetOrCreate(string localName, string namespaceUri)
    {
        // The lookup key joins namespace and local name with a slash, so "urn:x" and "a" give
        // "urn:x/a".
        EmptyElement element = ozjys.tuzyi<EmptyElement>(namespaceUri + "/" + localName);
        if (element == null)
        {
            element = new EmptyElement(localName, namespaceUri);
            ozjys.mzjwl(element);
        }
        return element;
    }

    public EmptyElement(string localName, string nsUri) : base(localName, nsUri)
    {
    }

    public void WriteTo(XmlWriter writer, hapaw options)
    {
        // Nothing is written when lpvts is null; otherwise it is the local name, jqlxc the
        // namespace, and the prefix comes from jqlxc.
        if (lpvts != null)
        {
            writer.WriteStartElement(zlufo.lwtct(jqlxc), lpvts, jqlxc);
        }
        if (lpvts != null)
        {
            writer.WriteEndElement();
        }
    }
}
