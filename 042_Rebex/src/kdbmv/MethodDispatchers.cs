/*
 * Nine XML deserializers, each a wmkpm subclass for one target type, fill an instance from an
 * XmlReader by matching the local name of each element or attribute node against known member
 * names. Each class has a static factory that first asks kyvmi.pzgoh for an instance keyed by
 * element name, and only builds one and hands it to kyvmi.dzxae when that returns null. Inside
 * acrsd, scalar members are read from the node inside the element and converted. Nested complex
 * members go to another deserializer's weocm over a ReadSubtree reader, and repeated children are
 * collected in a List and stored as an array. Any name without a case falls through to the rppgk
 * deserializer built in the constructor.
 */
namespace kdbmv {
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
/// <summary>
/// Fills an ooclb from XML: MailboxSmtpAddress and RemoveOutlookRuleBlob are read as scalars, and
/// Operations becomes an array of heqwy built from three kinds of child element. Every other name
/// goes through the fallback deserializer.
/// </summary>
internal class zyorr : wmkpm<ooclb> {
    
    /// <summary>
    /// Handles every member name not matched in acrsd; it is created once in the constructor with a
    /// null argument and reused for each node passed to it afterwards.
    /// </summary>
    private rppgk baseDeserializer;
    
    /// <summary>
    /// Reassigned from puety.unavg each time a DeleteRuleOperation child is met, so it holds only
    /// the one fetched last; the two fields below follow the same rule for their own element names.
    /// </summary>
    private puety deleteRuleOperationDeserializer;
    
    private biajh setRuleOperationDeserializer;
    
    private tkncc createRuleOperationDeserializer;
    
    /// <summary>
    /// Returns what kyvmi.pzgoh yields for this element name; when that is null, a new deserializer
    /// is built, passed to kyvmi.dzxae, and then returned.
    /// </summary>
    public static zyorr ehaue(string elementName) {
        zyorr result = kyvmi.pzgoh<zyorr>(elementName);
        if ((result == null)) {
            result = new zyorr(elementName);
            kyvmi.dzxae(result);
        }
        return result;
    }
    
    public zyorr(string elementName) : 
            base(elementName) {
        // The fallback is built here, once per instance, unlike the member deserializers, which
        // are fetched again each time a matching element is met inside acrsd.
        this.baseDeserializer = rppgk.gsdkd(null);
    }
    
