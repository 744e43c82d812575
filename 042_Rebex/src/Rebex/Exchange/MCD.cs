/*
 * Serializes a ZBP. Inside an optional wrapper, LCD writes the inherited fields, then BasePoint is
 * always written and a Condition element is added only when value.L is set. Serializers come from
 * cached YT factories keyed by namespace and local name.
 */
using System;
using System.Xml;
namespace Rebex.Exchange {
    internal class MCD : VTY<ZBP> {
        // constructors
        #region constructors
        public MCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            baseSerializer = LCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static MCD YT(string localName, string xmlNamespace) {
            // A miss creates the MCD and registers it with CW, so later calls with the same key
            // share it.
            MCD instance = CW.I<MCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new MCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private LCD baseSerializer;
        private NYD Condition;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, ZBP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(XmlWriter, value);
            // The cast to Enum boxes the value so the Enum overload of ValueWriter.D is used.
            ValueWriter.D(XmlWriter, (Enum)value.B, "BasePoint", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            // A null L omits the Condition element entirely. Otherwise NYD is fetched from its
            // cache and writes it after BasePoint.
            if (value.L != null) {
                Condition = NYD.YT("Condition", "http://schemas.microsoft.com/exchange/services/2006/types");
                Condition.ZT(XmlWriter, value.L);
            }
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
