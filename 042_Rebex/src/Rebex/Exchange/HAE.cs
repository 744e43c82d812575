/*
 * Writes an object as XML inside an optional wrapper element. The shared UZE serializer writes
 * first. Then value.PV, if it is not null, is written as GroupId through an LWE serializer,
 * followed by value.NV as NewDisplayName. NewDisplayName is handed to ValueWriter.J on every call,
 * whether or not GroupId was written.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- HAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a group rename request to XML.
    /// </summary>
    internal class HAE : UTE<XEW>
    {
        /// <summary>
        /// Created with a null element name; its members precede GroupId.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Set to the LWE serializer fetched in JB on each write; it is not read anywhere else in
        /// this class.
        /// </summary>
        private Rebex.Exchange.LWE itemIdSerializer;

        public HAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Key is xmlNamespace + "/" + elementName. A null HO.Q result leads to a new instance,
        /// which is passed to HO.M before being returned.
        /// </summary>
        public static Rebex.Exchange.HAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.HAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.HAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.HAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.XEW value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // A null PV skips GroupId, so the next element after the base members is
            // NewDisplayName.
            if (value.PV != null)
            {
                // Write element 'GroupId'
                this.itemIdSerializer = Rebex.Exchange.LWE.YB("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.itemIdSerializer.JB(writer, value.PV);
            }
            // Write element 'NewDisplayName'
            Rebex.Exchange.ValueWriter.J(writer, value.NV,
                "NewDisplayName",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Same ElementName test as the opening, so start and end tags stay paired.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
