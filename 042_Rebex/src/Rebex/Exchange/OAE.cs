/*
 * Writes an object as XML inside an optional wrapper element. The shared UZE serializer writes its
 * members, then value.DE is always handed to ValueWriter.J as an ID element in the messages
 * namespace. Instances come from YB.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- OAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes an app setting identified by its ID to XML.
    /// </summary>
    internal class OAE : UTE<YTW>
    {
        /// <summary>
        /// Created with a null element name; its output precedes ID.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public OAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Lookup key is xmlNamespace + "/" + elementName; on a null HO.Q result a new instance is
        /// created and passed to HO.M.
        /// </summary>
        public static Rebex.Exchange.OAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.OAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.OAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.OAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.YTW value)
        {
            // With a null ElementName there is no wrapper, and ID is written into the caller's
            // open element.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Write element 'ID'
            Rebex.Exchange.ValueWriter.J(writer, value.DE,
                "ID",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Same ElementName test as the opening, keeping the tags paired.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
