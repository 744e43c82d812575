/*
 * Writes a dcjti object as XML, optionally inside a wrapper element named by zimpc. It writes a
 * changed-flag and a value for location, start and end. Each HasLocationChanged,
 * HasStartTimeChanged, HasEndTimeChanged, Start and End element has its own boolean guard on the
 * object, while Location is passed unguarded. Unlike the item helpers, it has no helper for fields
 * handled elsewhere.
 */
using xxeee;
using System.Xml;
namespace xxeeh
{
    /// <summary>
    /// Class help manage objects of type 'ChangeHighlights'.
    /// </summary>
    internal class sqkov: sqdeb<dcjti>
    {
        /// <summary>
        /// Provides instances of 'ChangeHighlights' helper classes.
        /// </summary>
        public static sqkov rtimu(string elementName, string xmlNamespace)
        {
            // The factory key is the namespace, a slash, then the element name. A new helper is
            // built and passed to zisuh.gbcdu only when wrqqn returns null.
            sqkov helper;
            if ((helper = zisuh.wrqqn<sqkov>(xmlNamespace + "/" + elementName)) == null)
            {
                zisuh.gbcdu(helper = new sqkov(elementName, xmlNamespace));
            }
            return helper;
        }
        /// <summary>
        /// Constructs a class instance for given element name and namespace.
        /// </summary>
        public sqkov(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
        {
        }
        /// <summary>
        /// Writes the specified object as XML.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, dcjti highlights)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // Each change flag and the matching time value are guarded separately. A changed-flag
            // can therefore be written without its new value, or the other way round.
            if (highlights.cygix)
            {
                ylrii.qazrt(writer, highlights.hhffi, "HasLocationChanged", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            ylrii.zvqnb(writer, highlights.eimeo, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (highlights.hreqw)
            {
                ylrii.qazrt(writer, highlights.lfeej, "HasStartTimeChanged", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (highlights.cnhex)
            {
                ylrii.jupmx(writer, highlights.ptgaa, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (highlights.aamfi)
            {
                ylrii.qazrt(writer, highlights.oempi, "HasEndTimeChanged", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (highlights.seghz)
            {
                ylrii.jupmx(writer, highlights.hwkok, "End", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // The end tag is written only when the wrapper was opened above.
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
