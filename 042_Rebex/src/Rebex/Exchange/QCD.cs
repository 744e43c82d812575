/*
 * Serializes a PBP as a sequence of values inside an optional wrapper: CreateAction, an optional
 * IsAssociated, the optional ParentFolderId and ItemId elements, then Data. The order of the calls
 * fixes the order of the elements. Nested identifiers use cached serializers from HEY and HMY.
 */
using System;
using System.Xml;
namespace Rebex.Exchange {
    internal class QCD : VTY<PBP> {
        // constructors
        #region constructors
        public QCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
        }
        #endregion constructors
        // static factories
        #region static factories
        public static QCD YT(string localName, string xmlNamespace) {
            // Returns the cached QCD for this namespace and local name, building and registering
            // one when none exists.
            QCD instance = CW.I<QCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new QCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private HEY ParentFolderId;
        private HMY ItemId;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, PBP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // CreateAction is always written, boxed to Enum so the Enum overload of ValueWriter.D
            // is chosen.
            ValueWriter.D(XmlWriter, (Enum)value.C, "CreateAction", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            if (value.W) {
                ValueWriter.D(XmlWriter, value.I, "IsAssociated", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            }
            // ParentFolderId and ItemId are each written only when set, and in this order.
            if (value.Z != null) {
                ParentFolderId = HEY.YT("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                ParentFolderId.ZT(XmlWriter, value.Z);
            }
            if (value.D != null) {
                ItemId = HMY.YT("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                ItemId.ZT(XmlWriter, value.D);
            }
            // Data is passed on without a null check, with STY.Z rather than the STY.D used above.
            ValueWriter.D(XmlWriter, value.J, "Data", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
