/*
 * Writes a move-item request as XML, keeping one contract for each namespace and element name.
 * GetInstance looks the contract up in the registry under the key "ns/elementName" and creates and
 * registers one only when none is found. Write then writes the request inside that element.
 */
namespace Rebex.Ews.Contracts {
    internal class MoveItemContract : XmlContractBase {
        public static MoveItemContract GetInstance(string elementName, string ns) {
            MoveItemContract contract = ContractRegistry.Find<MoveItemContract>(ns + "/" + elementName);
            if (contract == null) {
                contract = new MoveItemContract(elementName, ns);
                ContractRegistry.Register(contract);
            }
            return contract;
        }
        public MoveItemContract(string elementName, string ns) : base(elementName, ns) {
        }
        public void Write(System.Xml.XmlWriter writer, MoveItemRequest request) {
            // A null element name writes the child values with no wrapper, and the matching test
            // at the end keeps the start and end tags paired.
            if (ElementName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            // MaxEntriesReturned is written only when the request marks it as set.
            if (request.HasMaxEntriesReturned) {
                XmlValueWriter.WriteElement(writer, request.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Int32);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
