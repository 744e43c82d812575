/*
 * Serializes an OLP to XML. It optionally opens a wrapper element, lets LCD write the inherited
 * fields, then appends InitialName and FinalName in the types namespace. Instances are shared
 * through the CW cache that YT consults.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class BCD : VTY<OLP> {
        // constructors
        #region constructors
        public BCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            // Fetched with a null local name. String concatenation treats null as empty, so this
            // serializer's cache key is the namespace followed by a lone slash.
            baseSerializer = LCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static BCD YT(string localName, string xmlNamespace) {
            // Lookup by namespace plus "/" plus local name. Only a miss constructs a new instance,
            // which is then registered so the next call reuses it.
            BCD instance = CW.I<BCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new BCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private LCD baseSerializer;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, OLP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(XmlWriter, value);
            ValueWriter.D(XmlWriter, value.J, "InitialName", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            ValueWriter.D(XmlWriter, value.C, "FinalName", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
