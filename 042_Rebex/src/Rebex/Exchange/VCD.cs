/*
 * Serializes a JBP. Inside an optional wrapper, UCD writes the inherited content, then a Timeout
 * value in the messages namespace is appended.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class VCD : VTY<JBP> {
        // constructors
        #region constructors
        public VCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            baseSerializer = UCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static VCD YT(string localName, string xmlNamespace) {
            // Returns the instance cached under namespace, slash and local name, creating and
            // registering one if needed.
            VCD instance = CW.I<VCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new VCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private UCD baseSerializer;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, JBP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(XmlWriter, value);
            // Timeout is always written, after whatever UCD produced.
            ValueWriter.D(XmlWriter, value.Z, "Timeout", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.Z);
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
