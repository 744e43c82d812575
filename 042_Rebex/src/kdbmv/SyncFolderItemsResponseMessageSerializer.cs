/*
 * Reads a bjxrv object. SyncState is kept as raw text, IncludesLastItemInRange is parsed to a
 * boolean with a companion flag, and Changes is handed to SyncFolderItemsChangesSerializer, which
 * in turn passes Update and Create entries to SyncItemTypeSerializer. Any other Element or
 * Attribute node goes to a zhxsz serializer created with a null name.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class SyncFolderItemsResponseMessageSerializer : wmkpm<bjxrv>
    {
        
        private zhxsz baseSerializer;
        
        private SyncFolderItemsChangesSerializer changesSerializer;
        
        // Gets the registered serializer for the element or registers a new one.
        public static SyncFolderItemsResponseMessageSerializer GetInstance(string elementName) {
            SyncFolderItemsResponseMessageSerializer codegen = kyvmi.pzgoh<SyncFolderItemsResponseMessageSerializer>(elementName);
            if ((codegen == null)) {
                codegen = new SyncFolderItemsResponseMessageSerializer(elementName);
                kyvmi.dzxae(codegen);
            }
            return codegen;
        }
        
        public SyncFolderItemsResponseMessageSerializer(string elementName) : 
                base(elementName) {
            this.baseSerializer = zhxsz.jhuyf(null);
        }
        
        // Read element from reader.
        public override void acrsd(XmlReader reader, bjxrv value) {
            bool first = jxunj(reader);
            if (first) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "SyncState":
                            // An empty <SyncState/> leaves vnbsw unchanged. Otherwise the first
                            // child node's Value is stored as it is, with no conversion.
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string syncState = reader.Value;
                                value.vnbsw = syncState;
                            }
                            break;
                        case "IncludesLastItemInRange":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string includesLastItem = reader.Value;
                                // Convert.ToBoolean accepts True or False in any letter case, with
                                // surrounding spaces allowed, and throws FormatException for other
                                // text such as 1. In that case nnyjm is not set.
                                value.frevw = System.Convert.ToBoolean(includesLastItem);
                                value.nnyjm = true;
                            }
                            break;
                        case "Changes":
                            // GetInstance("Changes") runs for each Changes element. weocm reads it
                            // through a subtree reader, the result replaces kkvnn, and fwmup runs
                            // with the same name before the loop continues.
                            this.changesSerializer = SyncFolderItemsChangesSerializer.GetInstance("Changes");
                            value.kkvnn = this.changesSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "Changes");
                            break;
                        default:
                            baseSerializer.acrsd(reader, value);
                            break;
                    }
                }
                if ((this.yqwke == true)) {
                    this.yvdwq(reader);
                }
            }
            while(mnarx(reader));
        }
    }
}
