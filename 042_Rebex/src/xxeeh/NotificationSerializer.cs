/*
 * Writes one notification: the subscription ID, the previous watermark, an optional MoreEvents
 * flag, and then the event list. The events sit in value.ukdyd, with a parallel array value.cmjtl
 * of ziodm tags. The tag at each index, not the object's type, picks both the element name and the
 * serializer. Mismatched lengths or a tag whose entry is of the wrong type raise
 * InvalidOperationException partway through the write. Any elements already written, such as
 * SubscriptionId, stay in the writer.
 */
namespace xxeeh {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class NotificationSerializer : sqdeb<bdgzu> {

        private ModifiedEventSerializer modifiedEventSerializer;
        private MovedCopiedEventSerializer movedCopiedEventSerializer;
        private ObjectChangedEventSerializer changedEventSerializer;
        private BaseNotificationEventSerializer statusEventSerializer;
        /// <summary>
        /// Lookup key is namespace, slash, element name. Callers ask for Notification in either the
        /// messages or the types namespace, which gives two distinct instances.
        /// </summary>
        public static NotificationSerializer Get(string elementName, string xmlNamespace)  
        {
            NotificationSerializer serializer = zisuh.wrqqn<NotificationSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new NotificationSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public NotificationSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, bdgzu value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // SubscriptionId and PreviousWatermark are written without a null check or presence
            // flag, unlike MoreEvents below.
            ylrii.zvqnb(writer, value.veycw, @"SubscriptionId", @"http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.wchjc, @"PreviousWatermark", @"http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // fucuf gates MoreEvents. When it is false, huksf is ignored.
            if (value.fucuf) {
                ylrii.qazrt(writer, value.huksf, @"MoreEvents", @"http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // The two arrays must pair up index by index. For example, three events with two tags
            // throw before any event element is written.
            if (value.ukdyd != null) {
                if ((value.ukdyd.Length != value.cmjtl.Length)) {
                    throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
                }
                for (int index = 0; (index < value.ukdyd.Length); index = (index + 1)) {
                    // CopiedEvent and MovedEvent share MovedCopiedEventSerializer. CreatedEvent,
                    // DeletedEvent, FreeBusyChangedEvent and NewMailEvent share
                    // ObjectChangedEventSerializer. A tag value outside these eight cases writes
                    // nothing for that index and the loop moves on.
                    switch (value.cmjtl[index]) {
                        case ziodm.snkqa:
                            // The `is` test accepts auzul or any subclass. A null entry fails it
                            // and throws.
                            if ((value.ukdyd[index] is auzul) == false) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            // Because the element name is part of the lookup key, CopiedEvent and
                            // MovedEvent get separate MovedCopiedEventSerializer instances.
                            movedCopiedEventSerializer = MovedCopiedEventSerializer.Get("CopiedEvent", @"http://schemas.microsoft.com/exchange/services/2006/types");
                            movedCopiedEventSerializer.mrrhq(writer, ((auzul)(value.ukdyd[index])));
                            break;
                        case ziodm.ctxtc:
                            if ((value.ukdyd[index] is uhdpu) == false) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            // The same ObjectChangedEventSerializer class is fetched under
                            // CreatedEvent here and under other names below. Each name yields its
                            // own instance, while the field keeps the last one used.
                            changedEventSerializer = ObjectChangedEventSerializer.Get("CreatedEvent", @"http://schemas.microsoft.com/exchange/services/2006/types");
                            changedEventSerializer.mrrhq(writer, ((uhdpu)(value.ukdyd[index])));
                            break;
                        case ziodm.vsxih:
                            if ((value.ukdyd[index] is uhdpu) == false) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            changedEventSerializer = ObjectChangedEventSerializer.Get("DeletedEvent", @"http://schemas.microsoft.com/exchange/services/2006/types");
                            changedEventSerializer.mrrhq(writer, ((uhdpu)(value.ukdyd[index])));
                            break;
                        case ziodm.mtrre:
                            if ((value.ukdyd[index] is uhdpu) == false) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            changedEventSerializer = ObjectChangedEventSerializer.Get("FreeBusyChangedEvent", @"http://schemas.microsoft.com/exchange/services/2006/types");
                            changedEventSerializer.mrrhq(writer, ((uhdpu)(value.ukdyd[index])));
                            break;
                        case ziodm.xyxqp:
                            // ModifiedEvent requires an mjzkw, which ModifiedEventSerializer
                            // extends with UnreadCount.
                            if ((value.ukdyd[index] is mjzkw) == false) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            modifiedEventSerializer = ModifiedEventSerializer.Get("ModifiedEvent", @"http://schemas.microsoft.com/exchange/services/2006/types");
                            modifiedEventSerializer.mrrhq(writer, ((mjzkw)(value.ukdyd[index])));
                            break;
                        case ziodm.oopiv:
                            if ((value.ukdyd[index] is auzul) == false) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            movedCopiedEventSerializer = MovedCopiedEventSerializer.Get("MovedEvent", @"http://schemas.microsoft.com/exchange/services/2006/types");
                            movedCopiedEventSerializer.mrrhq(writer, ((auzul)(value.ukdyd[index])));
                            break;
                        case ziodm.wvxhk:
                            if ((value.ukdyd[index] is uhdpu) == false) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            changedEventSerializer = ObjectChangedEventSerializer.Get("NewMailEvent", @"http://schemas.microsoft.com/exchange/services/2006/types");
                            changedEventSerializer.mrrhq(writer, ((uhdpu)(value.ukdyd[index])));
                            break;
                        case ziodm.cvywq:
                            // The status case only rejects a null entry before casting it to
                            // zqhni. The resulting StatusEvent element holds just the Watermark.
                            if ((value.ukdyd[index] == null) == true) {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            statusEventSerializer = BaseNotificationEventSerializer.Get("StatusEvent", @"http://schemas.microsoft.com/exchange/services/2006/types");
                            statusEventSerializer.mrrhq(writer, ((zqhni)(value.ukdyd[index])));
                            break;
                    }
                }
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
