/*
 * Writes an object as XML inside an optional wrapper element. After the shared UZE serializer's
 * members, value.KE is always handed to ValueWriter.J as a DisplayName element in the messages
 * namespace. Instances come from YB.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- NAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a permission with display name to XML.
    /// </summary>
    internal class NAE : UTE<VTW>
    {
        /// <summary>
        /// UZE serializer with a null element name; its members come before DisplayName.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public NAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Returns what HO.Q finds for xmlNamespace + "/" + elementName, or a new instance passed
        /// to HO.M when it finds null.
        /// </summary>
        public static Rebex.Exchange.NAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.NAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.NAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.NAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.VTW value)
        {
            // A null ElementName writes no wrapper, so DisplayName ends up beside the base members
            // in the writer's open element.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Write element 'DisplayName'
            Rebex.Exchange.ValueWriter.J(writer, value.KE,
                "DisplayName",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Closes the wrapper only when one was opened above.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
