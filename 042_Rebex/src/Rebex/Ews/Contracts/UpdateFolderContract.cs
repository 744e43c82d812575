/*
 * Writes an update-folder request as XML, with GetInstance keeping one contract in the registry
 * for each "ns/elementName" key. Write reads no field of the request: it writes an empty element
 * when the element name is set and nothing at all when it is null.
 */
namespace Rebex.Ews.Contracts {
    internal class UpdateFolderContract : XmlContractBase {
        public static UpdateFolderContract GetInstance(string elementName, string ns) {
            UpdateFolderContract contract = ContractRegistry.Find<UpdateFolderContract>(ns + "/" + elementName);
            if (contract == null) {
                contract = new UpdateFolderContract(elementName, ns);
                ContractRegistry.Register(contract);
            }
            return contract;
        }
        public UpdateFolderContract(string elementName, string ns) : base(elementName, ns) {
        }
        public void Write(System.Xml.XmlWriter writer, UpdateFolderRequest request) {
            if (ElementName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
