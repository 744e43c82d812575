/*
 * Writes a field path as XML. An optional wrapper element, named from sziez and bcjaf, surrounds
 * one child element picked by the runtime type of value.gqcwb. Instances are looked up by
 * namespace and local name through tloyu, and are created and registered there when absent.
 */
namespace lowlf;

using System.Xml;

#nullable disable

/// <summary>
/// Represents an XML element holding a field path.
/// </summary>
internal class ervtl : djyca
{
    private nwrpf indexedFieldElement = null;
    private vzqqm extendedFieldElement = null;
    private urjlq fieldElement = null;

    /// <summary>
    /// Looks up the element under the key "ns/localName", for example "urn:x/Path". If none is
    /// found, it creates one and registers it with tloyu so later calls find it.
    /// </summary>
    public static ervtl tuknn(string localName, string ns)
    {
        ervtl element = tloyu.vkatn<ervtl>(ns + "/" + localName);
        if(element == null) 
        {
            element = new ervtl(localName, ns);
            tloyu.imxio(element);
        }
        return element;
    }

    /// <summary>Initializes new instance of the element.</summary>
    /// <param name="localName">Local name.</param>
    /// <param name="ns">Namespace of the element.</param>
    public ervtl(string localName, string ns) : base(localName, ns)
    {
    }

    public void zfvxn
    (XmlWriter writer, rvgwj value)
    {
        if (this.sziez != null)
        {
            writer.WriteStartElement(ypxea.gnhqj(this.bcjaf), this.sziez, this.bcjaf);
        }
        if(value.gqcwb != null)
        {
            // These are exact type checks, not "is" checks, so a subclass of sqqlo, jbswn or larwd
            // writes no child. A null gqcwb leaves only the wrapper.
            if(value.gqcwb.GetType() == typeof(sqqlo))
            {
                // Each write replaces the stored child writer, so writing changes this instance's
                // fields.
                this.indexedFieldElement = nwrpf.dzokj("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.indexedFieldElement.mfyys(writer, (sqqlo)(object)value.gqcwb);
            }

            if (value.gqcwb.GetType() == typeof(jbswn))
            {
                this.extendedFieldElement = vzqqm.pzkws("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.extendedFieldElement.mfyys(writer, (jbswn)(object)value.gqcwb);
            }

            if (value.gqcwb.GetType() == typeof(larwd))
            {
                this.fieldElement = urjlq.wguus("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.fieldElement.mfyys(writer, (larwd)(object)value.gqcwb);
            }
        }
        
        // Closes only the wrapper that the matching sziez check above opened.
        if (this.sziez != null)
        {
            writer.WriteEndElement();
        }
    }

};
