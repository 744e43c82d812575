/*
 * Reads a message tracking report response into a MessageTrackingReportResponse. It handles the
 * report itself, the diagnostic strings, the error property arrays and the tracking properties.
 * Any other child name is handed to ResponseMessageReader, which works on the same response
 * object, so one pass fills both the members specific to tracking and the general response
 * members. Nested readers come from ReaderCache through their GetInstance methods.
 */
using System;
using System.Xml;

namespace EwsSerialization {
    internal class MessageTrackingReportResponseReader : XmlTypeReader<MessageTrackingReportResponse> {
        private ResponseMessageReader responseReader;
        private MessageTrackingReportReader reportReader;
        private TrackingPropertyArrayReader propertyArrayReader;
        private TrackingPropertyReader propertyReader;

        /// <summary>
        /// Returns a reader found in ReaderCache for this element name, or creates one and
        /// registers it there.
        /// </summary>
        public static MessageTrackingReportResponseReader GetInstance(string elementName) {
            MessageTrackingReportResponseReader instance = ReaderCache.Get<MessageTrackingReportResponseReader>(elementName);
            if (instance == null) {
                instance = new MessageTrackingReportResponseReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// The general response reader is fetched once, with a null element name, because this
        /// class only calls its ReadContent on the current reader and never its Read.
        /// </summary>
        public MessageTrackingReportResponseReader(string elementName) : base(elementName) {
            responseReader = ResponseMessageReader.GetInstance(null);
        }

        public override void ReadContent(System.Xml.XmlReader reader, MessageTrackingReportResponse response) {
            if (ReadStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "MessageTrackingReport":
                        reportReader = MessageTrackingReportReader.GetInstance("MessageTrackingReport");
                        // The nested report is read from a subtree limited to
                        // MessageTrackingReport, so MessageTrackingReportReader cannot read past
                        // that element.
                        response.Report = reportReader.Read(reader.ReadSubtree());
                        EndElement(reader, "MessageTrackingReport");
                        break;
                    case "Diagnostics": {
                        // Each String child adds its text to the list. <String></String> adds an
                        // empty string, and an empty Diagnostics element stores a zero-length
                        // array.
                        System.Xml.XmlReader diagnosticsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<string> diagnostics = new System.Collections.Generic.List<string>();
                        while (ReadNextChild(diagnosticsReader)) {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && diagnosticsReader.LocalName == "String") {
                                diagnosticsReader.Read();
                                diagnostics.Add(diagnosticsReader.Value);
                            }
                            Advance(diagnosticsReader);
                        }
                        response.Diagnostics = diagnostics.ToArray();
                        break;
                    }
                    case "Errors": {
                        // Errors are groups of tracking properties: each
                        // ArrayOfTrackingPropertiesType child becomes one TrackingPropertyArray.
                        // Two such children give an array of length two.
                        System.Xml.XmlReader errorsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<TrackingPropertyArray> errors = new System.Collections.Generic.List<TrackingPropertyArray>();
                        while (ReadNextChild(errorsReader)) {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && errorsReader.LocalName == "ArrayOfTrackingPropertiesType") {
                                propertyArrayReader = TrackingPropertyArrayReader.GetInstance("ArrayOfTrackingPropertiesType");
                                errors.Add(propertyArrayReader.Read(errorsReader.ReadSubtree()));
                                EndElement(reader, "ArrayOfTrackingPropertiesType");
                            }
                            Advance(errorsReader);
                        }
                        response.Errors = errors.ToArray();
                        break;
                    }
                    case "Properties": {
                        // Reads properties the same way as the report reader does, one
                        // TrackingProperty per TrackingPropertyType child.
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
                        response.Properties = properties.ToArray();
                        break;
                    }
                    // Names not matched above go to ResponseMessageReader while the reader still
                    // sits on that node, so it decides what to read and what to skip.
                    default:
                        responseReader.ReadContent(reader, response);
                        break;
                    }
                }
                // Advances only when NeedsAdvance is set, after the current node has been
                // dispatched.
                if (NeedsAdvance) {
                    Advance(reader);
                }
            } while (IsWithinElement(reader));
        }
    }
}
