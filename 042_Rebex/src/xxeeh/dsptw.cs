/*
 * Reads a notification element from an XmlReader into a bdgzu object and collects its events into
 * two parallel arrays: ukdyd holds each parsed event and cmjtl holds a ziodm tag at the same
 * index. Text children set the subscription id, the previous watermark and the more-events flag.
 * Each event element is read from its own subtree by the serializer cached for that element name.
 * Arrays already on the object are kept and new entries are appended to them.
 */
using xxeeh;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Net.Mail;

namespace xxeeh
{
    /// <summary>
    /// Class to serialize/deserialize NotificationType
    /// </summary>
    internal class dsptw : qcrqy<bdgzu>
    {
		private radag modifiedEventSerializer;
		private ztyta movedCopiedEventSerializer;
		private sllpr changedEventSerializer;
		private nczrt statusEventSerializer;
        public static dsptw fwvvj(string elementName) { dsptw item; if ((item = (dsptw)ishkr.iscur<dsptw>(elementName)) == null) { item = new dsptw(elementName); ishkr.tznpd(item); }; return item; }
        public dsptw(string elementName) : base(elementName) { }
        public override void mtkvd(System.Xml.XmlReader xmlReader, bdgzu obj)
        {
            if (gzoxv(xmlReader)) mpjoc(xmlReader);
            // Because existing arrays are copied first, a second call appends rather than
            // replaces. For example, 2 stored events plus one CreatedEvent and one StatusEvent
            // read here give arrays of 4.
            List<zqhni> events = obj.ukdyd == null ? new List<zqhni>() : new List<zqhni>(obj.ukdyd);
            List<ziodm> eventTypes = obj.cmjtl == null ? new List<ziodm>() : new List<ziodm>(obj.cmjtl);
            do
            {
                if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
                {
                    // Names that the switch does not match are skipped, so an unknown event adds
                    // no entry to either array.
                    switch (xmlReader.LocalName) {
                        case "SubscriptionId":
                            // An empty element such as <SubscriptionId/> leaves veycw unchanged.
                            // Otherwise Read moves to the child node:
                            // <SubscriptionId>abc</SubscriptionId> gives "abc", and
                            // <SubscriptionId></SubscriptionId> stops on the end tag, so Value is
                            // an empty string.
                            if (!xmlReader.IsEmptyElement) {
                                xmlReader.Read();
                                string value = xmlReader.Value;
                                obj.veycw = value;
                            }
                            break;
                        case "PreviousWatermark":
                            if (!xmlReader.IsEmptyElement) {
                                xmlReader.Read();
                                string value = xmlReader.Value;
                                obj.wchjc = value;
                            }
                            break;
                        case "MoreEvents":
                            if (!xmlReader.IsEmptyElement) {
                                xmlReader.Read();
                                string value = xmlReader.Value;
                                // Convert.ToBoolean accepts only true or false in any letter case,
                                // with surrounding white space allowed. fucuf is set only when a
                                // value was read, so a missing flag can be told apart from an
                                // explicit false.
                                obj.huksf = System.Convert.ToBoolean(value);
                                obj.fucuf = true;
                            }
                            break;
                        case "ModifiedEvent":
                            modifiedEventSerializer = radag.dyfzn("ModifiedEvent");
                            // Each event case adds one entry to events and then one to eventTypes,
                            // so the indices added in this call stay aligned. MovedEvent and
                            // CopiedEvent share the ztyta type, and four event names share sllpr;
                            // they differ only in the cache name and the tag recorded.
                            events.Add(modifiedEventSerializer.psqsz(xmlReader.ReadSubtree()));
                            jkkwj(xmlReader, "ModifiedEvent");
                            eventTypes.Add(ziodm.xyxqp);
                            break;
                        case "MovedEvent":
                            movedCopiedEventSerializer = ztyta.vspvq("MovedEvent");
                            events.Add(movedCopiedEventSerializer.psqsz(xmlReader.ReadSubtree()));
                            jkkwj(xmlReader, "MovedEvent");
                            eventTypes.Add(ziodm.oopiv);
                            break;
                        case "NewMailEvent":
                            changedEventSerializer = sllpr.hnkee("NewMailEvent");
                            events.Add(changedEventSerializer.psqsz(xmlReader.ReadSubtree()));
                            jkkwj(xmlReader, "NewMailEvent");
                            eventTypes.Add(ziodm.wvxhk);
                            break;
                        case "CreatedEvent":
                            changedEventSerializer = sllpr.hnkee("CreatedEvent");
                            events.Add(changedEventSerializer.psqsz(xmlReader.ReadSubtree()));
                            jkkwj(xmlReader, "CreatedEvent");
                            eventTypes.Add(ziodm.ctxtc);
                            break;
                        case "CopiedEvent":
                            movedCopiedEventSerializer = ztyta.vspvq("CopiedEvent");
                            events.Add(movedCopiedEventSerializer.psqsz(xmlReader.ReadSubtree()));
                            jkkwj(xmlReader, "CopiedEvent");
                            eventTypes.Add(ziodm.snkqa);
                            break;
                        case "DeletedEvent":
                            changedEventSerializer = sllpr.hnkee("DeletedEvent");
                            events.Add(changedEventSerializer.psqsz(xmlReader.ReadSubtree()));
                            jkkwj(xmlReader, "DeletedEvent");
                            eventTypes.Add(ziodm.vsxih);
                            break;
                        case "FreeBusyChangedEvent":
                            changedEventSerializer = sllpr.hnkee("FreeBusyChangedEvent");
                            events.Add(changedEventSerializer.psqsz(xmlReader.ReadSubtree()));
                            jkkwj(xmlReader, "FreeBusyChangedEvent");
                            eventTypes.Add(ziodm.mtrre);
                            break;
                        case "StatusEvent":
                            statusEventSerializer = nczrt.leuzk("StatusEvent");
                            // StatusEvent is read by nczrt, which takes only the Watermark text.
                            events.Add(statusEventSerializer.psqsz(xmlReader.ReadSubtree()));
                            jkkwj(xmlReader, "StatusEvent");
                            eventTypes.Add(ziodm.cvywq);
                            break;
                    };
                }

                if (nkzhl) mpjoc(xmlReader);
            } while (tlkha(xmlReader));
            // The arrays are written back only after the loop, so if a nested read throws, obj
            // keeps its previous ukdyd and cmjtl.
            obj.ukdyd = events.ToArray();
            obj.cmjtl = eventTypes.ToArray();
        }
    }
}
