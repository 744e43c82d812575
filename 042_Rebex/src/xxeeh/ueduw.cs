/*
 * Writes a wdzal object as XML: an optional wrapper, the fields handled by an elxgq helper, then
 * the message fields in a fixed order. The static factory fliws returns the helper for a namespace
 * and element name, creating and registering one when the lookup returns null. IsRead and
 * PostedTime are written only when their flags are set, and the From and Sender objects only when
 * non-null. The string and index values are passed without guards.
 */
using xxeee;
using System.Xml;
namespace xxeeh
{
    /// <summary>
    /// Class help manage objects of type 'MessageType'.
    /// </summary>
    internal class ueduw: sqdeb<wdzal>
    {
        /// <summary>
        /// The 'Items' property helper.
        /// </summary>
        private elxgq itemsHelper;
        /// <summary>
        /// The 'SingleRecipientType' property helper.
        /// </summary>
        private tssys recipientHelper;
        /// <summary>
        /// Provides instances of 'MessageType' helper classes.
        /// </summary>
        public static ueduw fliws(string elementName, string xmlNamespace)
        {
            ueduw helper;
            if ((helper = zisuh.wrqqn<ueduw>(xmlNamespace + "/" + elementName)) == null)
            {
                zisuh.gbcdu(helper = new ueduw(elementName, xmlNamespace));
            }
            return helper;
        }
        /// <summary>
        /// Constructs a class instance for given element name and namespace.
        /// </summary>
        public ueduw(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
        {
            // Unlike the calendar helpers, the fields handled elsewhere go through elxgq rather
            // than eipfk, fetched with a null element name.
            this.itemsHelper = elxgq.ipswf(null, xmlNamespace);
        }
        /// <summary>
        /// Writes the specified object as XML.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, wdzal message)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            this.itemsHelper.mrrhq(writer, message);
            // ConversationIndex is passed through ylrii.sibyq with no flag or null check here.
            ylrii.sibyq(writer, message.rathm, "ConversationIndex", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, message.mebex, "ConversationTopic", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (message.efwze != null)
            {
                // From and Sender share one tssys helper field, which is refetched with each
                // element name. From is written before InternetMessageId, and Sender after
                // References.
                this.recipientHelper = tssys.conwu("From", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.recipientHelper.mrrhq(writer, message.efwze);
            }
            ylrii.zvqnb(writer, message.pfdar, "InternetMessageId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (message.esfwe)
            {
                ylrii.qazrt(writer, message.tairn, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (message.dzlmp)
            {
                ylrii.jupmx(writer, message.ceuym, "PostedTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            ylrii.zvqnb(writer, message.darkg, "References", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (message.fnkjt != null)
            {
                this.recipientHelper = tssys.conwu("Sender", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.recipientHelper.mrrhq(writer, message.fnkjt);
            }
            // The wrapper is closed only if it was opened, using the same zimpc test.
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
