/*
 * Keeps one shared instance per namespace and name, and writes an instance as an empty XML element
 * when eflsk is set.
 */
using System.Xml;

namespace lznoe;

internal class SimpleElementType : obxte
{
    public static SimpleElementType GetOrCreate(string name, string xmlns)
    {
        // The lookup key is namespace, slash, name: "urn:x" and "item" give "urn:x/item".
        var found = qzkvc.ymuqp<SimpleElementType>(xmlns + "/" + name);
        if (found == null)
        {
            found = new SimpleElementType(name, xmlns);
            qzkvc.ghwff(found);
        }
        return found;
    }

    public SimpleElementType(string name, string xmlns)
        : base(name, xmlns)
    {
    }

    public void WriteTo(XmlWriter writer, icuft options)
    {
        if (eflsk is { } textValue)
        {
            // eflsk is the local name, and the prefix is derived from the namespace.
            writer.WriteStartElement(xazjk.gvupz(wvgkm), textValue, wvgkm);
        }
        if (eflsk is { })
        {
            writer.WriteEndElement();
        }
    }
}
