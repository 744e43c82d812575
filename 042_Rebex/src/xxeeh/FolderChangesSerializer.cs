/*
 * Serializes a list of folder sync changes held as two parallel arrays: dvtig holds the change
 * objects and lghaq holds, at the same index, the kind of each change. Each kind maps to an
 * element name (Create, Update or Delete) and to the serializer that writes it. Creates and
 * updates share SyncFolderChangeSerializer, and deletes use bzkme. Changes are written in array
 * order inside an optional wrapping element.
 */
using System;
using System.Xml;
using System.Xml.Schema;
namespace xxeeh {
    internal class FolderChangesSerializer : sqdeb<acdyq> {
        private SyncFolderChangeSerializer folderChangeSerializer;
        private bzkme folderDeleteSerializer;
        public static FolderChangesSerializer GetInstance(string elementName, string xmlNamespace) {
            FolderChangesSerializer serializer = zisuh.wrqqn<FolderChangesSerializer>(xmlNamespace + "/" + elementName);
            
            if (serializer == null) {
                serializer = new FolderChangesSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        public FolderChangesSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, xxeeh.acdyq value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            if (value.dvtig != null) {
                // Kinds are matched to changes by index, so both arrays must be the same length. A
                // mismatch throws after the wrapper start element has already been written.
                if (value.dvtig.Length != value.lghaq.Length) throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
                for (int i = 0; i < value.dvtig.Length; i++) {
                    // Example: dvtig = [folderChange, folderDelete] with lghaq = [ibfta, fljlu]
                    // writes a Create element followed by a Delete element.
                    switch (value.lghaq[i]) {
                        case rnahe.ibfta: {
                                // The kind and the object's type must agree; a delete object
                                // tagged as a create throws rather than being written under the
                                // wrong element.
                                if (!(value.dvtig[i] is xxeeh.mmrcb)) throw new System.InvalidOperationException("Element name does not match its type.");
                                folderChangeSerializer = SyncFolderChangeSerializer.GetInstance("Create", "http://schemas.microsoft.com/exchange/services/2006/types");
                                folderChangeSerializer.mrrhq(writer, (xxeeh.mmrcb)value.dvtig[i]);
                                break;
                            }
                        case rnahe.fljlu: {
                                if (!(value.dvtig[i] is xxeeh.iljak)) throw new System.InvalidOperationException("Element name does not match its type.");
                                folderDeleteSerializer = bzkme.rwqbf("Delete", "http://schemas.microsoft.com/exchange/services/2006/types");
                                folderDeleteSerializer.mrrhq(writer, (xxeeh.iljak)value.dvtig[i]);
                                break;
                            }
                        case rnahe.wsfid: {
                                if (!(value.dvtig[i] is xxeeh.mmrcb)) throw new System.InvalidOperationException("Element name does not match its type.");
                                folderChangeSerializer = SyncFolderChangeSerializer.GetInstance("Update", "http://schemas.microsoft.com/exchange/services/2006/types");
                                folderChangeSerializer.mrrhq(writer, (xxeeh.mmrcb)value.dvtig[i]);
                                break;
                            }
                        // Any other kind is skipped silently, so its change produces no output.
                        default:
                            break;
                    }
                }
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
