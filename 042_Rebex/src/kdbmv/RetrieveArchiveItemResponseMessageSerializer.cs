/*
 * Reads a syhaa object by taking ItemId as a string into qznrc and passing every other Element or
 * Attribute node to RetentionPolicyTagSerializer.acrsd. That reader in turn hands on to
 * RetentionPolicyTypeSerializer, so a syhaa is filled in three layers: ItemId here, FolderId in
 * the tag reader and Format in the type reader.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class RetrieveArchiveItemResponseMessageSerializer : wmkpm<syhaa>
    {
        
        private RetentionPolicyTagSerializer baseSerializer;
        
        // Gets the registered serializer for the element or registers a new one.
        public static RetrieveArchiveItemResponseMessageSerializer GetInstance(string elementName) {
            RetrieveArchiveItemResponseMessageSerializer codegen = kyvmi.pzgoh<RetrieveArchiveItemResponseMessageSerializer>(elementName);
            if ((codegen == null)) {
                codegen = new RetrieveArchiveItemResponseMessageSerializer(elementName);
                kyvmi.dzxae(codegen);
            }
            return codegen;
        }
        
        public RetrieveArchiveItemResponseMessageSerializer(string elementName) : 
                base(elementName) {
            this.baseSerializer = RetentionPolicyTagSerializer.GetInstance(null);
        }
        
        // Read element from reader.
        public override void acrsd(XmlReader reader, syhaa value) {
            bool first = jxunj(reader);
            if (first) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    if ((reader.LocalName == "ItemId")) {
                        value.qznrc = reader.ReadContentAsString();
                    }
                    else {
                        // syhaa is passed where the tag reader expects an acrao, which compiles
                        // only because syhaa converts to acrao. The tag reader then runs its own
                        // jxunj and mnarx loop on the same reader.
                        baseSerializer.acrsd(reader, value);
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
