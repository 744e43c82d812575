/*
 * Reads message-tracking XML into objects: tracking events, search results with their senders and
 * recipients, name/value tracking properties, arrays of those properties, and the find-report
 * response that holds results, errors, diagnostics and properties. Each zwrmo walks the nodes of
 * its element and switches on the local name. It copies text children into target fields, parses
 * dates and booleans with Convert, and turns repeated children into lists that end as arrays. A
 * nested element is read by another reader from its Create method, given a ReadSubtree of the
 * current element, and ryhfi is called on the outer reader afterwards. In this file only the
 * find-report reader passes unknown names to a bxprm reader; the others ignore them.
 */
namespace kdtpl {
    
    internal class TrackingEventReader : yylyf<ocuzf> {
        
        /// <summary>
        /// Reassigned for every Recipient element, so it only holds the reader from the last one
        /// read.
        /// </summary>
        private yfdzb mailboxReader;
        
        private TrackingPropertyReader propertyReader;
        
        public static TrackingEventReader Create(string elementName)
        {
            // Same pattern as every reader here: odbdk.avrui is asked first, and a new reader is
            // built and passed to odbdk.exfmn only when it returns null.
            TrackingEventReader ret = odbdk.avrui<TrackingEventReader>(elementName);
            if ((ret == null)) {
                ret = new TrackingEventReader(elementName);
                odbdk.exfmn(ret);
            }
            return ret;
        }
        
        public TrackingEventReader(string elementName) : 
                base(elementName) {
        }
        
