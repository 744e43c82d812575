/*
 * Writes a wbsqg value as an empty element when sziez is non-null, and writes nothing otherwise.
 * GetOrCreate first looks in tloyu for an instance stored under "ns/name", and creates and
 * registers a new one only if none is found.
 */
using System.Xml;

namespace lowlf;

#nullable enable

internal class CopyItem : djyca
{
    public static CopyItem GetOrCreate(string name, string ns)
    {
        CopyItem copyItem = tloyu.vkatn<CopyItem>(ns + "/" + name);
        if (copyItem == null)
        {
            copyItem = new CopyItem(name, ns);
            tloyu.imxio(copyItem);
        }
        return copyItem;
    }

    public CopyItem(string name, string ns)
        : base(name, ns)
    {
    }

    public void Write(XmlWriter writer, wbsqg value)
    {
        if (sziez != null)
        {
            writer.WriteStartElement(ypxea.gnhqj(bcjaf), sziez!, bcjaf);
        }
        if (sziez != null)
        {
            writer.WriteEndElement();
        }
    }
}
