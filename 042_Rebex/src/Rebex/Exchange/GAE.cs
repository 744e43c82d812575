/*
 * Writes an object as XML inside an optional wrapper element. After the shared UZE serializer
 * writes its members, value.BV and value.SV are written as Email and SizeRequested elements in the
 * messages namespace, in that order. Neither value is null-checked here; both are always handed to
 * ValueWriter.J.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- GAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a user photo request to XML.
    /// </summary>
    internal class GAE : UTE<REW>
    {
        /// <summary>
        /// UZE serializer created with a null element name; its output comes before Email.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public GAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Returns the HO.Q result for xmlNamespace + "/" + elementName, or builds an instance and
        /// passes it to HO.M when that result is null.
        /// </summary>
        public static Rebex.Exchange.GAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.GAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.GAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.GAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.REW value)
        {
            // Without an ElementName the members go into the writer's currently open element, with
            // no wrapper.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Write element 'Email'
            Rebex.Exchange.ValueWriter.J(writer, value.BV,
                "Email",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Write element 'SizeRequested'
            Rebex.Exchange.ValueWriter.J(writer, value.SV,
                "SizeRequested",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Closes the wrapper only when one was opened, using the same ElementName test.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
