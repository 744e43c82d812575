/*
 * Reads a tracking report element into an mbkmv: sender addresses, subject, submit time, original
 * recipients, per-recipient tracking events and a property list. Addresses, events and properties
 * each go to their own parser type over a ReadSubtree reader. The three lists are collected in
 * sub-reader loops and stored as arrays when each loop ends. Scalar children take the value of the
 * node right after their start tag and are skipped when empty; unknown names are ignored.
 */
using System;
using System.Xml;
using System.Collections.Generic;
namespace kdbmv {
    internal class nopol : wmkpm<mbkmv> {
        #region Constructor
        private lpvij addressParser;
        private elrpp eventParser;
        private naoid propertyParser;
        public static nopol pqirs(string elementName) {
            nopol parser = kyvmi.pzgoh<nopol>(elementName);
            if (parser == null) {
                parser = new nopol(elementName);
                kyvmi.dzxae(parser);
            }
            return parser;
        }
        public nopol(string elementName): base(elementName) { }
        #endregion
        public override void acrsd(XmlReader reader, mbkmv report) {
            bool started=jxunj(reader);
            if (started) yvdwq(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Sender":
                            // The one lpvij field is reassigned by name for Sender,
                            // PurportedSender and every Address, so it refers to the parser of the
                            // most recent address read.
                            addressParser = lpvij.wavix("Sender");
                            report.qufvx = addressParser.weocm(reader.ReadSubtree());
                            fwmup(reader, "Sender");
                            break;
                        case "PurportedSender":
                            addressParser = lpvij.wavix("PurportedSender");
                            report.brspp = addressParser.weocm(reader.ReadSubtree());
                            fwmup(reader, "PurportedSender");
                            break;
                        case "Subject":
                            // An empty Subject leaves srfho as it was instead of setting an empty
                            // string; otherwise the text node after the start tag supplies the
                            // value.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string value = (reader.Value);
                                report.srfho = value;
                            }
                            break;
                        case "SubmitTime":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string value = (reader.Value);
                                // Convert.ToDateTime parses with the current culture and throws
                                // FormatException on text it cannot read, before pzmfg is reached;
                                // pzmfg becomes true only after a successful conversion, so it
                                // tells a supplied time apart from a default one.
                                report.vtyzm = Convert.ToDateTime(value);
                                report.pzmfg = true;
                            }
                            break;
                        case "OriginalRecipients":
                            XmlReader recipientsReader=reader.ReadSubtree();
                            List<bzdec> recipients=new List<bzdec>();
                            // Only Address children are kept: three of them give slmek a
                            // three-element array, and an OriginalRecipients element with no
                            // children gives an empty array.
                            while (biwiw(recipientsReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (recipientsReader.LocalName) {
                                            case "Address":
                                                addressParser = lpvij.wavix("Address");
                                                recipients.Add(addressParser.weocm(recipientsReader.ReadSubtree()));
                                                fwmup(reader, "Address");
                                                break;
                                        }
                                        break;
                                }
                                yvdwq(recipientsReader);
                            }
                            report.slmek = recipients.ToArray();
                            break;
                        case "RecipientTrackingEvents":
                            XmlReader eventsReader=reader.ReadSubtree();
                            List<gkufj> events=new List<gkufj>();
                            while (biwiw(eventsReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (eventsReader.LocalName) {
                                            case "RecipientTrackingEvent":
                                                eventParser = elrpp.fqdrb("RecipientTrackingEvent");
                                                // Each RecipientTrackingEvent becomes one gkufj from
                                                // an elrpp parser, and nswcw keeps the events in
                                                // document order.
                                                events.Add(eventParser.weocm(eventsReader.ReadSubtree()));
                                                fwmup(reader, "RecipientTrackingEvent");
                                                break;
                                        }
                                        break;
                                }
                                yvdwq(eventsReader);
                            }
                            report.nswcw = events.ToArray();
                            break;
                        case "Properties":
                            XmlReader propertiesReader=reader.ReadSubtree();
                            List<zokbj> properties=new List<zokbj>();
                            // Same collection pattern as the recipients above, with naoid
                            // producing zokbj items; the array is assigned to hcuao only after the
                            // loop, so a repeated Properties element replaces the earlier array.
                            while (biwiw(propertiesReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (propertiesReader.LocalName) {
                                            case "TrackingPropertyType":
                                                propertyParser = naoid.uptsl("TrackingPropertyType");
                                                properties.Add(propertyParser.weocm(propertiesReader.ReadSubtree()));
                                                fwmup(reader, "TrackingPropertyType");
                                                break;
                                        }
                                        break;
                                }
                                yvdwq(propertiesReader);
                            }
                            report.hcuao = properties.ToArray();
                            break;
                    }
                }
                if (yqwke) yvdwq(reader);
            } while (mnarx(reader));
        }
    }
}
