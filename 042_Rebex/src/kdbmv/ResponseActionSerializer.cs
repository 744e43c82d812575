/*
 * Reads a bvboz object from XML by handing every Element or Attribute node that the loop meets to
 * a hypnj serializer through aerqa. No element name is matched here, so which fields get filled
 * depends entirely on hypnj. The loop uses the same jxunj, yvdwq, yqwke and mnarx steps as the
 * other readers in this namespace.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class ResponseActionSerializer : wmkpm<bvboz>
    {
        
        private hypnj baseSerializer;
        
        // Gets the registered serializer for the element or registers a new one.
        public static ResponseActionSerializer GetInstance(string elementName) {
            ResponseActionSerializer codegen = kyvmi.pzgoh<ResponseActionSerializer>(elementName);
            if ((codegen == null)) {
                codegen = new ResponseActionSerializer(elementName);
                kyvmi.dzxae(codegen);
            }
            return codegen;
        }
        
        public ResponseActionSerializer(string elementName) : 
                base(elementName) {
            // Each instance builds its own hypnj through lnpcy with a null name. acrsd depends on
            // it being set, since aerqa is the only place nodes are sent.
            this.baseSerializer = hypnj.lnpcy(null);
        }
        
        // Read element from reader.
        public override void acrsd(XmlReader reader, bvboz value) {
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
