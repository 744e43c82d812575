/*
 * Fills an FBJ object from the nodes of one XML element. FH loops over the nodes and, for element
 * and attribute nodes, switches on the local name. Simple values are taken from the text node
 * after the start tag and stored as strings, as a boolean with a presence flag, or as a value
 * mapped by SPR.R. RecipientFilter and each TrackingPropertyType inside Properties are parsed from
 * ReadSubtree readers by reader objects fetched by name. Every other name goes to baseReader with
 * the same target.
 */
namespace Rebex.Exchange {
    internal class AYR : PA<FBJ> {
        /// <summary>
        /// Assigned only in the constructor, from MDR.MH(null), so every FH call on this instance
        /// hands unmatched names to the same object.
        /// </summary>
        private MDR baseReader;
        private XM  recipientFilterReader;
        private GI  trackingPropertyReader;

        public AYR(string name) : base(name) => baseReader = MDR.MH(null);

        /// <summary>
        /// Returns the instance AA.N finds for the name; only when that is null is a new AYR built
        /// and passed to AA.A before it is returned.
        /// </summary>
        public static AYR MH(string name) {
            var instance = AA.N<AYR>(name);
            if (instance == null) {
                instance = new AYR(name);
                AA.A(instance);
            }

            return instance;
        }

        public override void FH(System.Xml.XmlReader reader, FBJ target) {
            if (CH(reader))
                YH(reader);

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (reader.LocalName) {
                        case "Scope": {
                                // A self-closing <Scope/> has no text node to read, so the case is
                                // skipped and QS keeps its earlier value.
                                if (reader.IsEmptyElement)
                                    break;

                                // Read steps from the start tag to its text node, so
                                // <Scope>X</Scope> stores X; an open and close tag with nothing
                                // between leaves the reader on the end tag, where Value is the
                                // empty string.
                                reader.Read();
                                var scope = reader.Value;
                                target.QS = scope;
                                break;
                            }
                        case "ReportTemplate": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var reportTemplate = reader.Value;
                                target.ES = SPR.R(reportTemplate);
                                break;
                            }
                        case "RecipientFilter": {
                                // Fetched by name each time the element appears; it sees only this
                                // element and its descendants through the subtree reader.
                                recipientFilterReader = XM.MH("RecipientFilter");
                                target.WF             = recipientFilterReader.FH(reader.ReadSubtree());
                                ZH(reader, "RecipientFilter");
                                break;
                            }
                        case "MessageTrackingReportId": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var reportId = reader.Value;
                                target.RF = reportId;
                                break;
                            }
                        case "ReturnQueueEvents": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var returnQueueEvents = reader.Value;
                                // Convert.ToBoolean accepts true or false in any letter case,
                                // ignoring surrounding whitespace; other text, 1 included, throws
                                // FormatException before JF is set. So
                                // <ReturnQueueEvents>false</ReturnQueueEvents> gives KF false and
                                // JF true, while <ReturnQueueEvents/> leaves both untouched.
                                target.KF = System.Convert.ToBoolean(returnQueueEvents);
                                target.JF = true;
                                break;
                            }
                        case "DiagnosticsLevel": {
                                if (reader.IsEmptyElement)
                                    break;

                                reader.Read();
                                var diagnosticsLevel = reader.Value;
                                target.SF = diagnosticsLevel;
                                break;
                            }
                        case "Properties": {
                                // Properties are collected in document order and stored in FF
                                // after the loop; with no TrackingPropertyType children FF becomes
                                // an empty array rather than null, and a second Properties element
                                // replaces the first array.
                                var propertiesReader = reader.ReadSubtree();
                                var properties       = new System.Collections.Generic.List<ASJ>();
                                while (TH(propertiesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        switch (propertiesReader.LocalName) {
                                            case "TrackingPropertyType": {
                                                    trackingPropertyReader = GI.MH("TrackingPropertyType");
                                                    properties.Add(trackingPropertyReader.FH(propertiesReader.ReadSubtree()));
                                                    ZH(reader, "TrackingPropertyType");
                                                    break;
                                                }
                                        }
                                    }

                                    YH(propertiesReader);
                                }

                                target.FF = properties.ToArray();
                                break;
                            }
                        default:
                            baseReader.FH(reader, target);
                            break;
                    }
                }

                if (DH)
                    YH(reader);
            } while (NH(reader));
        }
    }
}
