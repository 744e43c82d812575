using xxeee;
using System.Xml;
namespace xxeeh
{
    /// <summary>
    /// Class help manage calendar item objects.
    /// </summary>
    internal class teibs: sqdeb<gxgzt>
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
        public static teibs eyhqf(string elementName, string xmlNamespace)
        {
            // Helpers are looked up by the key "namespace/elementName", so each distinct pair gets
            // one shared instance and a new pair builds and registers a new one.
            teibs helper;
            if ((helper = zisuh.wrqqn<teibs>(xmlNamespace + "/" + elementName)) == null)
            {
                zisuh.gbcdu(helper = new teibs(elementName, xmlNamespace));
            }
            return helper;
        }
        /// <summary>
        /// Constructs a class instance for given element name and namespace.
        /// </summary>
        public teibs(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
        {
            this.itemsHelper = eipfk.cenfx(null, xmlNamespace);
        }
        /// <summary>
        /// Writes the specified object as XML.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, gxgzt item)
        {
            // When zimpc is null no wrapper element is written, and the fields are emitted
            // straight into whatever element the caller has open.
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // The inherited item fields go out before the calendar fields, so they stay ahead of
            // Start and End in the written order.
            this.itemsHelper.mrrhq(writer, item);
            // Start and End are value fields, so a separate flag decides whether they are written;
            // without it a default value would be sent.
            if (item.keygo)
            {
                ylrii.jupmx(writer, item.ekptp, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (item.ekrcb)
            {
                ylrii.jupmx(writer, item.xmeti, "End", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            ylrii.zvqnb(writer, item.icsmv, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (item.hzcnx != null)
            {
                // The helper is fetched from the shared cache on each write, not in the
                // constructor, so one instance per element name is reused.
                this.recurrenceHelper = rsowc.hnvme("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.recurrenceHelper.mrrhq(writer, item.hzcnx);
            }
            ylrii.zvqnb(writer, item.egyfb, "CalendarItemType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (item.gpvst != null)
            {
                this.enhancedLocationHelper = hqglr.ueioh("EnhancedLocation", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.enhancedLocationHelper.mrrhq(writer, item.gpvst);
            }
            if (this.zimpc != null)
            {
                // This closes only the wrapper opened above, under the same zimpc check, so start
                // and end elements stay balanced.
                writer.WriteEndElement();
            }
        }
    }
}
