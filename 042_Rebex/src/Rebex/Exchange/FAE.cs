/*
 * Writes an object as XML inside an optional wrapper element. The shared UZE serializer writes its
 * members, then value.PV, when it is not null, is written as a GroupId element in the messages
 * namespace through an LWE serializer. Instances come from YB.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- FAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request identifying a group to XML.
    /// </summary>
    internal class FAE : UTE<IEW>
    {
        /// <summary>
        /// Created with a null element name; its output precedes GroupId.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Set to the LWE serializer fetched in JB; it is reassigned on each write and read nowhere
        /// else in this class.
        /// </summary>
        private Rebex.Exchange.LWE itemIdSerializer;

        public FAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Lookup key is xmlNamespace + "/" + elementName; a new instance is built and passed to
        /// HO.M only when HO.Q returns null.
        /// </summary>
        public static Rebex.Exchange.FAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.FAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.FAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.FAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.IEW value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // A null PV omits GroupId completely instead of writing an empty element.
            if (value.PV != null)
            {
                // Write element 'GroupId'
                this.itemIdSerializer = Rebex.Exchange.LWE.YB("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.itemIdSerializer.JB(writer, value.PV);
            }
            // Pairs with the start tag above: both checks read ElementName.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
