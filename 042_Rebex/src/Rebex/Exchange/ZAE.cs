/*
 * Writes an object as XML inside an optional wrapper element. After the shared UZE serializer's
 * members, WE is always written as ImAddress and KE as DisplayName through ValueWriter.J. Then
 * value.PV, when it is not null, is written last as GroupId through LWE. All elements are in the
 * messages namespace, and instances come from YB.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- ZAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a group member to XML.
    /// </summary>
    internal class ZAE : UTE<DTW>
    {
        /// <summary>
        /// UZE serializer created with a null element name; its members come before ImAddress.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Set to the LWE serializer fetched when PV is not null; nothing else in this class reads
        /// it.
        /// </summary>
        private Rebex.Exchange.LWE itemIdSerializer;

        public ZAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Returns what HO.Q finds for xmlNamespace + "/" + elementName, or a new instance passed
        /// to HO.M when the lookup returns null.
        /// </summary>
        public static Rebex.Exchange.ZAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.ZAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.ZAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.ZAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.DTW value)
        {
            // A null ElementName writes no wrapper, so ImAddress, DisplayName and GroupId go into
            // the writer's current element.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Write element 'ImAddress'
            Rebex.Exchange.ValueWriter.J(writer, value.WE,
                "ImAddress",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Write element 'DisplayName'
            Rebex.Exchange.ValueWriter.J(writer, value.KE,
                "DisplayName",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Runs after the two values, so GroupId, when present, is the last child; a null PV
            // leaves it out.
            if (value.PV != null)
            {
                // Write element 'GroupId'
                this.itemIdSerializer = Rebex.Exchange.LWE.YB("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.itemIdSerializer.JB(writer, value.PV);
            }
            // Uses the same ElementName test as the opening so that start and end tags stay
            // paired.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
