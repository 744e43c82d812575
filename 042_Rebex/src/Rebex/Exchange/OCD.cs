/*
 * Serializes an HBP by delegating to UCD, inside a wrapper element only when ElementName is set.
 * It adds no fields of its own.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class OCD : VTY<HBP> {
        // constructors
        #region constructors
        public OCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            baseSerializer = UCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static OCD YT(string localName, string xmlNamespace) {
            // Cache lookup by namespace, slash and local name. A new OCD is constructed and
            // registered only when the lookup returns null.
            OCD instance = CW.I<OCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new OCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private UCD baseSerializer;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, HBP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // UCD writes all of the value's content here, between the optional start and end tags.
            baseSerializer.ZT(XmlWriter, value);
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
