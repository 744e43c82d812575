/*
 * Reads message-tracking and service-configuration response XML into objects, with one serializer
 * class per XML type, each overriding sblzi to walk an XmlReader and set fields on a result object
 * according to each node's local name. A nested type is handed to another serializer's vynbh on a
 * subtree reader. Repeated children inside a container element are gathered into a List and stored
 * as an array. Serializer instances come from GetInstance, which asks ldtsy.mchvn for one
 * registered under a name and creates and registers one through ldtsy.pqxye when that returns
 * null. Response-level serializers pass element names they do not match to an hydjj serializer,
 * and MailTips passes them to ServiceConfigurationSerializer. Scalar text is converted with
 * XmlConvert or System.Convert, so malformed text throws and ends the whole read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using gnyis;
/// <summary>
/// Fills a uqdrs from a get-report response: one nested report, lists of diagnostic strings, error
/// property arrays and properties. Any other element or attribute name is given to the hydjj
/// serializer with the same reader and result.
/// </summary>
internal class GetMessageTrackingReportResponseSerializer : zfvls<uqdrs> {
    /// <summary>
    /// Set once in the constructor. The other three fields are reassigned each time a matching
    /// element is met, and they hold only the instance fetched most recently.
    /// </summary>
    private hydjj responseMessageSerializer;
    private MessageTrackingReportSerializer reportSerializer;
    private TrackingPropertyArraySerializer propertyArraySerializer;
    private TrackingPropertySerializer propertySerializer;
    /// <summary>
    /// Lookup-or-create keyed by name: a second call with the same name gets whatever ldtsy.mchvn
    /// returns for that name, and only a null answer leads to a new instance being built and passed
    /// to ldtsy.pqxye. Every GetInstance below follows this same pattern.
    /// </summary>
    public static GetMessageTrackingReportResponseSerializer GetInstance(string name) {
        GetMessageTrackingReportResponseSerializer instance = ldtsy.mchvn<GetMessageTrackingReportResponseSerializer>(name);
        if (instance == null) {
            instance = new GetMessageTrackingReportResponseSerializer(name);
            ldtsy.pqxye(instance);
        }
        return instance;
    }
    public GetMessageTrackingReportResponseSerializer(string name) : base(name) {
        // Fetched with a null name, so every instance of this class asks ldtsy for the entry
        // registered under null rather than under its own name.
        responseMessageSerializer = hydjj.tseml(null);
    }
    /// <summary>
    /// The qlyhz check and its dspjo call run once before the loop. Each pass then looks at the
    /// current node, acts only on elements and attributes, calls dspjo when rvymr is set, and
    /// repeats while kqgdt returns true.
    /// </summary>
    public override void sblzi(System.Xml.XmlReader reader, uqdrs result) {
        if (qlyhz(reader)) {
            dspjo(reader);
        }
        do {
            // Attributes are matched against the same local names as elements, so an attribute
            // called Diagnostics would take the same branch as the element.
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                string localName = reader.LocalName;
                switch (localName) {
                case "MessageTrackingReport":
                    reportSerializer = MessageTrackingReportSerializer.GetInstance("MessageTrackingReport");
                    // ReadSubtree gives vynbh a reader limited to this element and its
                    // descendants. Because that reader shares the underlying stream, consuming it
                    // also moves the outer reader. fpeku is then called with the same element
                    // name, a pairing that every nested-object case in these classes keeps.
                    result.fnche = reportSerializer.vynbh(reader.ReadSubtree());
                    fpeku(reader, "MessageTrackingReport");
                    break;
                case "Diagnostics":
                    // Collects the text of each String child. The field is replaced with a new
                    // array each time this case runs, so a second Diagnostics element overwrites
                    // the first. An empty container stores an empty array, not null. Example:
                    // <Diagnostics><String>a</String><String>b</String></Diagnostics> stores
                    // {"a","b"}.
                    System.Xml.XmlReader diagnosticsReader = reader.ReadSubtree();
                    List<string> diagnostics = new List<string>();
                    while (ugqqb(diagnosticsReader)) {
                        if (reader.NodeType == XmlNodeType.Element && diagnosticsReader.LocalName == "String") {
                            // Read moves from the String start tag onto its text node, and that
                            // node's Value is the entry added.
                            diagnosticsReader.Read();
                            string text = diagnosticsReader.Value;
                            diagnostics.Add(text);
                        }
                        dspjo(diagnosticsReader);
                    }
                    result.bisyg = diagnostics.ToArray();
                    break;
                case "Errors":
                    // Each ArrayOfTrackingPropertiesType child becomes one misdm filled by
                    // TrackingPropertyArraySerializer. The result is therefore an array of
                    // property arrays, one for each error.
                    System.Xml.XmlReader errorsReader = reader.ReadSubtree();
                    List<misdm> errors = new List<misdm>();
                    while (ugqqb(errorsReader)) {
                        if (reader.NodeType == XmlNodeType.Element && errorsReader.LocalName == "ArrayOfTrackingPropertiesType") {
                            propertyArraySerializer = TrackingPropertyArraySerializer.GetInstance("ArrayOfTrackingPropertiesType");
                            errors.Add(propertyArraySerializer.vynbh(errorsReader.ReadSubtree()));
                            fpeku(reader, "ArrayOfTrackingPropertiesType");
                        }
                        dspjo(errorsReader);
                    }
                    result.aezfw = errors.ToArray();
                    break;
                case "Properties":
                    // Each TrackingPropertyType child is read into one hthxd. This container shape
                    // recurs unchanged in every serializer below that has Properties.
                    System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                    List<hthxd> properties = new List<hthxd>();
                    while (ugqqb(propertiesReader)) {
                        if (reader.NodeType == XmlNodeType.Element && propertiesReader.LocalName == "TrackingPropertyType") {
                            propertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType");
                            properties.Add(propertySerializer.vynbh(propertiesReader.ReadSubtree()));
                            fpeku(reader, "TrackingPropertyType");
                        }
                        dspjo(propertiesReader);
                    }
                    result.klwya = properties.ToArray();
                    break;
                default:
                    // Names not listed above go to hydjj with this same uqdrs, so the fields hydjj
                    // fills sit on the same object. The result type must be one that hydjj's sblzi
                    // accepts, or this line would not compile.
                    responseMessageSerializer.sblzi(reader, result);
                    break;
                }
            }
            // Runs after every node, whether a case matched it or not.
            if (rvymr) {
                dspjo(reader);
            }
        } while (kqgdt(reader));
    }
}
/// <summary>
/// Fills an rrebe report: sender mailboxes, subject, submit time, recipient list, per-recipient
/// events and properties. There is no default branch, so element names not listed here set nothing.
/// </summary>
internal class MessageTrackingReportSerializer : zfvls<rrebe> {
    private fdtya mailboxSerializer;
    private RecipientTrackingEventSerializer trackingEventSerializer;
    private TrackingPropertySerializer propertySerializer;
    public static MessageTrackingReportSerializer GetInstance(string name) {
        MessageTrackingReportSerializer instance = ldtsy.mchvn<MessageTrackingReportSerializer>(name);
        if (instance == null) {
            instance = new MessageTrackingReportSerializer(name);
            ldtsy.pqxye(instance);
        }
        return instance;
    }
    public MessageTrackingReportSerializer(string name) : base(name) {
    }
    public override void sblzi(System.Xml.XmlReader reader, rrebe result) {
        if (qlyhz(reader)) {
            dspjo(reader);
        }
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                string localName = reader.LocalName;
                switch (localName) {
                case "Sender":
                    // The same fdtya field is reused for Sender, PurportedSender and Address, and
                    // csgpj is called again with the element name each time one of them appears.
                    mailboxSerializer = fdtya.csgpj("Sender");
                    result.wfgtp = mailboxSerializer.vynbh(reader.ReadSubtree());
                    fpeku(reader, "Sender");
                    break;
                case "PurportedSender":
                    mailboxSerializer = fdtya.csgpj("PurportedSender");
                    result.abjoo = mailboxSerializer.vynbh(reader.ReadSubtree());
                    fpeku(reader, "PurportedSender");
                    break;
                case "Subject":
                    // For <Subject/>, IsEmptyElement is true and the field keeps its earlier
                    // value. For <Subject></Subject>, Read lands on the end tag, whose Value is
                    // empty, so the field becomes "". For <Subject>Hi</Subject>, the field becomes
                    // "Hi". Every text case in this file reads its value this way.
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string subject = reader.Value;
                        result.skxij = subject;
                    }
                    break;
                // XmlConvert.ToDateTime reads the XML date format independent of culture. Text it
                // cannot parse throws FormatException and stops the whole read.
                case "SubmitTime":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string submitTime = reader.Value;
                        // With RoundtripKind, text ending in Z gives a Utc DateTime and text with
                        // no zone gives Unspecified, so callers must check Kind before comparing
                        // times.
                        result.qcefr = XmlConvert.ToDateTime(submitTime,
                            XmlDateTimeSerializationMode.RoundtripKind);
                        // Set only after the parse succeeds. True therefore means a non-empty
                        // SubmitTime was read, while an empty element or a thrown parse leaves the
                        // flag as it was.
                        result.rrlon = true;
                    }
                    break;
                case "OriginalRecipients":
                    // Collects Address children, each read through fdtya.
                    System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                    List<yblud> recipients = new List<yblud>();
                    while (ugqqb(recipientsReader)) {
                        if (reader.NodeType == XmlNodeType.Element && recipientsReader.LocalName == "Address") {
                            mailboxSerializer = fdtya.csgpj("Address");
                            recipients.Add(mailboxSerializer.vynbh(recipientsReader.ReadSubtree()));
                            fpeku(reader, "Address");
                        }
                        dspjo(recipientsReader);
                    }
                    result.xbodr = recipients.ToArray();
                    break;
                case "RecipientTrackingEvents":
                    // Each RecipientTrackingEvent child is read by
                    // RecipientTrackingEventSerializer into one wpxhp, keeping document order.
                    System.Xml.XmlReader eventsReader = reader.ReadSubtree();
                    List<wpxhp> events = new List<wpxhp>();
                    while (ugqqb(eventsReader)) {
                        if (reader.NodeType == XmlNodeType.Element && eventsReader.LocalName == "RecipientTrackingEvent") {
                            trackingEventSerializer = RecipientTrackingEventSerializer.GetInstance("RecipientTrackingEvent");
                            events.Add(trackingEventSerializer.vynbh(eventsReader.ReadSubtree()));
                            fpeku(reader, "RecipientTrackingEvent");
                        }
                        dspjo(eventsReader);
                    }
                    result.saxxv = events.ToArray();
                    break;
                case "Properties":
                    System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                    List<hthxd> properties = new List<hthxd>();
                    while (ugqqb(propertiesReader)) {
                        if (reader.NodeType == XmlNodeType.Element && propertiesReader.LocalName == "TrackingPropertyType") {
                            propertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType");
                            properties.Add(propertySerializer.vynbh(propertiesReader.ReadSubtree()));
                            fpeku(reader, "TrackingPropertyType");
                        }
                        dspjo(propertiesReader);
                    }
                    result.dgxvp = properties.ToArray();
                    break;
                }
            }
            if (rvymr) {
                dspjo(reader);
            }
        } while (kqgdt(reader));
    }
}
/// <summary>
/// Fills one wpxhp event: date, recipient mailbox, several strings, two booleans that each have a
/// presence flag, an EventData string list and properties. Unlisted names are ignored.
/// </summary>
internal class RecipientTrackingEventSerializer : zfvls<wpxhp> {
    private fdtya mailboxSerializer;
    private TrackingPropertySerializer propertySerializer;
    public static RecipientTrackingEventSerializer GetInstance(string name) {
        RecipientTrackingEventSerializer instance = ldtsy.mchvn<RecipientTrackingEventSerializer>(name);
        if (instance == null) {
            instance = new RecipientTrackingEventSerializer(name);
            ldtsy.pqxye(instance);
        }
        return instance;
    }
    public RecipientTrackingEventSerializer(string name) : base(name) {
    }
    public override void sblzi(System.Xml.XmlReader reader, wpxhp result) {
        if (qlyhz(reader)) {
            dspjo(reader);
        }
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                string localName = reader.LocalName;
                switch (localName) {
                // Same XML date parse as SubmitTime. Unlike there, no presence flag is
                // set, so a missing Date leaves the field unchanged with nothing to show it was
                // absent.
                case "Date":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string date = reader.Value;
                        result.zygqy = XmlConvert.ToDateTime(date,
                            XmlDateTimeSerializationMode.RoundtripKind);
                    }
                    break;
                case "Recipient":
                    mailboxSerializer = fdtya.csgpj("Recipient");
                    // The recipient mailbox is read through fdtya from a subtree, in the same way
                    // as Sender in the report.
                    result.svcrz = mailboxSerializer.vynbh(reader.ReadSubtree());
                    fpeku(reader, "Recipient");
                    break;
                case "DeliveryStatus":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string deliveryStatus = reader.Value;
                        result.qnsot = deliveryStatus;
                    }
                    break;
                case "EventDescription":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string eventDescription = reader.Value;
                        result.hxelg = eventDescription;
                    }
                    break;
                case "EventData":
                    // Same shape as Diagnostics: each String child's text in order, stored as a
                    // new array.
                    System.Xml.XmlReader eventDataReader = reader.ReadSubtree();
                    List<string> eventData = new List<string>();
                    while (ugqqb(eventDataReader)) {
                        if (reader.NodeType == XmlNodeType.Element && eventDataReader.LocalName == "String") {
                            eventDataReader.Read();
                            string text = eventDataReader.Value;
                            eventData.Add(text);
                        }
                        dspjo(eventDataReader);
                    }
                    result.aycti = eventData.ToArray();
                    break;
                case "Server":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string server = reader.Value;
                        result.wbsfx = server;
                    }
                    break;
                case "InternalId":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string internalId = reader.Value;
                        result.ezecp = internalId;
                    }
                    break;
                case "BccRecipient":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string bccRecipient = reader.Value;
                        // Convert.ToBoolean accepts "true" or "false" in any letter case with
                        // surrounding whitespace. "1" or "0" throws FormatException, which ends
                        // the whole read before wklpf is set.
                        result.vdbwd = System.Convert.ToBoolean(bccRecipient);
                        result.wklpf = true;
                    }
                    break;
                case "HiddenRecipient":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string hiddenRecipient = reader.Value;
                        // Together with pfhye, this lets a caller tell a HiddenRecipient that was
                        // read as false apart from one that never appeared.
                        result.mwhjk = System.Convert.ToBoolean(hiddenRecipient);
                        result.pfhye = true;
                    }
                    break;
                case "UniquePathId":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string uniquePathId = reader.Value;
                        result.qjmzy = uniquePathId;
                    }
                    break;
                case "RootAddress":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string rootAddress = reader.Value;
                        result.mplmy = rootAddress;
                    }
                    break;
                case "Properties":
                    System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                    List<hthxd> properties = new List<hthxd>();
                    while (ugqqb(propertiesReader)) {
                        if (reader.NodeType == XmlNodeType.Element && propertiesReader.LocalName == "TrackingPropertyType") {
                            propertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType");
                            properties.Add(propertySerializer.vynbh(propertiesReader.ReadSubtree()));
                            fpeku(reader, "TrackingPropertyType");
                        }
                        dspjo(propertiesReader);
                    }
                    result.rgpcv = properties.ToArray();
                    break;
                }
            }
            if (rvymr) {
                dspjo(reader);
            }
        } while (kqgdt(reader));
    }
}
/// <summary>
/// Reads one name/value pair of strings. This is a leaf type with no nested serializers, and each
/// empty element leaves its field unchanged.
/// </summary>
internal class TrackingPropertySerializer : zfvls<hthxd> {
    public static TrackingPropertySerializer GetInstance(string name) {
        TrackingPropertySerializer instance = ldtsy.mchvn<TrackingPropertySerializer>(name);
        if (instance == null) {
            instance = new TrackingPropertySerializer(name);
            ldtsy.pqxye(instance);
        }
        return instance;
    }
    public TrackingPropertySerializer(string name) : base(name) {
    }
    public override void sblzi(System.Xml.XmlReader reader, hthxd result) {
        if (qlyhz(reader)) {
            dspjo(reader);
        }
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                string localName = reader.LocalName;
                switch (localName) {
                case "Name":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string propertyName = reader.Value;
                        result.tnlwh = propertyName;
                    }
                    break;
                case "Value":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string propertyValue = reader.Value;
                        result.pthel = propertyValue;
                    }
                    break;
                }
            }
            if (rvymr) {
                dspjo(reader);
            }
        } while (kqgdt(reader));
    }
}
/// <summary>
/// Fills a misdm with TrackingPropertyType elements found directly in its own loop, not under a
/// Properties container as the other serializers expect.
/// </summary>
internal class TrackingPropertyArraySerializer : zfvls<misdm> {
    private TrackingPropertySerializer propertySerializer;
    public static TrackingPropertyArraySerializer GetInstance(string name) {
        TrackingPropertyArraySerializer instance = ldtsy.mchvn<TrackingPropertyArraySerializer>(name);
        if (instance == null) {
            instance = new TrackingPropertyArraySerializer(name);
            ldtsy.pqxye(instance);
        }
        return instance;
    }
    public TrackingPropertyArraySerializer(string name) : base(name) {
    }
    public override void sblzi(System.Xml.XmlReader reader, misdm result) {
        if (qlyhz(reader)) {
            dspjo(reader);
        }
        List<hthxd> properties;
        // Starts from the entries already in mijnz, so reading into a result that already holds
        // entries appends to them. Example: 2 existing entries and 3 TrackingPropertyType elements
        // give 5. A null mijnz starts from an empty list.
        if (result.mijnz == null) {
            properties = new List<hthxd>();
        } else {
            properties = new List<hthxd>((IEnumerable<hthxd>)result.mijnz);
        }
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                if (reader.LocalName == "TrackingPropertyType") {
                    propertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType");
                    properties.Add(propertySerializer.vynbh(reader.ReadSubtree()));
                    fpeku(reader, "TrackingPropertyType");
                }
            }
            if (rvymr) {
                dspjo(reader);
            }
        } while (kqgdt(reader));
        // Assigned only after the loop ends, so an exception during the read leaves mijnz as it
        // was. A null mijnz becomes an empty array even when nothing matched.
        result.mijnz = properties.ToArray();
    }
}
/// <summary>
/// Fills a pafyx from a find-reports response. It handles diagnostics, errors and properties in the
/// same way as the get-report serializer, plus a list of search results and the executed search
/// scope.
/// </summary>
internal class FindMessageTrackingReportResponseSerializer : zfvls<pafyx> {
    private hydjj responseMessageSerializer;
    private MessageTrackingSearchResultSerializer searchResultSerializer;
    private TrackingPropertyArraySerializer propertyArraySerializer;
    private TrackingPropertySerializer propertySerializer;
    public static FindMessageTrackingReportResponseSerializer GetInstance(string name) {
        FindMessageTrackingReportResponseSerializer instance = ldtsy.mchvn<FindMessageTrackingReportResponseSerializer>(name);
        if (instance == null) {
            instance = new FindMessageTrackingReportResponseSerializer(name);
            ldtsy.pqxye(instance);
        }
        return instance;
    }
    public FindMessageTrackingReportResponseSerializer(string name) : base(name) {
        responseMessageSerializer = hydjj.tseml(null);
    }
    public override void sblzi(System.Xml.XmlReader reader, pafyx result) {
        if (qlyhz(reader)) {
            dspjo(reader);
        }
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                string localName = reader.LocalName;
                switch (localName) {
                case "Diagnostics":
                    System.Xml.XmlReader diagnosticsReader = reader.ReadSubtree();
                    List<string> diagnostics = new List<string>();
                    while (ugqqb(diagnosticsReader)) {
                        if (reader.NodeType == XmlNodeType.Element && diagnosticsReader.LocalName == "String") {
                            diagnosticsReader.Read();
                            string text = diagnosticsReader.Value;
                            diagnostics.Add(text);
                        }
                        dspjo(diagnosticsReader);
                    }
                    result.jlpvh = diagnostics.ToArray();
                    break;
                case "MessageTrackingSearchResults":
                    // Each MessageTrackingSearchResult child is read into one tsnnx, keeping
                    // document order.
                    System.Xml.XmlReader searchResultsReader = reader.ReadSubtree();
                    List<tsnnx> searchResults = new List<tsnnx>();
                    while (ugqqb(searchResultsReader)) {
                        if (reader.NodeType == XmlNodeType.Element && searchResultsReader.LocalName == "MessageTrackingSearchResult") {
                            searchResultSerializer = MessageTrackingSearchResultSerializer.GetInstance("MessageTrackingSearchResult");
                            searchResults.Add(searchResultSerializer.vynbh(searchResultsReader.ReadSubtree()));
                            fpeku(reader, "MessageTrackingSearchResult");
                        }
                        dspjo(searchResultsReader);
                    }
                    result.ksraw = searchResults.ToArray();
                    break;
                case "ExecutedSearchScope":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string searchScope = reader.Value;
                        // Stored as the raw string, with no conversion or check of allowed values.
                        result.gwmky = searchScope;
                    }
                    break;
                case "Errors":
                    System.Xml.XmlReader errorsReader = reader.ReadSubtree();
                    List<misdm> errors = new List<misdm>();
                    while (ugqqb(errorsReader)) {
                        if (reader.NodeType == XmlNodeType.Element && errorsReader.LocalName == "ArrayOfTrackingPropertiesType") {
                            propertyArraySerializer = TrackingPropertyArraySerializer.GetInstance("ArrayOfTrackingPropertiesType");
                            errors.Add(propertyArraySerializer.vynbh(errorsReader.ReadSubtree()));
                            fpeku(reader, "ArrayOfTrackingPropertiesType");
                        }
                        dspjo(errorsReader);
                    }
                    result.zyihs = errors.ToArray();
                    break;
                case "Properties":
                    System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                    List<hthxd> properties = new List<hthxd>();
                    while (ugqqb(propertiesReader)) {
                        if (reader.NodeType == XmlNodeType.Element && propertiesReader.LocalName == "TrackingPropertyType") {
                            propertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType");
                            properties.Add(propertySerializer.vynbh(propertiesReader.ReadSubtree()));
                            fpeku(reader, "TrackingPropertyType");
                        }
                        dspjo(propertiesReader);
                    }
                    result.zcyxi = properties.ToArray();
                    break;
                default:
                    // Unmatched names reach hydjj with this pafyx, just as in the get-report
                    // serializer.
                    responseMessageSerializer.sblzi(reader, result);
                    break;
                }
            }
            if (rvymr) {
                dspjo(reader);
            }
        } while (kqgdt(reader));
    }
}
/// <summary>
/// Fills one tsnnx search hit: subject, sender mailboxes, recipients, submitted time, report id,
/// hop servers and properties. Unlisted names are ignored.
/// </summary>
internal class MessageTrackingSearchResultSerializer : zfvls<tsnnx> {
    private fdtya mailboxSerializer;
    private TrackingPropertySerializer propertySerializer;
    public static MessageTrackingSearchResultSerializer GetInstance(string name) {
        MessageTrackingSearchResultSerializer instance = ldtsy.mchvn<MessageTrackingSearchResultSerializer>(name);
        if (instance == null) {
            instance = new MessageTrackingSearchResultSerializer(name);
            ldtsy.pqxye(instance);
        }
        return instance;
    }
    public MessageTrackingSearchResultSerializer(string name) : base(name) {
    }
    public override void sblzi(System.Xml.XmlReader reader, tsnnx result) {
        if (qlyhz(reader)) {
            dspjo(reader);
        }
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                string localName = reader.LocalName;
                switch (localName) {
                case "Subject":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string subject = reader.Value;
                        result.vhoyk = subject;
                    }
                    break;
                case "Sender":
                    mailboxSerializer = fdtya.csgpj("Sender");
                    result.minnj = mailboxSerializer.vynbh(reader.ReadSubtree());
                    fpeku(reader, "Sender");
                    break;
                case "PurportedSender":
                    mailboxSerializer = fdtya.csgpj("PurportedSender");
                    result.dhsuo = mailboxSerializer.vynbh(reader.ReadSubtree());
                    fpeku(reader, "PurportedSender");
                    break;
                case "Recipients":
                    System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                    List<yblud> recipients = new List<yblud>();
                    while (ugqqb(recipientsReader)) {
                        // Only children named Mailbox are collected here, whereas the report's
                        // OriginalRecipients collects Address, so each container keeps only its
                        // own child name.
                        if (reader.NodeType == XmlNodeType.Element && recipientsReader.LocalName == "Mailbox") {
                            mailboxSerializer = fdtya.csgpj("Mailbox");
                            recipients.Add(mailboxSerializer.vynbh(recipientsReader.ReadSubtree()));
                            fpeku(reader, "Mailbox");
                        }
                        dspjo(recipientsReader);
                    }
                    result.vhxtw = recipients.ToArray();
                    break;
                // Parsed in the same way as SubmitTime, but without a presence flag.
                case "SubmittedTime":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string submittedTime = reader.Value;
                        result.lgwoz = XmlConvert.ToDateTime(submittedTime,
                            XmlDateTimeSerializationMode.RoundtripKind);
                    }
                    break;
                case "MessageTrackingReportId":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string reportId = reader.Value;
                        result.syseh = reportId;
                    }
                    break;
                case "PreviousHopServer":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string previousHopServer = reader.Value;
                        result.rwpbd = previousHopServer;
                    }
                    break;
                case "FirstHopServer":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string firstHopServer = reader.Value;
                        result.pccba = firstHopServer;
                    }
                    break;
                case "Properties":
                    System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                    List<hthxd> properties = new List<hthxd>();
                    while (ugqqb(propertiesReader)) {
                        if (reader.NodeType == XmlNodeType.Element && propertiesReader.LocalName == "TrackingPropertyType") {
                            propertySerializer = TrackingPropertySerializer.GetInstance("TrackingPropertyType");
                            properties.Add(propertySerializer.vynbh(propertiesReader.ReadSubtree()));
                            fpeku(reader, "TrackingPropertyType");
                        }
                        dspjo(propertiesReader);
                    }
                    result.rolfg = properties.ToArray();
                    break;
                }
            }
            if (rvymr) {
                dspjo(reader);
            }
        } while (kqgdt(reader));
    }
}
/// <summary>
/// Fills an lkdhs with up to four configuration sections, each read by a serializer obtained from
/// its own factory method using the element name. Any other name goes to hydjj.
/// </summary>
internal class ServiceConfigurationResponseSerializer : zfvls<lkdhs> {
    private hydjj responseMessageSerializer;
    private MailTipsConfigurationSerializer mailTipsSerializer;
    private ylfpu unifiedMessagingSerializer;
    private fkzbx protectionRulesSerializer;
    private nwkyj policyNudgeRulesSerializer;
    public static ServiceConfigurationResponseSerializer GetInstance(string name) {
        ServiceConfigurationResponseSerializer instance = ldtsy.mchvn<ServiceConfigurationResponseSerializer>(name);
        if (instance == null) {
            instance = new ServiceConfigurationResponseSerializer(name);
            ldtsy.pqxye(instance);
        }
        return instance;
    }
    public ServiceConfigurationResponseSerializer(string name) : base(name) {
        responseMessageSerializer = hydjj.tseml(null);
    }
    public override void sblzi(System.Xml.XmlReader reader, lkdhs result) {
        if (qlyhz(reader)) {
            dspjo(reader);
        }
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                case "MailTipsConfiguration":
                    mailTipsSerializer = MailTipsConfigurationSerializer.GetInstance("MailTipsConfiguration");
                    result.znydm = mailTipsSerializer.vynbh(reader.ReadSubtree());
                    fpeku(reader, "MailTipsConfiguration");
                    break;
                case "UnifiedMessagingConfiguration":
                    // ylfpu.ruldb, fkzbx.isaak and nwkyj.occag are each called again every time
                    // their section appears, and the field keeps the last one returned.
                    unifiedMessagingSerializer = ylfpu.ruldb("UnifiedMessagingConfiguration");
                    result.mqsjc = unifiedMessagingSerializer.vynbh(reader.ReadSubtree());
                    fpeku(reader, "UnifiedMessagingConfiguration");
                    break;
                case "ProtectionRulesConfiguration":
                    protectionRulesSerializer = fkzbx.isaak("ProtectionRulesConfiguration");
                    result.sjkci = protectionRulesSerializer.vynbh(reader.ReadSubtree());
                    fpeku(reader, "ProtectionRulesConfiguration");
                    break;
                case "PolicyNudgeRulesConfiguration":
                    policyNudgeRulesSerializer = nwkyj.occag("PolicyNudgeRulesConfiguration");
                    result.kkfzw = policyNudgeRulesSerializer.vynbh(reader.ReadSubtree());
                    fpeku(reader, "PolicyNudgeRulesConfiguration");
                    break;
                default:
                    // Unmatched names reach hydjj with this lkdhs.
                    responseMessageSerializer.sblzi(reader, result);
                    break;
                }
            }
            if (rvymr) {
                dspjo(reader);
            }
        } while (kqgdt(reader));
    }
}
/// <summary>
/// Matches no element name and sets nothing on the jahwu. The body only runs the base class calls,
/// so elements routed here add no data to the result.
/// </summary>
internal class ServiceConfigurationSerializer : zfvls<jahwu> {
    public static ServiceConfigurationSerializer GetInstance(string name) {
        ServiceConfigurationSerializer instance = ldtsy.mchvn<ServiceConfigurationSerializer>(name);
        if (instance == null) {
            instance = new ServiceConfigurationSerializer(name);
            ldtsy.pqxye(instance);
        }
        return instance;
    }
    public ServiceConfigurationSerializer(string name) : base(name) {
    }
    public override void sblzi(System.Xml.XmlReader reader, jahwu result) {
        if (qlyhz(reader)) {
            dspjo(reader);
        }
        do {
            if (rvymr) {
                dspjo(reader);
            }
        } while (kqgdt(reader));
    }
}
/// <summary>
/// Fills a cvtsw from MailTips settings: booleans and integers through System.Convert and an
/// InternalDomains list through SmtpDomainSerializer. Unmatched names are passed to
/// ServiceConfigurationSerializer, so cvtsw must be acceptable where a jahwu is expected.
/// </summary>
internal class MailTipsConfigurationSerializer : zfvls<cvtsw> {
    private ServiceConfigurationSerializer configurationSerializer;
    private SmtpDomainSerializer domainSerializer;
    public static MailTipsConfigurationSerializer GetInstance(string name) {
        MailTipsConfigurationSerializer instance = ldtsy.mchvn<MailTipsConfigurationSerializer>(name);
        if (instance == null) {
            instance = new MailTipsConfigurationSerializer(name);
            ldtsy.pqxye(instance);
        }
        return instance;
    }
    public MailTipsConfigurationSerializer(string name) : base(name) {
        // Fetched with a null name, so every instance shares whatever ldtsy holds under null for
        // that type.
        configurationSerializer = ServiceConfigurationSerializer.GetInstance(null);
    }
    public override void sblzi(System.Xml.XmlReader reader, cvtsw result) {
        if (qlyhz(reader)) {
            dspjo(reader);
        }
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                string localName = reader.LocalName;
                switch (localName) {
                case "MailTipsEnabled":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string mailTipsEnabled = reader.Value;
                        // Uses the same Convert.ToBoolean rules as BccRecipient, but with no
                        // presence flag, so a false that was read cannot be told apart from an
                        // absent element.
                        result.wlfyu = System.Convert.ToBoolean(mailTipsEnabled);
                    }
                    break;
                case "MaxRecipientsPerGetMailTipsRequest":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string maxRecipients = reader.Value;
                        // Convert.ToInt32 parses with the current culture and allows a leading
                        // sign and whitespace. "2147483648" throws OverflowException and "12.5"
                        // throws FormatException, and either one ends the whole read.
                        result.oufuc = System.Convert.ToInt32(maxRecipients);
                    }
                    break;
                case "MaxMessageSize":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string maxMessageSize = reader.Value;
                        // Also Int32, so a size above 2147483647 overflows and throws instead of
                        // being clamped.
                        result.mkpdt = System.Convert.ToInt32(maxMessageSize);
                    }
                    break;
                case "LargeAudienceThreshold":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string largeAudienceThreshold = reader.Value;
                        result.umhwe = System.Convert.ToInt32(largeAudienceThreshold);
                    }
                    break;
                case "ShowExternalRecipientCount":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string showExternalRecipientCount = reader.Value;
                        result.vwheh = System.Convert.ToBoolean(showExternalRecipientCount);
                    }
                    break;
                case "InternalDomains":
                    // Each Domain child is read by SmtpDomainSerializer into one ycdqf, and a new
                    // array replaces khajc.
                    System.Xml.XmlReader domainsReader = reader.ReadSubtree();
                    List<ycdqf> domains = new List<ycdqf>();
                    while (ugqqb(domainsReader)) {
                        if (reader.NodeType == XmlNodeType.Element && domainsReader.LocalName == "Domain") {
                            domainSerializer = SmtpDomainSerializer.GetInstance("Domain");
                            domains.Add(domainSerializer.vynbh(domainsReader.ReadSubtree()));
                            fpeku(reader, "Domain");
                        }
                        dspjo(domainsReader);
                    }
                    result.khajc = domains.ToArray();
                    break;
                case "PolicyTipsEnabled":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string policyTipsEnabled = reader.Value;
                        result.fftjs = System.Convert.ToBoolean(policyTipsEnabled);
                    }
                    break;
                case "LargeAudienceCap":
                    if (!reader.IsEmptyElement) {
                        reader.Read();
                        string largeAudienceCap = reader.Value;
                        result.vgneo = System.Convert.ToInt32(largeAudienceCap);
                    }
                    break;
                default:
                    // Names not listed here go to ServiceConfigurationSerializer with this same
                    // result.
                    configurationSerializer.sblzi(reader, result);
                    break;
                }
            }
            if (rvymr) {
                dspjo(reader);
            }
        } while (kqgdt(reader));
    }
}
/// <summary>
/// Fills one ycdqf with a domain name and an IncludeSubdomains flag, using the reader's typed
/// content methods instead of the Read-then-Value pattern used elsewhere.
/// </summary>
internal class SmtpDomainSerializer : zfvls<ycdqf> {
    public static SmtpDomainSerializer GetInstance(string name) {
        SmtpDomainSerializer instance = ldtsy.mchvn<SmtpDomainSerializer>(name);
        if (instance == null) {
            instance = new SmtpDomainSerializer(name);
            ldtsy.pqxye(instance);
        }
        return instance;
    }
    public SmtpDomainSerializer(string name) : base(name) {
    }
    public override void sblzi(System.Xml.XmlReader reader, ycdqf result) {
        if (qlyhz(reader)) {
            dspjo(reader);
        }
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                case "Name":
                    result.pjzfz = reader.ReadContentAsString();
                    break;
                case "IncludeSubdomains":
                    // ReadContentAsBoolean follows XML Schema rules: "true" and "1" give true,
                    // "false" and "0" give false, and "True" is rejected, the reverse of
                    // Convert.ToBoolean for those inputs. iqgqq records that a value was read.
                    result.ktbql = reader.ReadContentAsBoolean();
                    result.iqgqq = true;
                    break;
                }
            }
            if (rvymr) {
                dspjo(reader);
            }
        } while (kqgdt(reader));
    }
}
