/*
 * Writes an object as XML that adds no members of its own. Inside an optional wrapper element
 * named by ElementName, only the shared UZE serializer produces output. Instances come from YB.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- EOE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request without additional elements to XML.
    /// </summary>
    internal class EOE : UTE<CTW>
    {
        /// <summary>
        /// UZE serializer created with a null element name and this serializer's namespace; it
        /// supplies all of the content.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public EOE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Returns the HO.Q result for xmlNamespace + "/" + elementName, or, when that is null, a
        /// new instance that has been passed to HO.M.
        /// </summary>
        public static Rebex.Exchange.EOE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.EOE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.EOE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.EOE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.CTW value)
        {
            // A null ElementName writes no wrapper, so the content goes into the writer's current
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
