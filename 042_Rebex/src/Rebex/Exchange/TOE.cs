/*
 * Writes an object as XML that adds no members of its own. Inside an optional wrapper element
 * named by ElementName, only the shared UZE serializer produces output. Instances come from YB.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- TOE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request without additional elements to XML.
    /// </summary>
    internal class TOE : UTE<QTW>
    {
        /// <summary>
        /// UZE serializer created with a null element name and this serializer's namespace; it
        /// writes all the content.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public TOE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Returns the HO.Q result for xmlNamespace + "/" + elementName, or builds an instance and
        /// passes it to HO.M when that is null.
        /// </summary>
        public static Rebex.Exchange.TOE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.TOE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.TOE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.TOE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.QTW value)
        {
            // A null ElementName means no wrapper, and the base members go into the writer's open
            // element.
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
