/*
 * Writes an object as XML inside an optional wrapper element. After the shared UZE serializer's
 * members, three values are always handed to ValueWriter.J: VE as TelUriAddress, EE as
 * ImContactSipUriAddress and TE as ImTelephoneNumber. Then value.PV, when it is not null, is
 * written last as GroupId through LWE. All these elements are in the messages namespace.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- UAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a group member request with IM addresses to XML.
    /// </summary>
    internal class UAE : UTE<WTW>
    {
        /// <summary>
        /// UZE serializer created with a null element name; its members come before TelUriAddress.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Set to the LWE serializer fetched when PV is not null; it is not read anywhere else in
        /// this class.
        /// </summary>
        private Rebex.Exchange.LWE itemIdSerializer;

        public UAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Key is xmlNamespace + "/" + elementName; a new instance is built and passed to HO.M only
        /// when HO.Q returns null.
        /// </summary>
        public static Rebex.Exchange.UAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.UAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.UAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.UAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.WTW value)
        {
            // With a null ElementName the four groups of elements are written directly into the
            // caller's open element.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Write element 'TelUriAddress'
            Rebex.Exchange.ValueWriter.J(writer, value.VE,
                "TelUriAddress",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Write element 'ImContactSipUriAddress'
            Rebex.Exchange.ValueWriter.J(writer, value.EE,
                "ImContactSipUriAddress",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Write element 'ImTelephoneNumber'
            Rebex.Exchange.ValueWriter.J(writer, value.TE,
                "ImTelephoneNumber",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Checked after the three address values, so GroupId, when present, is always the last
            // child; a null PV leaves it out.
            if (value.PV != null)
            {
                // Write element 'GroupId'
                this.itemIdSerializer = Rebex.Exchange.LWE.YB("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.itemIdSerializer.JB(writer, value.PV);
            }
            // Closes the wrapper only when ElementName opened one.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
