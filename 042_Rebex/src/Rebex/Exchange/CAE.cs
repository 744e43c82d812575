/*
 * Writes an object as XML that adds no members of its own. Inside an optional wrapper element
 * named by ElementName, only the shared UZE serializer produces output. Instances come from YB.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- CAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request without additional elements to XML.
    /// </summary>
    internal class CAE : UTE<PEW>
    {
        /// <summary>
        /// UZE serializer created with a null element name and this serializer's namespace; it
        /// writes all of the content.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public CAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Returns what HO.Q finds under xmlNamespace + "/" + elementName, or builds an instance
        /// and passes it to HO.M when that lookup returns null.
        /// </summary>
        public static Rebex.Exchange.CAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.CAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.CAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.CAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.PEW value)
        {
            // With a null ElementName nothing wraps the output, so the members land directly in
            // the writer's current element.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