    /// <summary>
    /// Walks the nodes of one ooclb element and writes each recognized member onto instance in
    /// place; members whose elements never appear keep whatever values they already had.
    /// </summary>
    public override void acrsd(System.Xml.XmlReader reader, ooclb instance) {
        // jxunj decides whether yvdwq must first move the reader on before the loop looks at the
        // current node.
        bool shouldAdvance = jxunj(reader);
        if (shouldAdvance) {
            yvdwq(reader);
        }
        // A do-while, so the current node is examined once before mnarx is first asked whether to
        // continue.
        do {
            // Attribute nodes go through the same name matching as elements, so a member may be
            // supplied in either form.
            if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                // readerCopy is the same reader object, not a snapshot, so its LocalName is the
                // current node's name.
                System.Xml.XmlReader readerCopy = reader;
                string memberName = readerCopy.LocalName;
                if ((memberName == "MailboxSmtpAddress")) {
                    // For an empty element such as <MailboxSmtpAddress/> nothing is assigned, and
                    // cmbxl keeps its prior value.
                    if ((reader.IsEmptyElement == false)) {
                        // Read moves to the node inside the element, normally its text, whose
                        // Value is the member's content; for
                        // <MailboxSmtpAddress></MailboxSmtpAddress> that node is the end tag and
                        // the value is an empty string.
                        reader.Read();
                        string text = reader.Value;
                        instance.cmbxl = text;
                    }
                }
                else {
                    if ((memberName == "RemoveOutlookRuleBlob")) {
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            // Convert.ToBoolean accepts True or False in any letter case, with
                            // surrounding whitespace ignored; other text, such as 1 or an empty
                            // string, throws FormatException.
                            instance.dhevy = System.Convert.ToBoolean(text);
                            // sblhv records that dhevy came from the XML, so a false value that
                            // was read in can be told apart from one never sent; it is set only
                            // after the conversion succeeds.
                            instance.sblhv = true;
                        }
                    }
                    else {
                        if ((memberName == "Operations")) {
                            // ReadSubtree gives a reader bounded to the Operations element and its
                            // descendants, so the loop below cannot run past its end tag.
                            System.Xml.XmlReader subReader = reader.ReadSubtree();
                            // A new list is made for each Operations element, so if Operations
                            // appears twice the second array replaces the first.
                            System.Collections.Generic.List<heqwy> arrayItems = new System.Collections.Generic.List<heqwy>();
                            // biwiw drives the walk over subReader; child elements with names
                            // other than the three below add nothing to the list.
                            while (biwiw(subReader)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((subReader.LocalName == "DeleteRuleOperation")) {
                                        // Fetched again through the puety.unavg factory for every
                                        // DeleteRuleOperation child.
                                        this.deleteRuleOperationDeserializer = puety.unavg("DeleteRuleOperation");
                                        // Each child gets its own ReadSubtree reader, so the
                                        // nested deserializer sees only that element; the result
                                        // is cast to heqwy so that all three operation kinds share
                                        // one list in document order.
                                        arrayItems.Add(((kdbmv.heqwy)(this.deleteRuleOperationDeserializer.weocm(subReader.ReadSubtree()))));
                                        // After the nested read, fwmup is called with the outer
                                        // reader and the element name just consumed.
                                        fwmup(reader, "DeleteRuleOperation");
                                    }
                                    else {
                                        if ((subReader.LocalName == "SetRuleOperation")) {
                                            this.setRuleOperationDeserializer = biajh.ahiwq("SetRuleOperation");
                                            arrayItems.Add(((kdbmv.heqwy)(this.setRuleOperationDeserializer.weocm(subReader.ReadSubtree()))));
                                            fwmup(reader, "SetRuleOperation");
                                        }
                                        else {
                                            if ((subReader.LocalName == "CreateRuleOperation")) {
                                                this.createRuleOperationDeserializer = tkncc.jdlpz("CreateRuleOperation");
                                                arrayItems.Add(((kdbmv.heqwy)(this.createRuleOperationDeserializer.weocm(subReader.ReadSubtree()))));
                                                fwmup(reader, "CreateRuleOperation");
                                            }
                                        }
                                    }
                                }
                                // Called after every child, matched or not, to move subReader on.
                                yvdwq(subReader);
                            }
                            // With children Delete, Create, Delete in that order, jizvd gets three
                            // items in that same order; an Operations element with no known
                            // children yields an empty array, not null.
                            instance.jizvd = arrayItems.ToArray();
                        }
                        else {
                            // Any other name is passed, with the same reader and instance, to the
                            // fallback deserializer, which then deals with that node.
                            this.baseDeserializer.wxkqc(reader, instance);
                        }
                    }
                }
            }
            // yqwke is a base-class member checked after each node; when it is true, yvdwq
            // advances the reader before mnarx decides whether the loop runs again.
            if (this.yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills a grfoy from XML; only MailboxSmtpAddress is read here, into ykawh, and every other name
/// goes to the fallback deserializer.
/// </summary>
internal class khgtr : wmkpm<grfoy> {
    
    private rppgk baseDeserializer;
    
    /// <summary>
    /// Same lookup-then-register pattern as the other factories, keyed by elementName.
    /// </summary>
    public static khgtr fjpku(string elementName) {
        khgtr result = kyvmi.pzgoh<khgtr>(elementName);
        if ((result == null)) {
            result = new khgtr(elementName);
            kyvmi.dzxae(result);
        }
        return result;
    }
    
    public khgtr(string elementName) : 
            base(elementName) {
        this.baseDeserializer = rppgk.gsdkd(null);
    }
    
    /// <summary>
    /// Same node walk as in zyorr, with one recognized member.
    /// </summary>
    public override void acrsd(System.Xml.XmlReader reader, grfoy instance) {
        bool shouldAdvance = jxunj(reader);
        if (shouldAdvance) {
            yvdwq(reader);
        }
        do {
            if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                System.Xml.XmlReader readerCopy = reader;
                string memberName = readerCopy.LocalName;
                if ((memberName == "MailboxSmtpAddress")) {
                    // An empty <MailboxSmtpAddress/> leaves ykawh unchanged.
                    if ((reader.IsEmptyElement == false)) {
                        reader.Read();
                        string text = reader.Value;
                        instance.ykawh = text;
                    }
                }
                else {
                    this.baseDeserializer.wxkqc(reader, instance);
                }
            }
            if (this.yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills an upshm from XML: plain string members, a Scope value converted by llysa.fpxcd, a boolean
/// with its specified flag, a nested RecipientFilter, and a Properties array of zokbj.
/// </summary>
internal class uteqf : wmkpm<upshm> {
    
    private rppgk baseDeserializer;
    
    /// <summary>
    /// Both nested deserializers are fetched again by name each time their element appears.
    /// </summary>
    private lpvij recipientFilterDeserializer;
    
    private naoid trackingPropertyDeserializer;
    
    public static uteqf vvbxv(string elementName) {
        uteqf result = kyvmi.pzgoh<uteqf>(elementName);
        if ((result == null)) {
            result = new uteqf(elementName);
            kyvmi.dzxae(result);
        }
        return result;
    }
    
    public uteqf(string elementName) : 
            base(elementName) {
        this.baseDeserializer = rppgk.gsdkd(null);
    }
    
    public override void acrsd(System.Xml.XmlReader reader, upshm instance) {
        bool shouldAdvance = jxunj(reader);
        if (shouldAdvance) {
            yvdwq(reader);
        }
        do {
            if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                System.Xml.XmlReader readerCopy = reader;
                string memberName = readerCopy.LocalName;
                // A C# switch on a string compares ordinally and case-sensitively, so an element
                // named scope in lower case would fall to the default branch.
                switch (memberName) {
                    case "ReportTemplate":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            instance.zurjq = text;
                        }
                        break;
                    case "Scope":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            // The raw text is handed to llysa.fpxcd and its result stored in
                            // qhfge; no specified flag is set for this member.
                            instance.qhfge = kdbmv.llysa.fpxcd(text);
                        }
                        break;
                    case "RecipientFilter":
                        // lpvij.wavix is called with RecipientFilter as the element name; skxyy,
                        // ofvdx and uqtpt use the same factory with other names.
                        this.recipientFilterDeserializer = kdbmv.lpvij.wavix("RecipientFilter");
                        // weocm gets a subtree reader positioned on RecipientFilter, so the nested
                        // read stays inside that element.
                        instance.ackkz = this.recipientFilterDeserializer.weocm(reader.ReadSubtree());
                        fwmup(reader, "RecipientFilter");
                        break;
                    case "MessageTrackingReportId":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            instance.tsmlz = text;
                        }
                        break;
                    case "ReturnQueueEvents":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            // Text other than True or False, in any case, throws FormatException
                            // from Convert.ToBoolean, and zjxsj is then not set.
                            instance.ceapz = System.Convert.ToBoolean(text);
                            instance.zjxsj = true;
                        }
                        break;
                    case "DiagnosticsLevel":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            instance.hoywa = text;
                        }
                        break;
                    case "Properties":
                        // Each TrackingPropertyType child becomes one zokbj, in document order;
                        // the list starts empty and grows only on that name, so <Properties/>
                        // yields an empty array.
                        System.Xml.XmlReader subReader = reader.ReadSubtree();
                        System.Collections.Generic.List<zokbj> arrayItems = new System.Collections.Generic.List<zokbj>();
                        while (biwiw(subReader)) {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                if ((subReader.LocalName == "TrackingPropertyType")) {
                                    this.trackingPropertyDeserializer = naoid.uptsl("TrackingPropertyType");
                                    arrayItems.Add(this.trackingPropertyDeserializer.weocm(subReader.ReadSubtree()));
                                    fwmup(reader, "TrackingPropertyType");
                                }
                            }
                            yvdwq(subReader);
                        }
                        // asthe is replaced, not appended to, each time a Properties element is
                        // read.
                        instance.asthe = arrayItems.ToArray();
                        break;
                    default:
                        // Names not listed in the cases above reach the fallback with this same
                        // instance.
                        this.baseDeserializer.wxkqc(reader, instance);
                        break;
                }
            }
            if (this.yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills a wpast from XML: several text members, two DateTime members with specified flags, four
/// mailbox-shaped members read through one shared lpvij field, and a Properties array of zokbj.
/// </summary>
internal class skxyy : wmkpm<wpast> {
    
    private rppgk baseDeserializer;
    
    /// <summary>
    /// Shared by Sender, PurportedSender, Recipient and FederatedDeliveryMailbox; each case
    /// overwrites it with wavix called on its own element name, so it holds whichever one was
    /// fetched last.
    /// </summary>
    private lpvij mailboxDeserializer;
    
    private naoid trackingPropertyDeserializer;
    
    /// <summary>
    /// Same lookup-then-register pattern as the other factories.
    /// </summary>
    public static skxyy xsxle(string elementName) {
        skxyy result = kyvmi.pzgoh<skxyy>(elementName);
        if ((result == null)) {
            result = new skxyy(elementName);
            kyvmi.dzxae(result);
        }
        return result;
    }
    
    public skxyy(string elementName) : 
            base(elementName) {
        this.baseDeserializer = rppgk.gsdkd(null);
    }
    
    public override void acrsd(System.Xml.XmlReader reader, wpast instance) {
        bool shouldAdvance = jxunj(reader);
        if (shouldAdvance) {
            yvdwq(reader);
        }
        do {
            if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                System.Xml.XmlReader readerCopy = reader;
                string memberName = readerCopy.LocalName;
                switch (memberName) {
                    case "Domain":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            instance.ikfvo = text;
                        }
                        break;
                    case "Scope":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            // Unlike in uteqf, Scope here is stored as raw text in apjop, with no
                            // conversion.
                            instance.apjop = text;
                        }
                        break;
                    case "Sender":
                        this.mailboxDeserializer = kdbmv.lpvij.wavix("Sender");
                        // The subtree reader keeps the nested read inside Sender; fwmup then
                        // follows with the outer reader, the same sequence as each other nested
                        // member.
                        instance.iqtrn = this.mailboxDeserializer.weocm(reader.ReadSubtree());
                        fwmup(reader, "Sender");
                        break;
                    case "PurportedSender":
                        this.mailboxDeserializer = kdbmv.lpvij.wavix("PurportedSender");
                        instance.efvqc = this.mailboxDeserializer.weocm(reader.ReadSubtree());
                        fwmup(reader, "PurportedSender");
                        break;
                    case "Recipient":
                        this.mailboxDeserializer = kdbmv.lpvij.wavix("Recipient");
                        instance.vivyu = this.mailboxDeserializer.weocm(reader.ReadSubtree());
                        fwmup(reader, "Recipient");
                        break;
                    case "Subject":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            instance.nlxki = text;
                        }
                        break;
                    case "StartDateTime":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            // Convert.ToDateTime parses with the current culture; ISO 8601 text is
                            // accepted, and a value ending in Z is converted to local time. Text
                            // it cannot parse throws FormatException, and rmlxg is then not set.
                            instance.ovsmy = System.Convert.ToDateTime(text);
                            // rmlxg marks that ovsmy was supplied, so a default DateTime can be
                            // told apart from a value that was sent.
                            instance.rmlxg = true;
                        }
                        break;
                    case "EndDateTime":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            // Same parsing and failure rules as StartDateTime; hzcfz marks that
                            // arwbe was supplied.
                            instance.arwbe = System.Convert.ToDateTime(text);
                            instance.hzcfz = true;
                        }
                        break;
                    case "MessageId":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            instance.huzdb = text;
                        }
                        break;
                    case "FederatedDeliveryMailbox":
                        this.mailboxDeserializer = kdbmv.lpvij.wavix("FederatedDeliveryMailbox");
                        instance.qrhav = this.mailboxDeserializer.weocm(reader.ReadSubtree());
                        fwmup(reader, "FederatedDeliveryMailbox");
                        break;
                    case "DiagnosticsLevel":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            instance.xhaet = text;
                        }
                        break;
                    case "ServerHint":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            instance.thotp = text;
                        }
                        break;
                    case "Properties":
                        // Same collection pattern as in uteqf: each TrackingPropertyType child
                        // adds one zokbj, and syrqr is replaced by the new array.
                        System.Xml.XmlReader subReader = reader.ReadSubtree();
                        System.Collections.Generic.List<zokbj> arrayItems = new System.Collections.Generic.List<zokbj>();
                        while (biwiw(subReader)) {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                if ((subReader.LocalName == "TrackingPropertyType")) {
                                    this.trackingPropertyDeserializer = naoid.uptsl("TrackingPropertyType");
                                    arrayItems.Add(this.trackingPropertyDeserializer.weocm(subReader.ReadSubtree()));
                                    fwmup(reader, "TrackingPropertyType");
                                }
                            }
                            yvdwq(subReader);
                        }
                        instance.syrqr = arrayItems.ToArray();
                        break;
                    default:
                        this.baseDeserializer.wxkqc(reader, instance);
                        break;
                }
            }
            if (this.yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills an artej from XML: an ActingAs mailbox, a RequestedConfiguration list of tvcvl values
/// parsed from ConfigurationName text, and a nested ConfigurationRequestDetails object.
/// </summary>
internal class ofvdx : wmkpm<artej> {
    
    private rppgk baseDeserializer;
    
    private lpvij actingAsDeserializer;
    
    private fpsya requestDetailsDeserializer;
    
    public static ofvdx gojpk(string elementName) {
        ofvdx result = kyvmi.pzgoh<ofvdx>(elementName);
        if ((result == null)) {
            result = new ofvdx(elementName);
            kyvmi.dzxae(result);
        }
        return result;
    }
    
    public ofvdx(string elementName) : 
            base(elementName) {
        this.baseDeserializer = rppgk.gsdkd(null);
    }
    
    public override void acrsd(System.Xml.XmlReader reader, artej instance) {
        bool shouldAdvance = jxunj(reader);
        if (shouldAdvance) {
            yvdwq(reader);
        }
        do {
            if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                System.Xml.XmlReader readerCopy = reader;
                string memberName = readerCopy.LocalName;
                switch (memberName) {
                    case "ActingAs":
                        this.actingAsDeserializer = kdbmv.lpvij.wavix("ActingAs");
                        instance.ghzwj = this.actingAsDeserializer.weocm(reader.ReadSubtree());
                        fwmup(reader, "ActingAs");
                        break;
                    case "RequestedConfiguration":
                        System.Xml.XmlReader subReader = reader.ReadSubtree();
                        // Unlike the other array members, the items here come from element text,
                        // not from nested deserializers: the text of each ConfigurationName child
                        // is converted by wluce.otqvw.
                        System.Collections.Generic.List<tvcvl> arrayItems = new System.Collections.Generic.List<tvcvl>();
                        while (biwiw(subReader)) {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                if ((subReader.LocalName == "ConfigurationName")) {
                                    // subReader.Read steps from the ConfigurationName start tag to
                                    // its content, whose Value is the text passed on.
                                    subReader.Read();
                                    string inString = subReader.Value;
                                    arrayItems.Add(wluce.otqvw(inString));
                                }
                            }
                            yvdwq(subReader);
                        }
                        instance.ccopb = arrayItems.ToArray();
                        break;
                    case "ConfigurationRequestDetails":
                        // fpsya.lfpbu supplies the nested deserializer for this element name each
                        // time it appears.
                        this.requestDetailsDeserializer = fpsya.lfpbu("ConfigurationRequestDetails");
                        instance.yawcm = this.requestDetailsDeserializer.weocm(reader.ReadSubtree());
                        fwmup(reader, "ConfigurationRequestDetails");
                        break;
                    default:
                        this.baseDeserializer.wxkqc(reader, instance);
                        break;
                }
            }
            if (this.yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills a cxwsi from XML with one array member, ReminderItemActions, whose ReminderItemAction
/// children are each read by a jevpu deserializer; other names go to the fallback.
/// </summary>
internal class npzfj : wmkpm<cxwsi> {
    
    private rppgk baseDeserializer;
    
    private jevpu reminderItemActionDeserializer;
    
    public static npzfj pmmpl(string elementName) {
        npzfj result = kyvmi.pzgoh<npzfj>(elementName);
        if ((result == null)) {
            result = new npzfj(elementName);
            kyvmi.dzxae(result);
        }
        return result;
    }
    
    public npzfj(string elementName) : 
            base(elementName) {
        this.baseDeserializer = rppgk.gsdkd(null);
    }
    
    public override void acrsd(System.Xml.XmlReader reader, cxwsi instance) {
        bool shouldAdvance = jxunj(reader);
        if (shouldAdvance) {
            yvdwq(reader);
        }
        do {
            if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                System.Xml.XmlReader readerCopy = reader;
                string memberName = readerCopy.LocalName;
                if ((memberName == "ReminderItemActions")) {
                    System.Xml.XmlReader subReader = reader.ReadSubtree();
                    System.Collections.Generic.List<dnpfl> arrayItems = new System.Collections.Generic.List<dnpfl>();
                    while (biwiw(subReader)) {
                        if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                            if ((subReader.LocalName == "ReminderItemAction")) {
                                this.reminderItemActionDeserializer = jevpu.gmakx("ReminderItemAction");
                                // weocm's result goes straight into the List of dnpfl, one entry
                                // per ReminderItemAction child, in document order.
                                arrayItems.Add(this.reminderItemActionDeserializer.weocm(subReader.ReadSubtree()));
                                fwmup(reader, "ReminderItemAction");
                            }
                        }
                        yvdwq(subReader);
                    }
                    // hkmic is replaced by the new array each time ReminderItemActions is read.
                    instance.hkmic = arrayItems.ToArray();
                }
                else {
                    this.baseDeserializer.wxkqc(reader, instance);
                }
            }
            if (this.yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills a kodrm from XML: two DateTime members, an Int32 value and a ReminderType value, each
/// paired with a flag that is set only after its value converts.
/// </summary>
internal class eanwk : wmkpm<kodrm> {
    
    private rppgk baseDeserializer;
    
    public static eanwk ukrwd(string elementName) {
        eanwk result = kyvmi.pzgoh<eanwk>(elementName);
        if ((result == null)) {
            result = new eanwk(elementName);
            kyvmi.dzxae(result);
        }
        return result;
    }
    
    public eanwk(string elementName) : 
            base(elementName) {
        this.baseDeserializer = rppgk.gsdkd(null);
    }
    
    public override void acrsd(System.Xml.XmlReader reader, kodrm instance) {
        bool shouldAdvance = jxunj(reader);
        if (shouldAdvance) {
            yvdwq(reader);
        }
        do {
            if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                System.Xml.XmlReader readerCopy = reader;
                string memberName = readerCopy.LocalName;
                switch (memberName) {
                    case "BeginTime":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            // Same DateTime parsing rules as in skxyy; unparseable text throws
                            // FormatException before wdmyv is set.
                            instance.lleqk = System.Convert.ToDateTime(text);
                            instance.wdmyv = true;
                        }
                        break;
                    case "EndTime":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            instance.blmal = System.Convert.ToDateTime(text);
                            instance.ctzxq = true;
                        }
                        break;
                    case "MaxItems":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            // Convert.ToInt32 allows an optional sign and surrounding whitespace:
                            // 25 gives 25, while 2147483648 throws OverflowException and 2.5
                            // throws FormatException, leaving cxmku unset.
                            instance.oyqzo = System.Convert.ToInt32(text);
                            instance.cxmku = true;
                        }
                        break;
                    case "ReminderType":
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string text = reader.Value;
                            // icnmo.myzav turns the text into the nijrp value; nzpxx is set only
                            // if that call returns instead of throwing.
                            instance.nijrp = icnmo.myzav(text);
                            instance.nzpxx = true;
                        }
                        break;
                    default:
                        this.baseDeserializer.wxkqc(reader, instance);
                        break;
                }
            }
            if (this.yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills an oxjmi from XML; only RoomList is read here, as a nested object through lpvij, and all
/// other names go to the fallback.
/// </summary>
internal class uqtpt : wmkpm<oxjmi> {
    
    private rppgk baseDeserializer;
    
    private lpvij roomListDeserializer;
    
    public static uqtpt zaicl(string elementName) {
        uqtpt result = kyvmi.pzgoh<uqtpt>(elementName);
        if ((result == null)) {
            result = new uqtpt(elementName);
            kyvmi.dzxae(result);
        }
        return result;
    }
    
    public uqtpt(string elementName) : 
            base(elementName) {
        this.baseDeserializer = rppgk.gsdkd(null);
    }
    
    public override void acrsd(System.Xml.XmlReader reader, oxjmi instance) {
        bool shouldAdvance = jxunj(reader);
        if (shouldAdvance) {
            yvdwq(reader);
        }
        do {
            if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                System.Xml.XmlReader readerCopy = reader;
                string memberName = readerCopy.LocalName;
                if ((memberName == "RoomList")) {
                    this.roomListDeserializer = kdbmv.lpvij.wavix("RoomList");
                    // The subtree reader keeps the nested read inside RoomList, and fwmup then
                    // follows with the outer reader.
                    instance.gucob = this.roomListDeserializer.weocm(reader.ReadSubtree());
                    fwmup(reader, "RoomList");
                }
                else {
                    this.baseDeserializer.wxkqc(reader, instance);
                }
            }
            if (this.yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills a dzzdy from XML without handling any member name itself: every element or attribute node
/// goes to the fallback deserializer.
/// </summary>
internal class pnxkk : wmkpm<dzzdy> {
    
    private rppgk baseDeserializer;
    
    public static pnxkk iytwg(string elementName) {
        pnxkk result = kyvmi.pzgoh<pnxkk>(elementName);
        if ((result == null)) {
            result = new pnxkk(elementName);
            kyvmi.dzxae(result);
        }
        return result;
    }
    
    public pnxkk(string elementName) : 
            base(elementName) {
        this.baseDeserializer = rppgk.gsdkd(null);
    }
    
    public override void acrsd(System.Xml.XmlReader reader, dzzdy instance) {
        bool shouldAdvance = jxunj(reader);
        if (shouldAdvance) {
            yvdwq(reader);
        }
        do {
            if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                System.Xml.XmlReader readerCopy = reader;
                string memberName = readerCopy.LocalName;
                // The fallback receives each element or attribute node along with this same
                // instance.
                this.baseDeserializer.wxkqc(reader, instance);
            }
            if (this.yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

}
