/*
 * Serializes a QLP by handing it to PCD, wrapped in an element named by ElementName when that is
 * set. It writes no fields of its own.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class CCD : VTY<QLP> {
        // constructors
        #region constructors
        public CCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            baseSerializer = PCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static CCD YT(string localName, string xmlNamespace) {
            // Returns the instance cached under namespace, slash and local name, creating and
            // registering one on the first request.
            CCD instance = CW.I<CCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new CCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private PCD baseSerializer;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, QLP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // The cast to LLP passes the value to PCD as the type PCD serializes.
            baseSerializer.ZT(XmlWriter, (LLP)value);
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
