/*
 * Reads an ocukc object from XML. Id and Mailbox go into string fields, IsArchive is read as a
 * boolean with a companion flag, and any other Element or Attribute node goes to
 * RetentionPolicyTypeSerializer.ReadContent, which handles Format. Registration through
 * GetInstance and the node loop follow the same pattern as the other readers here.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class StoreSerializer : wmkpm<ocukc>
    {
        
        private RetentionPolicyTypeSerializer baseSerializer;
        
        // Gets the registered serializer for the element or registers a new one.
        public static StoreSerializer GetInstance(string elementName) {
            StoreSerializer codegen = kyvmi.pzgoh<StoreSerializer>(elementName);
            if ((codegen == null)) {
                codegen = new StoreSerializer(elementName);
                kyvmi.dzxae(codegen);
            }
            return codegen;
        }
        
        public StoreSerializer(string elementName) : 
                base(elementName) {
            this.baseSerializer = RetentionPolicyTypeSerializer.GetInstance(null);
        }
        
        // Read element from reader.
        public override void acrsd(XmlReader reader, ocukc value) {
            bool first = jxunj(reader);
            if (first) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Id":
                            value.cojpv = reader.ReadContentAsString();
                            break;
                        case "Mailbox":
                            value.llsgo = reader.ReadContentAsString();
                            break;
                        // ReadContentAsBoolean follows the XML Schema boolean rules, so true,
                        // false, 1 and 0 are the accepted forms. dpeft is set only after that read
                        // returns, so it stays as it was if the read throws.
                        case "IsArchive":
                            value.eemyk = reader.ReadContentAsBoolean();
                            value.dpeft = true;
                            break;
                        // Names not listed above, Format among them, fall through to the shared
                        // type reader, which ignores anything but Format.
                        default:
                            baseSerializer.ReadContent(reader, value);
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