        public override void zwrmo(global::System.Xml.XmlReader reader, ocuzf target)
        {
            // Whether gynos runs before the loop depends on nsrgi. Because this is a do-while, the
            // body runs at least once, even if kyrlt would report nothing more.
            bool readStart = nsrgi(reader);
            if (readStart) {
                gynos(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    // There is no default branch and no base reader, so a child name not listed
                    // here changes nothing on the target. Matching is case-sensitive and ignores
                    // namespace prefixes.
                    switch (localName) {
                        case "Date":
                            // An empty element such as <Date/> has no text node, so txqvu keeps
                            // its earlier value. Otherwise Read moves onto the text and
                            // Convert.ToDateTime parses it, using the current culture and throwing
                            // FormatException on text it cannot parse.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.txqvu = System.Convert.ToDateTime(text);
                            }
                            break;
                        case "Recipient":
                            // Recipient holds nested mailbox content rather than text. A yfdzb
                            // reader reads it from a subtree bounded by this element, and then
                            // ryhfi is called on the outer reader with the same name.
                            mailboxReader = yfdzb.tmrhr("Recipient");
                            target.fcyxn = mailboxReader.bslip(reader.ReadSubtree());
                            ryhfi(reader, "Recipient");
                            break;
                        case "DeliveryStatus":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                // Text fields are stored as read. An element written with separate
                                // start and end tags but no text moves Read onto the end tag,
                                // whose Value is an empty string, so the field becomes empty
                                // rather than unchanged.
                                target.iqeaq = text;
                            }
                            break;
                        case "EventDescription":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.hvvvp = text;
                            }
                            break;
                        case "EventData":
                            // Collects the text of each String child in document order. For
                            // example, <EventData><String>a</String><String>b</String></EventData>
                            // gives ["a", "b"]. The list is new on every call, so an EventData
                            // with no String children sets an empty array rather than null, and
                            // any earlier array on the target is replaced.
                            global::System.Xml.XmlReader eventDataReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<string> eventData = new global::System.Collections.Generic.List<string>();
                            while (qgfqr(eventDataReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((eventDataReader.LocalName == "String")) {
                                        eventDataReader.Read();
                                        string item = eventDataReader.Value;
                                        eventData.Add(item);
                                    }
                                }
                                // Runs on the subtree reader after every node, so children with
                                // other names are passed over without being read.
                                gynos(eventDataReader);
                            }
                            target.rvxcv = eventData.ToArray();
                            break;
                        case "Server":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.dteen = text;
                            }
                            break;
                        case "InternalId":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.mozvs = text;
                            }
                            break;
                        case "BccRecipient":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                // tiiqc records that a value was read.
                                // <BccRecipient>false</BccRecipient> leaves khtor false and tiiqc
                                // true, while an absent or empty element leaves both alone.
                                // Convert.ToBoolean accepts True or False in any letter case and
                                // throws FormatException on other text, so the flag is only set
                                // once parsing has succeeded.
                                target.khtor = System.Convert.ToBoolean(text);
                                target.tiiqc = true;
                            }
                            break;
                        case "HiddenRecipient":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                // Same pairing as BccRecipient: elhrf gets the parsed value, and
                                // dcxqe is set only after the parse succeeds.
                                target.elhrf = System.Convert.ToBoolean(text);
                                target.dcxqe = true;
                            }
                            break;
                        case "UniquePathId":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.kuomd = text;
                            }
                            break;
                        case "RootAddress":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.letsw = text;
                            }
                            break;
                        case "Properties":
                            // Each TrackingPropertyType child becomes one qvafp, in document
                            // order, and other child names add nothing. The array built here
                            // replaces target.kdskk even when it is empty.
                            global::System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<qvafp> properties = new global::System.Collections.Generic.List<qvafp>();
                            while (qgfqr(propertiesReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((propertiesReader.LocalName == "TrackingPropertyType")) {
                                        // Create runs for every property element, so the field
                                        // keeps only the reader used last.
                                        propertyReader = TrackingPropertyReader.Create("TrackingPropertyType");
                                        properties.Add(propertyReader.bslip(propertiesReader.ReadSubtree()));
                                        ryhfi(reader, "TrackingPropertyType");
                                    }
                                }
                                gynos(propertiesReader);
                            }
                            target.kdskk = properties.ToArray();
                            break;
                    }
                }
                // owbsg is checked after every node, whether it matched a case or not, and kyrlt
                // decides whether another pass follows. No case leaves the loop on its own.
                if (owbsg) {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }
    
    /// <summary>
    /// Fills one name/value pair. The Name and Value text children set uzxnp and xkffv, any other
    /// child is ignored, and an empty element leaves its field unchanged.
    /// </summary>
    internal class TrackingPropertyReader : yylyf<qvafp> {
        
        public static TrackingPropertyReader Create(string elementName)
        {
            TrackingPropertyReader ret = odbdk.avrui<TrackingPropertyReader>(elementName);
            if ((ret == null)) {
                ret = new TrackingPropertyReader(elementName);
                odbdk.exfmn(ret);
            }
            return ret;
        }
        
        public TrackingPropertyReader(string elementName) : 
                base(elementName) {
        }
        
        public override void zwrmo(global::System.Xml.XmlReader reader, qvafp target)
        {
            bool readStart = nsrgi(reader);
            if (readStart) {
                gynos(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Name":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.uzxnp = text;
                            }
                            break;
                        case "Value":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.xkffv = text;
                            }
                            break;
                    }
                }
                if (owbsg) {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }
    
    /// <summary>
    /// Reads an element whose direct children are TrackingPropertyType items into the fxrwy array
    /// of a bkepo.
    /// </summary>
    internal class TrackingPropertiesArrayReader : yylyf<bkepo> {
        
        private TrackingPropertyReader propertyReader;
        
        public static TrackingPropertiesArrayReader Create(string elementName)
        {
            TrackingPropertiesArrayReader ret = odbdk.avrui<TrackingPropertiesArrayReader>(elementName);
            if ((ret == null)) {
                ret = new TrackingPropertiesArrayReader(elementName);
                odbdk.exfmn(ret);
            }
            return ret;
        }
        
        public TrackingPropertiesArrayReader(string elementName) : 
                base(elementName) {
        }
        
        public override void zwrmo(global::System.Xml.XmlReader reader, bkepo target)
        {
            bool readStart = nsrgi(reader);
            if (readStart) {
                gynos(reader);
            }
            global::System.Collections.Generic.List<qvafp> properties;
            // Starts from a copy of the properties already on the target, so new elements are
            // appended. For example, a target holding 2 properties read against XML with 3 ends
            // with 5, the old 2 first.
            if ((target.fxrwy != null)) {
                properties = new global::System.Collections.Generic.List<qvafp>(target.fxrwy);
            }
            else {
                properties = new global::System.Collections.Generic.List<qvafp>();
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    // The property elements are direct children of this reader's own element, so
                    // they are matched in the main loop rather than through a subtree, and
                    // children with other names are skipped.
                    if ((reader.LocalName == "TrackingPropertyType")) {
                        propertyReader = TrackingPropertyReader.Create("TrackingPropertyType");
                        properties.Add(propertyReader.bslip(reader.ReadSubtree()));
                        ryhfi(reader, "TrackingPropertyType");
                    }
                }
                if (owbsg) {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
            // Written back only after the loop ends. If a child read throws, fxrwy still holds its
            // old array.
            target.fxrwy = properties.ToArray();
        }
    }
    
    internal class FindMessageTrackingReportResponseReader : yylyf<plxai> {
        
        /// <summary>
        /// Receives every child name the switch below does not match, writing into the same plxai
        /// target.
        /// </summary>
        private bxprm baseReader;
        
        private MessageTrackingSearchResultReader searchResultReader;
        
        private TrackingPropertiesArrayReader errorReader;
        
        private TrackingPropertyReader propertyReader;
        
        public static FindMessageTrackingReportResponseReader Create(string elementName)
        {
            FindMessageTrackingReportResponseReader ret = odbdk.avrui<FindMessageTrackingReportResponseReader>(elementName);
            if ((ret == null)) {
                ret = new FindMessageTrackingReportResponseReader(elementName);
                odbdk.exfmn(ret);
            }
            return ret;
        }
        
        public FindMessageTrackingReportResponseReader(string elementName) : 
                base(elementName) {
            baseReader = bxprm.iesyo(null);
        }
        
        public override void zwrmo(global::System.Xml.XmlReader reader, plxai target)
        {
            bool readStart = nsrgi(reader);
            if (readStart) {
                gynos(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Diagnostics":
                            // Diagnostics and the other list cases start a fresh list each time. A
                            // second Diagnostics element therefore replaces the first one's array
                            // instead of adding to it.
                            global::System.Xml.XmlReader diagnosticsReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<string> diagnostics = new global::System.Collections.Generic.List<string>();
                            while (qgfqr(diagnosticsReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((diagnosticsReader.LocalName == "String")) {
                                        diagnosticsReader.Read();
                                        string item = diagnosticsReader.Value;
                                        diagnostics.Add(item);
                                    }
                                }
                                gynos(diagnosticsReader);
                            }
                            target.lsyoy = diagnostics.ToArray();
                            break;
                        // Each MessageTrackingSearchResult child is read into a pfqal by its own
                        // reader, so three such children give nurjf three entries in document
                        // order. Children with other names are skipped.
                        case "MessageTrackingSearchResults":
                            global::System.Xml.XmlReader resultsReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<pfqal> results = new global::System.Collections.Generic.List<pfqal>();
                            while (qgfqr(resultsReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((resultsReader.LocalName == "MessageTrackingSearchResult")) {
                                        searchResultReader = MessageTrackingSearchResultReader.Create("MessageTrackingSearchResult");
                                        results.Add(searchResultReader.bslip(resultsReader.ReadSubtree()));
                                        ryhfi(reader, "MessageTrackingSearchResult");
                                    }
                                }
                                gynos(resultsReader);
                            }
                            target.nurjf = results.ToArray();
                            break;
                        case "ExecutedSearchScope":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.bjqor = text;
                            }
                            break;
                        // Errors is a list of lists. Each ArrayOfTrackingPropertiesType child
                        // becomes one bkepo whose properties are read by
                        // TrackingPropertiesArrayReader, so two such children give an array of two
                        // bkepo.
                        case "Errors":
                            global::System.Xml.XmlReader errorsReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<bkepo> errors = new global::System.Collections.Generic.List<bkepo>();
                            while (qgfqr(errorsReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((errorsReader.LocalName == "ArrayOfTrackingPropertiesType")) {
                                        errorReader = TrackingPropertiesArrayReader.Create("ArrayOfTrackingPropertiesType");
                                        errors.Add(errorReader.bslip(errorsReader.ReadSubtree()));
                                        ryhfi(reader, "ArrayOfTrackingPropertiesType");
                                    }
                                }
                                gynos(errorsReader);
                            }
                            target.lagqk = errors.ToArray();
                            break;
                        case "Properties":
                            global::System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<qvafp> properties = new global::System.Collections.Generic.List<qvafp>();
                            while (qgfqr(propertiesReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((propertiesReader.LocalName == "TrackingPropertyType")) {
                                        propertyReader = TrackingPropertyReader.Create("TrackingPropertyType");
                                        properties.Add(propertyReader.bslip(propertiesReader.ReadSubtree()));
                                        ryhfi(reader, "TrackingPropertyType");
                                    }
                                }
                                gynos(propertiesReader);
                            }
                            target.nwelj = properties.ToArray();
                            break;
                        default:
                            // Any name not listed above goes to baseReader with the same reader
                            // and target. That includes names bxprm may itself not handle.
                            baseReader.zwrmo(reader, target);
                            break;
                    }
                }
                if (owbsg) {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }
    
    internal class MessageTrackingSearchResultReader : yylyf<pfqal> {
        
        private yfdzb mailboxReader;
        
        private TrackingPropertyReader propertyReader;
        
        public static MessageTrackingSearchResultReader Create(string elementName)
        {
            MessageTrackingSearchResultReader ret = odbdk.avrui<MessageTrackingSearchResultReader>(elementName);
            if ((ret == null)) {
                ret = new MessageTrackingSearchResultReader(elementName);
                odbdk.exfmn(ret);
            }
            return ret;
        }
        
        public MessageTrackingSearchResultReader(string elementName) : 
                base(elementName) {
        }
        
        /// <summary>
        /// Has no default branch, so child names outside the switch leave the pfqal target
        /// unchanged.
        /// </summary>
        public override void zwrmo(global::System.Xml.XmlReader reader, pfqal target)
        {
            bool readStart = nsrgi(reader);
            if (readStart) {
                gynos(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Subject":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.lxmmm = text;
                            }
                            break;
                        case "Sender":
                            // Sender, PurportedSender and each recipient Mailbox all use the yfdzb
                            // reader for their own element name. mailboxReader is overwritten each
                            // time and holds only the last one.
                            mailboxReader = yfdzb.tmrhr("Sender");
                            target.lzeof = mailboxReader.bslip(reader.ReadSubtree());
                            ryhfi(reader, "Sender");
                            break;
                        case "PurportedSender":
                            mailboxReader = yfdzb.tmrhr("PurportedSender");
                            target.zsngx = mailboxReader.bslip(reader.ReadSubtree());
                            ryhfi(reader, "PurportedSender");
                            break;
                        case "Recipients":
                            // Recipients are taken only from Mailbox children. Two Mailbox
                            // elements give tzrus two jilzc values in order, and a Recipients
                            // element with none sets an empty array.
                            global::System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<jilzc> recipients = new global::System.Collections.Generic.List<jilzc>();
                            while (qgfqr(recipientsReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((recipientsReader.LocalName == "Mailbox")) {
                                        mailboxReader = yfdzb.tmrhr("Mailbox");
                                        recipients.Add(mailboxReader.bslip(recipientsReader.ReadSubtree()));
                                        ryhfi(reader, "Mailbox");
                                    }
                                }
                                gynos(recipientsReader);
                            }
                            target.tzrus = recipients.ToArray();
                            break;
                        case "SubmittedTime":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                // Parsed the same way as Date in the event reader, so an empty
                                // <SubmittedTime/> leaves nxkmx at its existing value, and
                                // unparseable text throws FormatException.
                                target.nxkmx = System.Convert.ToDateTime(text);
                            }
                            break;
                        case "MessageTrackingReportId":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.ntnuk = text;
                            }
                            break;
                        case "PreviousHopServer":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.ngwys = text;
                            }
                            break;
                        case "FirstHopServer":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string text = reader.Value;
                                target.mdgky = text;
                            }
                            break;
                        // Same property-list handling as in the event and find-report readers,
                        // with the result written to xnssk and replacing any earlier array.
                        case "Properties":
                            global::System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<qvafp> properties = new global::System.Collections.Generic.List<qvafp>();
                            while (qgfqr(propertiesReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((propertiesReader.LocalName == "TrackingPropertyType")) {
                                        propertyReader = TrackingPropertyReader.Create("TrackingPropertyType");
                                        properties.Add(propertyReader.bslip(propertiesReader.ReadSubtree()));
                                        ryhfi(reader, "TrackingPropertyType");
                                    }
                                }
                                gynos(propertiesReader);
                            }
                            target.xnssk = properties.ToArray();
                            break;
                    }
                }
                if (owbsg) {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }
}
