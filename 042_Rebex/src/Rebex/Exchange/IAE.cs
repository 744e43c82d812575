/*
 * Writes an object as XML inside an optional wrapper element. The shared UZE serializer writes
 * first, then value.XV as ContactId and value.PV as GroupId, both through LWE serializers and each
 * only when it is not null. If both are null, only the base members appear.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- IAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request identifying a contact and a group to XML.
    /// </summary>
    internal class IAE : UTE<TTW>
    {
        /// <summary>
        /// Created with a null element name; its output comes before ContactId and GroupId.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// One field serves both identifiers. It is reassigned before ContactId and again before
        /// GroupId, so after a call it holds whichever serializer was fetched last.
        /// </summary>
        private Rebex.Exchange.LWE itemIdSerializer;

        public IAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Looks up xmlNamespace + "/" + elementName through HO.Q and, on null, builds an instance
        /// and passes it to HO.M.
        /// </summary>
        public static Rebex.Exchange.IAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.IAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.IAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.IAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.TTW value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // A null XV omits ContactId; GroupId is still written if PV is set.
            if (value.XV != null)
            {
                // Write element 'ContactId'
                this.itemIdSerializer = Rebex.Exchange.LWE.YB("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.itemIdSerializer.JB(writer, value.XV);
            }
            // Runs after the ContactId block, so when both values are present ContactId precedes
            // GroupId.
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
