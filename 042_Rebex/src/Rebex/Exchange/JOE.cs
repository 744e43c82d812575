/*
 * Writes an object as XML that adds no members of its own. Inside an optional wrapper element
 * named by ElementName, only the shared UZE serializer produces output. Instances come from YB.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- JOE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request without additional elements to XML.
    /// </summary>
    internal class JOE : UTE<MTW>
    {
        /// <summary>
        /// UZE serializer created with a null element name and this serializer's namespace; it
        /// writes everything inside the wrapper.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public JOE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Returns what HO.Q finds for xmlNamespace + "/" + elementName, or a newly built instance
        /// passed to HO.M when it finds null.
        /// </summary>
        public static Rebex.Exchange.JOE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.JOE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.JOE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.JOE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.MTW value)
        {
            // A null ElementName means the content goes into the writer's open element, with no
            // wrapper.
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
