/*
 * Reads a qfgiv object whose field yzbcx receives one item read from XML. Each of eleven element
 * names, from PostItem to Message, selects its own serializer, which reads the element through a
 * subtree reader; the result is stored in yzbcx, and fwmup is then called with the same name.
 * SyncFolderItemsChangesSerializer uses this reader for its Update and Create entries, registered
 * under those two names.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class SyncItemTypeSerializer : wmkpm<qfgiv>
    {
        
        /// <summary>
        /// Each of these eleven fields is set only inside acrsd, from its type's static factory
        /// called with the element name. It is replaced every time a matching element is met.
        /// </summary>
        private gtmyj postItemSerializer;
        
        private qtidj meetingCancellationSerializer;
        
        private tgcgs taskSerializer;
        
        private rtmfr contactSerializer;
        
        private htldj distributionListSerializer;
        
        private pddrg itemSerializer;
        
        private zrixu calendarItemSerializer;
        
        private xivpf meetingMessageSerializer;
        
        private fzvmw meetingRequestSerializer;
        
        private uctcd meetingResponseSerializer;
        
        private sibqm messageSerializer;
        
        // Gets the registered serializer for the element or registers a new one.
        public static SyncItemTypeSerializer GetInstance(string elementName) {
            SyncItemTypeSerializer codegen = kyvmi.pzgoh<SyncItemTypeSerializer>(elementName);
            if ((codegen == null)) {
                codegen = new SyncItemTypeSerializer(elementName);
                kyvmi.dzxae(codegen);
            }
            return codegen;
        }
        
        /// <summary>
        /// The constructor only passes the name on to wmkpm, so the serializer fields stay null
        /// until acrsd meets their element.
        /// </summary>
        public SyncItemTypeSerializer(string elementName) : 
                base(elementName) {
        }
        
        // Read element from reader.
        public override void acrsd(XmlReader reader, qfgiv value) {
            bool first = jxunj(reader);
            if (first) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    // Every case writes the same yzbcx, so if more than one known element appears,
                    // only the last one survives: PostItem followed by Message leaves the Message
                    // result. Names outside the eleven cases are skipped, and yzbcx keeps whatever
                    // it held before the call.
                    switch (localName) {
                        case "PostItem":
                            this.postItemSerializer = gtmyj.cmqqt("PostItem");
                            // ReadSubtree limits weocm to the PostItem element and its
                            // descendants. The outer reader must not be used while the subtree
                            // reader is open, so weocm reads first and only then does fwmup
                            // receive the outer reader. Each case below repeats this three-step
                            // order with its own type and name.
                            value.yzbcx = this.postItemSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "PostItem");
                            break;
                        case "MeetingCancellation":
                            this.meetingCancellationSerializer = qtidj.mntqn("MeetingCancellation");
                            value.yzbcx = this.meetingCancellationSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "MeetingCancellation");
                            break;
                        case "Task":
                            this.taskSerializer = tgcgs.ygzrz("Task");
                            value.yzbcx = this.taskSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "Task");
                            break;
                        case "Contact":
                            this.contactSerializer = rtmfr.dqtrc("Contact");
                            value.yzbcx = this.contactSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "Contact");
                            break;
                        case "DistributionList":
                            this.distributionListSerializer = htldj.xbzdy("DistributionList");
                            value.yzbcx = this.distributionListSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "DistributionList");
                            break;
                        case "Item":
                            this.itemSerializer = pddrg.givjp("Item");
                            value.yzbcx = this.itemSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "Item");
                            break;
                        case "CalendarItem":
                            this.calendarItemSerializer = zrixu.piosj("CalendarItem");
                            value.yzbcx = this.calendarItemSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "CalendarItem");
                            break;
                        case "MeetingMessage":
                            this.meetingMessageSerializer = xivpf.ghunt("MeetingMessage");
                            value.yzbcx = this.meetingMessageSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "MeetingMessage");
                            break;
                        case "MeetingRequest":
                            this.meetingRequestSerializer = fzvmw.ahhzh("MeetingRequest");
                            value.yzbcx = this.meetingRequestSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "MeetingRequest");
                            break;
                        case "MeetingResponse":
                            this.meetingResponseSerializer = uctcd.kjevu("MeetingResponse");
                            value.yzbcx = this.meetingResponseSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "MeetingResponse");
                            break;
                        case "Message":
                            this.messageSerializer = sibqm.vhbna("Message");
                            value.yzbcx = this.messageSerializer.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "Message");
                            break;
                    }
                }
                // After each node, matched or not, yvdwq runs when yqwke is true, and only then
                // does mnarx decide whether to continue.
                if ((this.yqwke == true)) {
                    this.yvdwq(reader);
                }
            }
            while(mnarx(reader));
        }
    }
}
