/*
 * Serializes an RLP. Inside an optional wrapper, LCD writes the inherited fields, then StartDate
 * and EndDate are added in the types namespace. YT shares one cached instance for each namespace
 * and local-name pair.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class TCD : VTY<RLP> {
        // constructors
        #region constructors
        public TCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            baseSerializer = LCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static TCD YT(string localName, string xmlNamespace) {
            // A cache miss constructs the serializer and registers it with CW before returning it.
            TCD instance = CW.I<TCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new TCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private LCD baseSerializer;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, RLP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(XmlWriter, value);
            // Both dates are written unconditionally, StartDate before EndDate, after the base
            // fields.
            ValueWriter.D(XmlWriter, value.I, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            ValueWriter.D(XmlWriter, value.W, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
