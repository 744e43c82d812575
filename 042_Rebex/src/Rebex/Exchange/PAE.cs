/*
 * Writes an object as XML inside an optional wrapper element. After the shared UZE serializer's
 * members it always hands two values to ValueWriter.J: OV as SmtpAddress, then KE as DisplayName,
 * both in the messages namespace. Swapping the two calls would swap the element order in the
 * output.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- PAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a permission with SMTP address and display name to XML.
    /// </summary>
    internal class PAE : UTE<KTW>
    {
        /// <summary>
        /// UZE serializer created with a null element name; its members come first.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public PAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Returns the HO.Q result for xmlNamespace + "/" + elementName, or, when that is null, a
        /// new instance that has been passed to HO.M.
        /// </summary>
        public static Rebex.Exchange.PAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.PAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.PAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.PAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.KTW value)
        {
            // A null ElementName means no wrapper; the base members, SmtpAddress and DisplayName
            // all go into the writer's current element.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Write element 'SmtpAddress'
            Rebex.Exchange.ValueWriter.J(writer, value.OV,
                "SmtpAddress",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Write element 'DisplayName'
            Rebex.Exchange.ValueWriter.J(writer, value.KE,
                "DisplayName",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Closes the wrapper only when the opening check wrote one.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
