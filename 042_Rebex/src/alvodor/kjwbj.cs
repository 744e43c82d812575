/*
 * Fills a wxnuy from an element that carries one item of any of eleven kinds: Task, PostItem,
 * Item, Message, CalendarItem, Contact, DistributionList and four meeting variants. Each kind has
 * its own serializer, fetched by element name and run over the element's subtree, and the result
 * is stored in rpbnh. Any other name goes to a zrgke, which in turn hands nodes to csslt to read
 * the field path. wtysl obtains this reader with adozk("AppendToItemField") and casts its result
 * to doalq.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System;
using Rebex;

namespace alvodor {
    internal class kjwbj : loqhh<wxnuy> {
        /// <summary>
        /// Fetched once in the constructor with a null element name and kept for the default
        /// branch. The other serializer fields are refetched each time their element is met.
        /// </summary>
        private zrgke fieldChangeSerializer;

        private ynjvu taskSerializer;

        private jbber postItemSerializer;

        private uzjzb itemSerializer;

        private zwrys meetingCancellationSerializer;

        private xrjgb messageSerializer;

        private rcxwz calendarItemSerializer;

        private pdxic contactSerializer;

        private nncvy distributionListSerializer;

        private ixbnk meetingMessageSerializer;

        private jzurz meetingRequestSerializer;

        private vqorc meetingResponseSerializer;

        /// <summary>
        /// Looks the name up with nddso.peips and only on a null result constructs a new instance
        /// and registers it with nddso.qovip.
        /// </summary>
        public static kjwbj adozk(string elementName) {
            kjwbj instance = nddso.peips<kjwbj>(elementName);
            if (instance == null) {
                instance = new kjwbj(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public kjwbj(string elementName) : 
                base(elementName) {
            // null is passed as the element name both to the lookup and, if needed, to the new
            // zrgke.
            fieldChangeSerializer = zrgke.rusum(null);
        }

        /// <summary>
        /// Case order in the switch does not matter. Only the local name decides, so namespace
        /// prefixes are not checked.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, wxnuy target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    // All eleven item cases write rpbnh, so only the last item element read is
                    // kept.
                    switch (reader.LocalName) {
                        // Each item case follows the same three steps: fetch the serializer for
                        // the name, parse the subtree into rpbnh, then call uugem with the name.
                        case "Task":
                            taskSerializer = ynjvu.kkmbw("Task");
                            target.rpbnh = taskSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Task");
                            break;
                        case "PostItem":
                            postItemSerializer = jbber.zqpqf("PostItem");
                            target.rpbnh = postItemSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "PostItem");
                            break;
                        case "Item":
                            itemSerializer = uzjzb.vqxdz("Item");
                            target.rpbnh = itemSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Item");
                            break;
                        case "MeetingCancellation":
                            meetingCancellationSerializer = zwrys.veaec("MeetingCancellation");
                            target.rpbnh = meetingCancellationSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "MeetingCancellation");
                            break;
                        case "Message":
                            messageSerializer = xrjgb.okbkm("Message");
                            target.rpbnh = messageSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Message");
                            break;
                        case "CalendarItem":
                            calendarItemSerializer = rcxwz.fjojk("CalendarItem");
                            target.rpbnh = calendarItemSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "CalendarItem");
                            break;
                        case "Contact":
                            contactSerializer = pdxic.yfyuc("Contact");
                            target.rpbnh = contactSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Contact");
                            break;
                        case "DistributionList":
                            distributionListSerializer = nncvy.xppgd("DistributionList");
                            target.rpbnh = distributionListSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "DistributionList");
                            break;
                        case "MeetingMessage":
                            meetingMessageSerializer = ixbnk.qvvft("MeetingMessage");
                            target.rpbnh = meetingMessageSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "MeetingMessage");
                            break;
                        case "MeetingRequest":
                            meetingRequestSerializer = jzurz.btfix("MeetingRequest");
                            target.rpbnh = meetingRequestSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "MeetingRequest");
                            break;
                        case "MeetingResponse":
                            meetingResponseSerializer = vqorc.yxucp("MeetingResponse");
                            target.rpbnh = meetingResponseSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "MeetingResponse");
                            break;
                        // Passing target where a doalq is expected means wxnuy converts to doalq.
                        // zrgke then runs its own read loop on the same reader, and csslt sets the
                        // path member.
                        default:
                            fieldChangeSerializer.uyzam(reader, target);
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
}
