/*
 * Reads a byuxa object from XML by passing each Element or Attribute node to the aerqa method of a
 * hypnj serializer, without matching any names itself. The node loop follows the jxunj, yvdwq,
 * yqwke and mnarx pattern shared by the readers here, so all field handling comes from hypnj.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class ResponseMessageSerializer : wmkpm<byuxa>
    {
        
        private hypnj baseSerializer;
        
        // Gets the registered serializer for the element or registers a new one.
        public static ResponseMessageSerializer GetInstance(string elementName) {
            ResponseMessageSerializer codegen = kyvmi.pzgoh<ResponseMessageSerializer>(elementName);
            if ((codegen == null)) {
                codegen = new ResponseMessageSerializer(elementName);
                kyvmi.dzxae(codegen);
            }
            return codegen;
        }
        
        public ResponseMessageSerializer(string elementName) : 
                base(elementName) {
            // The hypnj reader comes from lnpcy called with a null name, once per instance. Every
            // node reaches it through aerqa, so acrsd cannot work without it.
            this.baseSerializer = hypnj.lnpcy(null);
        }
        
        // Read element from reader.
        public override void acrsd(XmlReader reader, byuxa value) {
            bool first = jxunj(reader);
            if (first) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    baseSerializer.aerqa(reader, value);
                }
                if ((this.yqwke == true)) {
                    this.yvdwq(reader);
                }
            }
            while(mnarx(reader));
        }
    }
}
