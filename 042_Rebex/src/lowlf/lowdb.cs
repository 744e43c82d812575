namespace lowlf;

using System.Xml;

#nullable disable

/// <summary>
/// Represents an XML element holding a sort order.
/// </summary>
internal class lowdb : djyca
{
    /// <summary>
    /// Returns the element cached under "ns/localName", creating and registering it only on first
    /// request, so later calls share one instance.
    /// </summary>
    public static lowdb lzwvf(string localName, string ns)
    {
        lowdb element = tloyu.vkatn<lowdb>(ns + "/" + localName);
        if(element == null) 
        {
            element = new lowdb(localName, ns);
            tloyu.imxio(element);
        }
        return element;
    }

    /// <summary>Initializes new instance of the element.</summary>
    /// <param name="localName">Local name.</param>
    /// <param name="ns">Namespace of the element.</param>
    public lowdb(string localName, string ns) : base(localName, ns)
    {
    }

    /// <summary>
    /// Writes the order to the xml.
    /// </summary>
    /// <param name="writer">Target writer.</param>
    /// <param name="value">Value holding the order.</param>
    public void igudm
    (XmlWriter writer, lkibo value)
    {
        // With sziez null no wrapper is written, and Order goes directly into the writer's current
        // element.
        if (this.sziez != null)
        {
            writer.WriteStartElement(ypxea.gnhqj(this.bcjaf), this.sziez, this.bcjaf);
        }
        ywjug.bkrcc(writer, value.oyzor, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", hkvgv.ddlwe);
        if (this.sziez != null)
        {
            writer.WriteEndElement();
        }
    }

};
