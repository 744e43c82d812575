/*
 * Serializes a KBP. Inside an optional wrapper, UCD writes the inherited content, then
 * GlobalObjectId and an optional StateDefinition follow. Both use the messages namespace rather
 * than the types namespace.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class SCD : VTY<KBP> {
        // constructors
        #region constructors
        public SCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            baseSerializer = UCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static SCD YT(string localName, string xmlNamespace) {
            // Reuses the CW-cached SCD keyed by namespace + "/" + localName, registering a fresh
            // one on the first call.
            SCD instance = CW.I<SCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new SCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private UCD baseSerializer;
        private EKD StateDefinition;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, KBP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(XmlWriter, value);
            // Written after the base content, with no null check here.
            ValueWriter.D(XmlWriter, value.D, "GlobalObjectId", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.Z);
            // A null J omits StateDefinition. Otherwise EKD is fetched from its cache and writes
            // it last.
            if (value.J != null) {
                StateDefinition = EKD.YT("StateDefinition", "http://schemas.microsoft.com/exchange/services/2006/messages");
                StateDefinition.ZT(XmlWriter, value.J);
            }
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
