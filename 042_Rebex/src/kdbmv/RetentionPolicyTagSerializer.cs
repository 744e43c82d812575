/*
 * Reads an acrao object. A FolderId element is read as a string into tdwhz, and every other
 * Element or Attribute node is passed to RetentionPolicyTypeSerializer.ReadContent, which reads
 * Format. That call compiles because acrao converts to dysbi, so one object receives fields from
 * both readers.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class RetentionPolicyTagSerializer : wmkpm<acrao>
    {
        
        private RetentionPolicyTypeSerializer baseSerializer;
        
        // Gets the registered serializer for the element or registers a new one.
        public static RetentionPolicyTagSerializer GetInstance(string elementName) {
            RetentionPolicyTagSerializer codegen = kyvmi.pzgoh<RetentionPolicyTagSerializer>(elementName);
            if ((codegen == null)) {
                codegen = new RetentionPolicyTagSerializer(elementName);
                kyvmi.dzxae(codegen);
            }
            return codegen;
        }
        
        public RetentionPolicyTagSerializer(string elementName) : 
                base(elementName) {
            // Obtained through GetInstance with a null element name rather than constructed
            // directly, so an instance already held by kyvmi is reused. StoreSerializer makes the
            // same call.
            this.baseSerializer = RetentionPolicyTypeSerializer.GetInstance(null);
        }
        
        // Read element from reader.
        public override void acrsd(XmlReader reader, acrao value) {
            bool first = jxunj(reader);
            if (first) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    if ((reader.LocalName == "FolderId")) {
                        // If FolderId appears more than once, the later string overwrites tdwhz.
                        value.tdwhz = reader.ReadContentAsString();
                    }
                    else {
                        baseSerializer.ReadContent(reader, value);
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
