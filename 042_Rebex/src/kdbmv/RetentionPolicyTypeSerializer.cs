/*
 * Reads the Format element of any dysbi object: its string content is converted by nziss.nbpdo and
 * stored in szgsn, and every other node is passed over. Unlike the other readers here, it derives
 * from vfxam and offers a plain ReadContent method rather than an acrsd override.
 * RetentionPolicyTagSerializer and StoreSerializer call ReadContent for elements they do not
 * handle themselves.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class RetentionPolicyTypeSerializer : vfxam
    {
        
        // Gets the registered serializer for the element or registers a new one.
        public static RetentionPolicyTypeSerializer GetInstance(string elementName) {
            RetentionPolicyTypeSerializer codegen = kyvmi.pzgoh<RetentionPolicyTypeSerializer>(elementName);
            if ((codegen == null)) {
                codegen = new RetentionPolicyTypeSerializer(elementName);
                kyvmi.dzxae(codegen);
            }
            return codegen;
        }
        
        public RetentionPolicyTypeSerializer(string elementName) : 
                base(elementName) {
        }
        
        // Read element from reader.
        public void ReadContent(XmlReader reader, dysbi value) {
            bool first = jxunj(reader);
            if (first) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    // Format is the only name recognised. If it appears twice, the later value
                    // overwrites szgsn.
                    if ((reader.LocalName == "Format")) {
                        string dataValue = reader.ReadContentAsString();
                        value.szgsn = nziss.nbpdo(dataValue);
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
