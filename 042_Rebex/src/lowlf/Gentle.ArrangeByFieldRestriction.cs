/*
 * Writes a cegib value as XML, adding a MaxEntriesReturned child in the Exchange types namespace
 * only when its uzjnq flag is set. Instances are shared by namespace and name through a lookup in
 * tloyu.
 */
using System.Xml;

namespace lowlf;

#nullable enable

internal class ArrangeByFieldRestriction : djyca
{
    public static ArrangeByFieldRestriction GetOrCreate(string name, string ns)
    {
        // The lookup key joins namespace and name with a slash, so ns "a" and name "B" give "a/B".
        // A miss creates a new instance and registers it with tloyu.imxio.
        ArrangeByFieldRestriction arrangeByFieldRestriction = tloyu.vkatn<ArrangeByFieldRestriction>(ns + "/" + name);
        if (arrangeByFieldRestriction == null)
        {
            arrangeByFieldRestriction = new ArrangeByFieldRestriction(name, ns);
            tloyu.imxio(arrangeByFieldRestriction);
        }
        return arrangeByFieldRestriction;
    }

    public ArrangeByFieldRestriction(string name, string ns)
        : base(name, ns)
    {
    }

    public void Write(XmlWriter writer, cegib value)
    {
        // The wrapping element is opened here and closed below only when sziez is non-null.
        // Otherwise the content goes straight into the writer's current element.
        if (sziez != null)
        {
            writer.WriteStartElement(ypxea.gnhqj(bcjaf), sziez!, bcjaf);
        }
        if (value.uzjnq)
        {
            ywjug.rxzap(writer, value.lnvwk, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", hkvgv.ddlwe);
        }
        if (sziez != null)
        {
            writer.WriteEndElement();
        }
    }
}
