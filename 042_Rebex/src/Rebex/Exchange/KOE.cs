/*
 * Writes an object as XML inside an optional wrapper element. The shared UZE serializer writes its
 * members, then value.YE is always handed to ValueWriter.J as a Manifest element in the messages
 * namespace. Instances come from YB.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- KOE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request carrying an app manifest to XML.
    /// </summary>
    internal class KOE : UTE<LTW>
    {
        /// <summary>
        /// Created with a null element name; its output precedes Manifest.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public KOE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Key is xmlNamespace + "/" + elementName; HO.M receives a new instance only when HO.Q
        /// returns null.
        /// </summary>
        public static Rebex.Exchange.KOE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.KOE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.KOE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.KOE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.LTW value)
        {
            // A null ElementName writes no wrapper, so the base members and Manifest go straight
            // into the caller's open element.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Write element 'Manifest'
            Rebex.Exchange.ValueWriter.J(writer, value.YE,
                "Manifest",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Uses the same ElementName test as the opening so tags stay balanced.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
