/*
 * Writes an object as XML inside an optional wrapper element. After the shared UZE serializer's
 * members, value.RV is always handed to ValueWriter.J as an ImListMigrationCompleted element in
 * the messages namespace. Instances come from YB.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- QAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a response message with the IM list migration state to XML.
    /// </summary>
    internal class QAE : UTE<NEW>
    {
        /// <summary>
        /// Created with a null element name; its output precedes ImListMigrationCompleted.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;

        public QAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Key is xmlNamespace + "/" + elementName; a new instance is built and passed to HO.M only
        /// when HO.Q returns null.
        /// </summary>
        public static Rebex.Exchange.QAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.QAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.QAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.QAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.NEW value)
        {
            // With a null ElementName nothing wraps the output, and the elements go into the
            // writer's open element.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Write element 'ImListMigrationCompleted'
            Rebex.Exchange.ValueWriter.J(writer, value.RV,
                "ImListMigrationCompleted",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.D);
            // Uses the same ElementName test as the start tag so the two stay balanced.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
