/*
 * Writes an object as XML inside an optional wrapper element. The shared UZE serializer writes
 * first. Then value.XV as ContactId and value.PV as GroupId are written through LWE serializers,
 * in the messages namespace, each only when it is not null. With both set, ContactId precedes
 * GroupId.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- XAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request identifying a contact and a group to XML.
    /// </summary>
    internal class XAE : UTE<ETW>
    {
        /// <summary>
        /// Created with a null element name; its members precede ContactId.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Shared by both identifiers. It is reassigned before ContactId and again before GroupId,
        /// so after a call it holds the last serializer fetched.
        /// </summary>
        private Rebex.Exchange.LWE itemIdSerializer;

        public XAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Returns the HO.Q result for xmlNamespace + "/" + elementName, or, on null, a new
        /// instance that has been passed to HO.M.
        /// </summary>
        public static Rebex.Exchange.XAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.XAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.XAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.XAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.ETW value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // A null XV omits ContactId without affecting the GroupId check below.
            if (value.XV != null)
            {
                // Write element 'ContactId'
                this.itemIdSerializer = Rebex.Exchange.LWE.YB("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.itemIdSerializer.JB(writer, value.XV);
            }
            // Independent of the ContactId branch: either, both or neither identifier may be
            // written.
            if (value.PV != null)
            {
                // Write element 'GroupId'
                this.itemIdSerializer = Rebex.Exchange.LWE.YB("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.itemIdSerializer.JB(writer, value.PV);
            }
            // Same ElementName test as the opening, keeping the tags paired.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
