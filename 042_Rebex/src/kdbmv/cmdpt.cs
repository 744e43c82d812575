/*
 * Reads one XML response element into an nxpov, filling its report, diagnostics, errors and
 * properties and passing any other element to a zhxsz parser fetched with a null name. acrsd walks
 * the reader node by node. A nested child goes to a per-type parser through a ReadSubtree reader.
 * A list child is gathered from its own sub-reader and stored as an array once that loop ends.
 */
using System;
using System.Xml;
using System.Collections.Generic;
namespace kdbmv {
    internal class cmdpt : wmkpm<nxpov> {
        #region Constructor
        private zhxsz baseParser;
        private nopol reportParser;
        private ahixj errorParser;
        private naoid propertyParser;
        /// <summary>
        /// Returns whatever kyvmi.pzgoh yields for elementName; only when that is null is a new
        /// cmdpt built and passed to kyvmi.dzxae, so the caller never gets null back.
        /// </summary>
        public static cmdpt kmzsx(string elementName) {
            cmdpt parser = kyvmi.pzgoh<cmdpt>(elementName);
            if (parser == null) {
                parser = new cmdpt(elementName);
                kyvmi.dzxae(parser);
            }
            return parser;
        }
        public cmdpt(string elementName): base(elementName) {
            this.baseParser = zhxsz.jhuyf(null);
        }
        #endregion
        /// <summary>
        /// When jxunj reports a start, yvdwq is called once before the loop, which then runs until
        /// mnarx returns false; only element and attribute nodes are dispatched by LocalName.
        /// </summary>
        public override void acrsd(XmlReader reader, nxpov response) {
            bool started=jxunj(reader);
            if (started) yvdwq(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "MessageTrackingReport":
                            reportParser = nopol.pqirs("MessageTrackingReport");
                            // ReadSubtree gives weocm a reader confined to this element, so the
                            // nested parse cannot consume following siblings; fwmup is then called
                            // on the outer reader with the same element name.
                            response.nxrky = reportParser.weocm(reader.ReadSubtree());
                            fwmup(reader, "MessageTrackingReport");
                            break;
                        case "Diagnostics":
                            XmlReader diagnosticsReader=reader.ReadSubtree();
                            List<string> diagnostics=new List<string>();
                            // Each String child adds the value of the node read right after its
                            // start tag, normally its text; children with other names are skipped,
                            // and a Diagnostics element with no children yields an empty array
                            // rather than leaving mmkhy unset.
                            while (biwiw(diagnosticsReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (diagnosticsReader.LocalName) {
                                            case "String":
                                                diagnosticsReader.Read();
                                                string diagnostic = (diagnosticsReader.Value);
                                                diagnostics.Add(diagnostic);
                                                break;
                                        }
                                        break;
                                }
                                yvdwq(diagnosticsReader);
                            }
                            response.mmkhy = diagnostics.ToArray();
                            break;
                        case "Errors":
                            XmlReader errorsReader=reader.ReadSubtree();
                            List<bnfna> errors=new List<bnfna>();
                            // Each ArrayOfTrackingPropertiesType child becomes one bnfna from an
                            // ahixj parser, so two such children give ldnle two entries in
                            // document order.
                            while (biwiw(errorsReader)) {
                                switch (reader.NodeType) {
                                    case XmlNodeType.Element:
                                        switch (errorsReader.LocalName) {
                                            case "ArrayOfTrackingPropertiesType":
                                                errorParser = ahixj.vhqtb("ArrayOfTrackingPropertiesType");
                                                errors.Add(errorParser.weocm(errorsReader.ReadSubtree()));
                                                fwmup(reader, "ArrayOfTrackingPropertiesType");
                                                break;
                                        }
                                        break;
                                }
                                yvdwq(errorsReader);
                            }
                            response.ldnle = errors.ToArray();
                            break;
                        case "Properties":
                            XmlReader propertiesReader=reader.ReadSubtree();
                            List<zokbj> properties=new List<zokbj>();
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
                            response.rjqfl = properties.ToArray();
                            break;
                        default:
                            // Unmatched names go to the fallback parser with this same response as
                            // its target, so whatever zhxsz.acrsd fills is written here too.
                            baseParser.acrsd(reader, response);
                            break;
                    }
                }
                if (yqwke) yvdwq(reader);
            } while (mnarx(reader));
        }
    }
}
