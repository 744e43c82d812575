/*
 * Writes one object as XML in a fixed order. It optionally opens an element named by ElementName,
 * lets a shared UZE serializer write its members, then appends ID and DisableReason elements in
 * the messages namespace and closes the element. Instances are obtained through YB, and JB is the
 * only write method.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- AAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes an app setting with its ID and disable reason to XML.
    /// </summary>
    internal class AAE : UTE<JTW>
    {
        /// <summary>
        /// UZE serializer created with a null element name and this serializer's namespace; JB
        /// calls it before writing ID and DisableReason.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public AAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Looks up an instance under the key xmlNamespace + "/" + elementName, for example "ns"
        /// and "Setting" give "ns/Setting". Only when HO.Q returns null is a new instance built and
        /// passed to HO.M; either way that instance is returned.
        /// </summary>
        public static Rebex.Exchange.AAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.AAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.AAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.AAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.JTW value)
        {
            // A null ElementName means no wrapper: the members are written straight into whatever
            // element the writer already has open.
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
            // Write element 'DisableReason'
            Rebex.Exchange.ValueWriter.J(writer, value.JE,
                "DisableReason",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Tests the same ElementName as the opening check, so a start tag is closed only if
            // one was written.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
