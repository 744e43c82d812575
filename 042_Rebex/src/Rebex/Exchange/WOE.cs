/*
 * Writes an object as XML inside an optional wrapper element. After the shared UZE serializer's
 * members, four values are always handed to ValueWriter.J in a fixed order: QE as ImageBase64, HE
 * as EmailText, FE as PortalText and ME as DisclaimerText, all in the messages namespace. None of
 * them is null-checked in this class. Instances come from YB.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- WOE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes company app settings (image, email, portal and disclaimer texts) to XML.
    /// </summary>
    internal class WOE : UTE<HTW>
    {
        /// <summary>
        /// UZE serializer created with a null element name and this serializer's namespace; its
        /// members come before ImageBase64.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public WOE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Key is xmlNamespace + "/" + elementName; when HO.Q returns null a new instance is
        /// created, passed to HO.M and returned.
        /// </summary>
        public static Rebex.Exchange.WOE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.WOE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.WOE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.WOE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.HTW value)
        {
            // A null ElementName means no wrapper: the base members and the four text elements are
            // written straight into the writer's open element.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Write element 'ImageBase64'
            Rebex.Exchange.ValueWriter.J(writer, value.QE,
                "ImageBase64",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Write element 'EmailText'
            Rebex.Exchange.ValueWriter.J(writer, value.HE,
                "EmailText",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Write element 'PortalText'
            Rebex.Exchange.ValueWriter.J(writer, value.FE,
                "PortalText",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Write element 'DisclaimerText'
            Rebex.Exchange.ValueWriter.J(writer, value.ME,
                "DisclaimerText",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Closes the wrapper only when the opening check wrote one, after DisclaimerText.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
