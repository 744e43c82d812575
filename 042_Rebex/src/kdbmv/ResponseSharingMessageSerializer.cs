/*
 * Reads an ibyoq object from XML. The DeliverMeetingRequests element is handled here, and every
 * other Element or Attribute node goes to a hypnj serializer's aerqa. All fields except vsirr and
 * vzbrw therefore come from hypnj, within the same jxunj, yvdwq and mnarx loop as the other
 * readers.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class ResponseSharingMessageSerializer : wmkpm<ibyoq>
    {
        
        private hypnj baseSerializer;
        
        // Gets the registered serializer for the element or registers a new one.
        public static ResponseSharingMessageSerializer GetInstance(string elementName) {
            ResponseSharingMessageSerializer codegen = kyvmi.pzgoh<ResponseSharingMessageSerializer>(elementName);
            if ((codegen == null)) {
                codegen = new ResponseSharingMessageSerializer(elementName);
                kyvmi.dzxae(codegen);
            }
            return codegen;
        }
        
        public ResponseSharingMessageSerializer(string elementName) : 
                base(elementName) {
            // Built once per instance with a null name. acrsd sends it every node other than
            // DeliverMeetingRequests.
            this.baseSerializer = hypnj.lnpcy(null);
        }
        
        // Read element from reader.
        public override void acrsd(XmlReader reader, ibyoq value) {
            bool first = jxunj(reader);
            if (first) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    if ((reader.LocalName == "DeliverMeetingRequests")) {
                        // For <DeliverMeetingRequests/> nothing is read, so vsirr and vzbrw keep
                        // their previous values. Otherwise Read moves onto the child node, whose
                        // Value is converted by vtpew.ioghs into vsirr before vzbrw is set to
                        // true.
                        if ((reader.IsEmptyElement != true)) {
                            reader.Read();
                            string dataValue = reader.Value;
                            value.vsirr = vtpew.ioghs(dataValue);
                            value.vzbrw = true;
                        }
                    }
                    else {
                        baseSerializer.aerqa(reader, value);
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
