/*
 * Writes an msecg object as XML. After an optional wrapper and the fields handled by an eipfk
 * helper, it writes a smaller calendar set than ldjzd: Start, End, Location, Recurrence,
 * CalendarItemType, ProposedStart, ProposedEnd and EnhancedLocation. The static factory xyonx
 * returns the helper for a namespace and element name, building and registering one when none is
 * found. Times are written only when their flags are set, while nested objects are written only
 * when non-null.
 */
using xxeee;
using System.Xml;
namespace xxeeh
{
    /// <summary>
    /// Class help manage calendar item objects with proposed times.
    /// </summary>
    internal class rnjxc: sqdeb<msecg>
    {
        /// <summary>
        /// The 'Items' property helper.
        /// </summary>
        private eipfk itemsHelper;
        /// <summary>
        /// The 'Recurrence' property helper.
        /// </summary>
        private rsowc recurrenceHelper;
        /// <summary>
        /// The 'EnhancedLocation' property helper.
        /// </summary>
        private hqglr enhancedLocationHelper;
        /// <summary>
        /// Provides instances of calendar item helper classes.
        /// </summary>
        public static rnjxc xyonx(string elementName, string xmlNamespace)
        {
            // The key is the namespace, a slash, then the element name. When wrqqn returns null, a
            // new helper is built, passed to zisuh.gbcdu and returned.
            rnjxc helper;
            if ((helper = zisuh.wrqqn<rnjxc>(xmlNamespace + "/" + elementName)) == null)
            {
                zisuh.gbcdu(helper = new rnjxc(elementName, xmlNamespace));
            }
            return helper;
        }
        /// <summary>
        /// Constructs a class instance for given element name and namespace.
        /// </summary>
        public rnjxc(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
        {
            // The fields handled by eipfk come from a helper obtained with a null element name, in
            // this helper's namespace.
            this.itemsHelper = eipfk.cenfx(null, xmlNamespace);
        }
        /// <summary>
        /// Writes the specified object as XML.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, msecg item)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // These fields are written before Start, so they precede every other field in the
            // output.
            this.itemsHelper.mrrhq(writer, item);
            if (item.bukwr)
            {
                ylrii.jupmx(writer, item.ctocb, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.fhvlt)
            {
                ylrii.jupmx(writer, item.kecjo, "End", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            ylrii.zvqnb(writer, item.yisvr, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (item.diqub != null)
            {
                this.recurrenceHelper = rsowc.hnvme("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.recurrenceHelper.mrrhq(writer, item.diqub);
            }
            // Unlike ldjzd, CalendarItemType is passed here through zvqnb with no flag check.
            ylrii.zvqnb(writer, item.kupxn, "CalendarItemType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (item.pzdlv)
            {
                // ProposedStart and ProposedEnd each have their own flag, so one can be written
                // without the other.
                ylrii.jupmx(writer, item.ftsor, "ProposedStart", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.yczqe)
            {
                ylrii.jupmx(writer, item.smugu, "ProposedEnd", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.mlnau != null)
            {
                this.enhancedLocationHelper = hqglr.ueioh("EnhancedLocation", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.enhancedLocationHelper.mrrhq(writer, item.mlnau);
            }
            // The wrapper is closed only when one was opened at the start.
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
