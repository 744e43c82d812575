/*
 * Keeps one shared WrapperInfo per namespace and member name, created on first request and
 * registered for reuse, and writes its wrapper element as an empty XML element.
 */
namespace oqyno
{
using System.Xml;


internal class WrapperInfo : smxpq
{
    // methods
    public static WrapperInfo GetOrCreate(string memberName, string ns)
    {
        // The lookup key joins namespace and member name with a slash; for example, "urn:a" and
        // "Body" give "urn:a/Body".
        WrapperInfo info = tnjzi.vnqzg<WrapperInfo>(ns + "/" + memberName);
        if (info == null)
        {
            info = new WrapperInfo(memberName, ns);
            tnjzi.uuzih(info);
        }
        return info;
    }

    public WrapperInfo(string memberName, string ns)
        : base(memberName, ns)
    {
    }

    public void WriteWrapper(XmlWriter writer, blyxu value)
    {
        if (nbbro != null)
        {
            // The start and end are guarded by the same check, so the element is written complete
            // or not at all.
            writer.WriteStartElement(xelzc.nbafb(dtokx), nbbro, dtokx);
        }
        if (nbbro != null)
        {
            writer.WriteEndElement();
        }
    }
}
}
