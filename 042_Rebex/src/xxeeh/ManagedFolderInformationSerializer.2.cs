/*
 * Writes managed folder information as a flat sequence of child elements in a fixed order. The
 * flagged fields each have a companion flag and are written only when that flag is true. The three
 * string fields, ManagedFolderId, Comment and HomePage, are written without any flag check. The
 * wrapping element is added only when this instance has an element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace xxeeh {
    internal class ManagedFolderInformationSerializer : sqdeb<jlkwv> {
        public static ManagedFolderInformationSerializer GetInstance(string elementName, string xmlNamespace) {
            ManagedFolderInformationSerializer serializer = zisuh.wrqqn<ManagedFolderInformationSerializer>(xmlNamespace + "/" + elementName);
            
            if (serializer == null) {
                serializer = new ManagedFolderInformationSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public ManagedFolderInformationSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, xxeeh.jlkwv value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Example: with pnxpj true and dacxb false, CanDelete is written with value false;
            // with pnxpj false the CanDelete element is omitted whatever dacxb holds.
            if (value.pnxpj == true) {
                ylrii.qazrt(writer, value.dacxb, "CanDelete", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.phjhx == true) {
                ylrii.qazrt(writer, value.rqjzk, "CanRenameOrMove", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.lzjkc == true) {
                ylrii.qazrt(writer, value.dhztn, "MustDisplayComment", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.qxbjz == true) {
                ylrii.qazrt(writer, value.ciqks, "HasQuota", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.glxbv == true) {
                ylrii.qazrt(writer, value.zkmjk, "IsManagedFoldersRoot", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // These unflagged writes sit between the flagged ones, so moving them changes the
            // order of child elements in the output.
            ylrii.zvqnb(writer, value.zmbsu, "ManagedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.mfjuh, "Comment", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // StorageQuota and FolderSize use a different writer, kivny, than the flagged booleans
            // above, but follow the same flag rule.
            if (value.qavlw == true) {
                ylrii.kivny(writer, value.yyrcu, "StorageQuota", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.fmpse == true) {
                ylrii.kivny(writer, value.vyiui, "FolderSize", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            ylrii.zvqnb(writer, value.zkqwa, "HomePage", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
