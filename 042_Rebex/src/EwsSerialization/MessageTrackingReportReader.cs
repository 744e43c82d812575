/*
 * Turns the XML of a message tracking report into a MessageTrackingReport object. ReadContent
 * walks the report's child nodes once and picks a branch by local name. Scalar values are read
 * from the element's text. Each address, tracking event or tracking property is given to the
 * reader for that type, which is fetched from ReaderCache through its own GetInstance. Repeated
 * children are collected in lists and then stored on the report as arrays. Child names that no
 * case matches are passed over without being read.
 */
using System;
using System.Xml;

namespace EwsSerialization {
    internal class MessageTrackingReportReader : XmlTypeReader<MessageTrackingReport> {
        /// <summary>
        /// These fields are set again from the cache each time a matching element is met. They only
        /// hold the last reader used and carry no data from one element to the next.
        /// </summary>
        private EmailAddressReader addressReader;
        private RecipientTrackingEventReader eventReader;
        private TrackingPropertyReader propertyReader;

        /// <summary>
        /// Returns the ReaderCache entry found for this element name. On a miss it builds a new
        /// reader and adds it to the cache, so later calls with the same name can reuse that
        /// instance.
        /// </summary>
        public static MessageTrackingReportReader GetInstance(string elementName) {
            MessageTrackingReportReader instance = ReaderCache.Get<MessageTrackingReportReader>(elementName);
            if (instance == null) {
                instance = new MessageTrackingReportReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public MessageTrackingReportReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Fills the given report in place instead of returning a new one. Only element and
        /// attribute nodes are dispatched; text, whitespace and end nodes fall through to the
        /// advance step. The loop runs while IsWithinElement holds, so it stops at the end of this
        /// report element.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, MessageTrackingReport report) {
            if (ReadStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "Sender":
                        addressReader = EmailAddressReader.GetInstance("Sender");
                        // ReadSubtree gives the address reader a view limited to the Sender
                        // element. EndElement is then called with that name before the outer loop
                        // goes on.
                        report.Sender = addressReader.Read(reader.ReadSubtree());
                        EndElement(reader, "Sender");
                        break;
                    case "PurportedSender":
                        addressReader = EmailAddressReader.GetInstance("PurportedSender");
                        report.PurportedSender = addressReader.Read(reader.ReadSubtree());
                        EndElement(reader, "PurportedSender");
                        break;
                    case "Subject":
                        // A self-closing <Subject/> leaves Subject untouched. <Subject></Subject>
                        // is not an empty element, so Read lands on the end tag, whose Value is an
                        // empty string, and Subject becomes "".
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            report.Subject = reader.Value;
                        }
                        break;
                    case "SubmitTime":
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            // XmlConvert.ToDateTime reads the invariant XML format, and
                            // DateTimeKind follows any offset in the text; a value it cannot parse
                            // throws. SubmitTimeSpecified is set only on success.
                            report.SubmitTime = XmlConvert.ToDateTime(reader.Value,
                                XmlDateTimeSerializationMode.RoundtripKind);
                            report.SubmitTimeSpecified = true;
                        }
                        break;
                    case "OriginalRecipients": {
                        // Every Address child is read into one EmailAddress, and children with
                        // other names are skipped. An empty container still stores a zero-length
                        // array. When the element is absent, OriginalRecipients is left as it was.
                        System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<EmailAddress> recipients = new System.Collections.Generic.List<EmailAddress>();
                        while (ReadNextChild(recipientsReader)) {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && recipientsReader.LocalName == "Address") {
                                addressReader = EmailAddressReader.GetInstance("Address");
                                recipients.Add(addressReader.Read(recipientsReader.ReadSubtree()));
                                EndElement(reader, "Address");
                            }
                            Advance(recipientsReader);
                        }
                        report.OriginalRecipients = recipients.ToArray();
                        break;
                    }
                    case "RecipientTrackingEvents": {
                        // Collects each RecipientTrackingEvent child through
                        // RecipientTrackingEventReader. With three such children the report gets
                        // an array of three, in document order.
                        System.Xml.XmlReader eventsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<RecipientTrackingEvent> events = new System.Collections.Generic.List<RecipientTrackingEvent>();
                        while (ReadNextChild(eventsReader)) {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && eventsReader.LocalName == "RecipientTrackingEvent") {
                                eventReader = RecipientTrackingEventReader.GetInstance("RecipientTrackingEvent");
                                events.Add(eventReader.Read(eventsReader.ReadSubtree()));
                                EndElement(reader, "RecipientTrackingEvent");
                            }
                            Advance(eventsReader);
                        }
                        report.RecipientTrackingEvents = events.ToArray();
                        break;
                    }
                    case "Properties": {
                        // Properties are matched on the child name TrackingPropertyType, not on a
                        // name such as Property. Children with other names add nothing to the
                        // array.
                        System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                        System.Collections.Generic.List<TrackingProperty> properties = new System.Collections.Generic.List<TrackingProperty>();
                        while (ReadNextChild(propertiesReader)) {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && propertiesReader.LocalName == "TrackingPropertyType") {
                                propertyReader = TrackingPropertyReader.GetInstance("TrackingPropertyType");
                                properties.Add(propertyReader.Read(propertiesReader.ReadSubtree()));
                                EndElement(reader, "TrackingPropertyType");
                            }
                            Advance(propertiesReader);
                        }
                        report.Properties = properties.ToArray();
                        break;
                    }
                    }
                }
                // The reader moves on here only when the base class sets NeedsAdvance, after the
                // branch for the current node has run.
                if (NeedsAdvance) {
                    Advance(reader);
                }
            } while (IsWithinElement(reader));
        }
    }
}
