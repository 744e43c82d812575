/*
 * Serializes a VLP: an optional folder identifier followed by an Updates list. Each part is
 * written by a serializer chosen from the exact runtime type of the value and obtained from its
 * cached YT factory. The wrapper element is optional and controlled by ElementName.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class GCD : VTY<VLP> {
        // constructors
        #region constructors
        public GCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
        }
        #endregion constructors
        // static factories
        #region static factories
        public static GCD YT(string localName, string xmlNamespace) {
            // The cache key is namespace, slash, local name. A miss creates and registers a new
            // GCD, so one instance serves each pair.
            GCD instance = CW.I<GCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new GCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private HEY FolderId;
        private IEY DistinguishedFolderId;
        private KCD DeleteFolderField;
        private JCD AppendToFolderField;
        private HCD SetFolderField;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, VLP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // GetType() is compared for equality, so only an EVD or NVD instance itself is
            // written. Any other type, including a subclass of either, produces no folder-id
            // element.
            if (value.Z != null) {
                if (value.Z.GetType() == typeof(EVD)) {
                    FolderId = HEY.YT("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    FolderId.ZT(XmlWriter, (EVD)(object)value.Z);
                }
                if (value.Z.GetType() == typeof(NVD)) {
                    DistinguishedFolderId = IEY.YT("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    DistinguishedFolderId.ZT(XmlWriter, (NVD)(object)value.Z);
                }
            }
            // A null collection writes nothing. A non-null but empty collection still produces an
            // empty Updates element.
            if (value.D != null) {
                // This element takes the literal prefix "t", while the wrapper's prefix comes from
                // RTY.Q.
                XmlWriter.WriteStartElement("t", "Updates", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Each update is matched by exact type. Items that are none of ALP, MLP or ELP are
                // skipped without output, and the rest are written in list order.
                foreach (TLP item in value.D) {
                    if (item.GetType() == typeof(ALP)) {
                        DeleteFolderField = KCD.YT("DeleteFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        DeleteFolderField.ZT(XmlWriter, (ALP)(object)item);
                    }
                    if (item.GetType() == typeof(MLP)) {
                        AppendToFolderField = JCD.YT("AppendToFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        AppendToFolderField.ZT(XmlWriter, (MLP)(object)item);
                    }
                    if (item.GetType() == typeof(ELP)) {
                        SetFolderField = HCD.YT("SetFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        SetFolderField.ZT(XmlWriter, (ELP)(object)item);
                    }
                }
                // Closes Updates before the optional wrapper, keeping the elements properly
                // nested.
                XmlWriter.WriteEndElement();
            }
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
