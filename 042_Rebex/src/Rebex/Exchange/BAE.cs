/*
 * Writes an object as XML inside an optional wrapper element. The shared UZE serializer writes its
 * members first, then value.XV, when it is not null, is written as a ContactId element through an
 * LWE serializer. Callers get instances from YB rather than the constructor.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- BAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request identifying a contact to XML.
    /// </summary>
    internal class BAE : UTE<ZEW>
    {
        /// <summary>
        /// Created with a null element name; its output comes before ContactId.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Set to the LWE serializer fetched inside JB; it is reassigned on every write and not
        /// read anywhere else in this class.
        /// </summary>
        private Rebex.Exchange.LWE itemIdSerializer;

        public BAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// The key is xmlNamespace + "/" + elementName; a new instance is built and passed to HO.M
        /// only when HO.Q returns null for that key.
        /// </summary>
        public static Rebex.Exchange.BAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.BAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.BAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.BAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.ZEW value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // A null XV leaves the ContactId element out entirely instead of writing an empty one.
            if (value.XV != null)
            {
                // Write element 'ContactId'
                this.itemIdSerializer = Rebex.Exchange.LWE.YB("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.itemIdSerializer.JB(writer, value.XV);
            }
            // Closes the wrapper only when ElementName is set, which pairs it with the start tag
            // above.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
