/*
 * Reads XML into objects, with one class per element shape: a record with names, addresses, phone
 * and IM entries, certificates and mailboxes; its nested name, email, postal, phone and IM entry
 * records; and two records with time, recurrence and meeting-response fields. Each class has an HC
 * method. HC returns a non-null result of BM.A for the key D. Otherwise it builds a new instance
 * from D and passes it to BM.V before returning it. Each XC override walks the reader in a
 * do-while loop, matches the local name of element or attribute nodes, and stores converted text
 * on the item it was given. Nested and repeated structures are passed through ReadSubtree to
 * another class's HC result. Names a class does not handle go to a fallback serializer built in
 * its constructor, and the calendar classes chain FDN to EDN to RI.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
namespace Rebex.Exchange
{
    /// <summary>
    /// Fills an XVX from one XML element. It handles the names listed in its switch itself and
    /// sends every other name to itemSerializer, so a single XVX receives both these fields and
    /// whatever KI fills. The list containers and the two nested records are each parsed through a
    /// reader confined to that element.
    /// </summary>
    internal class HDN : EM<XVX>
    {
        /// <summary>
        /// Fallback for unmatched names. It is set once in the constructor and used by the default
        /// branch of XC with the same reader and item.
        /// </summary>
        private KI itemSerializer;
        /// <summary>
        /// These seven fields hold whichever object HC returned most recently for their element.
        /// Each stays null until its element first appears and is reassigned on every later
        /// occurrence, so the value carries over from one XC call to the next on the same HDN.
        /// </summary>
        private UDN completeNameSerializer;
        private BDN emailAddressSerializer;
        private CDN physicalAddressSerializer;
        private GDN phoneNumberSerializer;
        private PDN imAddressSerializer;
        private PI managerMailboxSerializer;
        private NQ mailboxSerializer;
        /// <summary>
        /// Passes D to the base and builds the fallback with a null key. The nested serializers are
        /// not created here; XC creates them when their element turns up.
        /// </summary>
        public HDN(string D) : 
                base(D)
        {
            this.itemSerializer = KI.HC(null);
        }
        /// <summary>
        /// A non-null result from BM.A&lt;HDN&gt;(D) is returned unchanged. Only a null result
        /// leads to a new HDN, built from D and passed to BM.V before it is returned.
        /// </summary>
        public static HDN HC(string D)
        {
            HDN h = BM.A<HDN>(D);
            if ((h == null))
            {
                h = new HDN(D);
                BM.V(h);
            }
            return h;
        }
        /// <summary>
        /// The do-while body runs once before VC is first consulted, so the node the reader is on
        /// when the loop starts is always examined. Repeated simple elements overwrite earlier
        /// values, so the last occurrence wins.
        /// </summary>
        public override void XC(XmlReader reader, XVX item)
        {
            if (this.WC(reader))
            {
                this.JC(reader);
            }
            bool more;
            do
            {
                // Element and attribute nodes are dispatched the same way, so an attribute named
                // like one of these cases is handled as if it were a child element. LocalName
                // excludes any namespace prefix, so prefixed and unprefixed forms match alike.
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        // Worked cases for every simple text field below. With
                        // <FileAs>abc</FileAs>, Read moves onto the text node and CL becomes
                        // "abc". With <FileAs/>, IsEmptyElement is true and CL keeps its previous
                        // value. With <FileAs></FileAs>, Read lands on the end tag, whose Value is
                        // an empty string, so CL becomes "".
                        case "FileAs":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CL = reader.Value;
                            }
                            break;
                        // Values that need conversion go through a converter, here WZN.D, and then
                        // set a companion flag. The flag is assigned after the conversion, so if
                        // WZN.D throws, PL keeps its earlier value. An empty element leaves both
                        // GL and PL untouched.
                        case "FileAsMapping":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.GL = WZN.D(reader.Value);
                                item.PL = true;
                            }
                            break;
                        case "DisplayName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.EL = reader.Value;
                            }
                            break;
                        case "GivenName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.FL = reader.Value;
                            }
                            break;
                        case "Initials":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.ML = reader.Value;
                            }
                            break;
                        case "MiddleName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.ZL = reader.Value;
                            }
                            break;
                        case "Nickname":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.YL = reader.Value;
                            }
                            break;
                        // No IsEmptyElement check here. A subtree reader is created even for an
                        // empty CompleteName, and whatever UDN's one-argument XC returns replaces
                        // QL.
                        case "CompleteName":
                            this.completeNameSerializer = UDN.HC("CompleteName");
                            item.QL = this.completeNameSerializer.XC(reader.ReadSubtree());
                            // LC receives the outer reader and this element's name after the
                            // subtree has been passed to XC. Every nested case in this file
                            // follows the same order: HC, then XC on a subtree, then LC.
                            this.LC(reader, "CompleteName");
                            break;
                        case "CompanyName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.IL = reader.Value;
                            }
                            break;
                        // Pattern shared by the list cases below. AC drives a loop over a subtree
                        // reader, each child with the expected local name becomes one list
                        // element, and the list is turned into an array at the end. For example,
                        // an EmailAddresses element with two Entry children leaves SL holding two
                        // WVX objects in document order.
                        case "EmailAddresses":
                            XmlReader emailReader = reader.ReadSubtree();
                            // A fresh list is made for each occurrence. A container with no Entry
                            // children therefore sets SL to an empty array rather than null, and a
                            // second EmailAddresses element replaces the first array instead of
                            // adding to it.
                            List<WVX> emailAddresses = new List<WVX>();
                            while (this.AC(emailReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element) 
                                            && (emailReader.LocalName == "Entry"))
                                {
                                    // Each Entry gets its own subtree reader, and BDN.HC("Entry")
                                    // is called again for every entry, so emailAddressSerializer
                                    // ends up holding the object used for the last entry.
                                    this.emailAddressSerializer = BDN.HC("Entry");
                                    emailAddresses.Add(this.emailAddressSerializer.XC(emailReader.ReadSubtree()));
                                    this.LC(reader, "Entry");
                                }
                                // JC runs on every pass of the inner loop, whether or not the node
                                // was an Entry.
                                this.JC(emailReader);
                            }
                            // ToArray copies the list, so SL does not share storage with the local
                            // list.
                            item.SL = emailAddresses.ToArray();
                            break;
                        case "PhysicalAddresses":
                            XmlReader addressReader = reader.ReadSubtree();
                            List<JVX> physicalAddresses = new List<JVX>();
                            while (this.AC(addressReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element) 
                                            && (addressReader.LocalName == "Entry"))
                                {
                                    // Postal entries are built by CDN in the same way email
                                    // entries are built by BDN, and the result lands in DA.
                                    this.physicalAddressSerializer = CDN.HC("Entry");
                                    physicalAddresses.Add(this.physicalAddressSerializer.XC(addressReader.ReadSubtree()));
                                    this.LC(reader, "Entry");
                                }
                                this.JC(addressReader);
                            }
                            item.DA = physicalAddresses.ToArray();
                            break;
                        case "PhoneNumbers":
                            XmlReader phoneReader = reader.ReadSubtree();
                            List<LVX> phoneNumbers = new List<LVX>();
                            while (this.AC(phoneReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element) 
                                            && (phoneReader.LocalName == "Entry"))
                                {
                                    // Phone entries use GDN, which keeps only the Key and the text
                                    // content of each Entry.
                                    this.phoneNumberSerializer = GDN.HC("Entry");
                                    phoneNumbers.Add(this.phoneNumberSerializer.XC(phoneReader.ReadSubtree()));
                                    this.LC(reader, "Entry");
                                }
                                this.JC(phoneReader);
                            }
                            item.NA = phoneNumbers.ToArray();
                            break;
                        case "AssistantName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.TA = reader.Value;
                            }
                            break;
                        // Convert.ToDateTime parses with the current culture. Text with a trailing
                        // Z or a UTC offset is converted to local time. Text that cannot be parsed
                        // throws FormatException out of XC. Because XA is assigned before OA, a
                        // failed parse leaves OA unset.
                        case "Birthday":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.XA = Convert.ToDateTime(reader.Value);
                                item.OA = true;
                            }
                            break;
                        case "BusinessHomePage":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.WA = reader.Value;
                            }
                            break;
                        // String lists take each String child's text directly, because after Read
                        // the subtree reader sits on that child's text node. For example, String
                        // children "a" and "b" give JA = {"a", "b"}. An empty String child makes
                        // Read move to the next node, and that node's Value, an empty string for
                        // an element or end tag, is added instead.
                        case "Children":
                            XmlReader childrenReader = reader.ReadSubtree();
                            List<string> children = new List<string>();
                            while (this.AC(childrenReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element) 
                                            && (childrenReader.LocalName == "String"))
                                {
                                    childrenReader.Read();
                                    children.Add(childrenReader.Value);
                                }
                                this.JC(childrenReader);
                            }
                            item.JA = children.ToArray();
                            break;
                        // Same walk as Children, but the strings end up in LA.
                        case "Companies":
                            XmlReader companiesReader = reader.ReadSubtree();
                            List<string> companies = new List<string>();
                            while (this.AC(companiesReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element) 
                                            && (companiesReader.LocalName == "String"))
                                {
                                    companiesReader.Read();
                                    companies.Add(companiesReader.Value);
                                }
                                this.JC(companiesReader);
                            }
                            item.LA = companies.ToArray();
                            break;
                        // Same convert-then-flag order as FileAsMapping, with VZN.D producing AA
                        // and VA set only once the conversion has returned.
                        case "ContactSource":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.AA = VZN.D(reader.Value);
                                item.VA = true;
                            }
                            break;
                        case "Department":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.KA = reader.Value;
                            }
                            break;
                        case "Generation":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.RA = reader.Value;
                            }
                            break;
                        // IM entries go through PDN, which, like GDN, keeps only the Key and the
                        // text content.
                        case "ImAddresses":
                            XmlReader imReader = reader.ReadSubtree();
                            List<AVX> imAddresses = new List<AVX>();
                            while (this.AC(imReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element) 
                                            && (imReader.LocalName == "Entry"))
                                {
                                    this.imAddressSerializer = PDN.HC("Entry");
                                    imAddresses.Add(this.imAddressSerializer.XC(imReader.ReadSubtree()));
                                    this.LC(reader, "Entry");
                                }
                                this.JC(imReader);
                            }
                            item.HA = imAddresses.ToArray();
                            break;
                        case "JobTitle":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.UA = reader.Value;
                            }
                            break;
                        case "Manager":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.BA = reader.Value;
                            }
                            break;
                        case "Mileage":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.GA = reader.Value;
                            }
                            break;
                        case "OfficeLocation":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.PA = reader.Value;
                            }
                            break;
                        // RZN.D sets EA, and FA is set only after RZN.D has returned. An empty
                        // element leaves both untouched.
                        case "PostalAddressIndex":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.EA = RZN.D(reader.Value);
                                item.FA = true;
                            }
                            break;
                        case "Profession":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.MA = reader.Value;
                            }
                            break;
                        case "SpouseName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.ZA = reader.Value;
                            }
                            break;
                        case "Surname":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.YA = reader.Value;
                            }
                            break;
                        // Parsed the same way as Birthday, with IA set only after QA has been
                        // assigned.
                        case "WeddingAnniversary":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.QA = Convert.ToDateTime(reader.Value);
                                item.IA = true;
                            }
                            break;
                        // Convert.ToBoolean accepts only the text true or false, in any letter
                        // case and with surrounding whitespace. Any other text, numeric forms
                        // included, throws FormatException and leaves DV unset.
                        case "HasPicture":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.SA = Convert.ToBoolean(reader.Value);
                                item.DV = true;
                            }
                            break;
                        case "PhoneticFullName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.NV = reader.Value;
                            }
                            break;
                        case "PhoneticFirstName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.TV = reader.Value;
                            }
                            break;
                        case "PhoneticLastName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.XV = reader.Value;
                            }
                            break;
                        case "Alias":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.OV = reader.Value;
                            }
                            break;
                        case "Notes":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.WV = reader.Value;
                            }
                            break;
                        // Convert.FromBase64String skips whitespace inside the text and throws
                        // FormatException on bad characters or length. JV has no companion flag,
                        // so an empty Photo element leaves JV as it was.
                        case "Photo":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.JV = Convert.FromBase64String(reader.Value);
                            }
                            break;
                        // Each Base64Binary child is decoded into its own byte array, so LV is an
                        // array of byte arrays in document order. A container with no such child
                        // gives an empty outer array.
                        case "UserSMIMECertificate":
                            XmlReader smimeReader = reader.ReadSubtree();
                            List<byte[]> smimeCertificates = new List<byte[]>();
                            while (this.AC(smimeReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element) 
                                            && (smimeReader.LocalName == "Base64Binary"))
                                {
                                    smimeReader.Read();
                                    smimeCertificates.Add(Convert.FromBase64String(smimeReader.Value));
                                }
                                this.JC(smimeReader);
                            }
                            item.LV = smimeCertificates.ToArray();
                            break;
                        // Decoded the same way as UserSMIMECertificate. Both containers use
                        // Base64Binary children, but each fills its own list, and the arrays land
                        // in AV rather than LV.
                        case "MSExchangeCertificate":
                            XmlReader certificateReader = reader.ReadSubtree();
                            List<byte[]> certificates = new List<byte[]>();
                            while (this.AC(certificateReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element) 
                                            && (certificateReader.LocalName == "Base64Binary"))
                                {
                                    certificateReader.Read();
                                    certificates.Add(Convert.FromBase64String(certificateReader.Value));
                                }
                                this.JC(certificateReader);
                            }
                            item.AV = certificates.ToArray();
                            break;
                        // Plain text read, stored as VV without conversion.
                        case "DirectoryId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.VV = reader.Value;
                            }
                            break;
                        // Single nested record handled like CompleteName, with PI producing the
                        // value stored in KV.
                        case "ManagerMailbox":
                            this.managerMailboxSerializer = PI.HC("ManagerMailbox");
                            item.KV = this.managerMailboxSerializer.XC(reader.ReadSubtree());
                            this.LC(reader, "ManagerMailbox");
                            break;
                        // Each Mailbox child is parsed by NQ from its own subtree reader, and RV
                        // receives the results as an FWX array in document order.
                        case "DirectReports":
                            XmlReader reportsReader = reader.ReadSubtree();
                            List<FWX> directReports = new List<FWX>();
                            while (this.AC(reportsReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element) 
                                            && (reportsReader.LocalName == "Mailbox"))
                                {
                                    this.mailboxSerializer = NQ.HC("Mailbox");
                                    directReports.Add(this.mailboxSerializer.XC(reportsReader.ReadSubtree()));
                                    this.LC(reader, "Mailbox");
                                }
                                this.JC(reportsReader);
                            }
                            item.RV = directReports.ToArray();
                            break;
                        // Every name not matched above is handed to itemSerializer with the same
                        // reader and item. This fills the item's remaining fields on the same
                        // object before control returns to the shared tail of this loop.
                        default:
                            this.itemSerializer.XC(reader, item);
                            break;
                    }
                }
                // The OC check and the VC call run after every node, whether or not a case
                // matched, so matched and unmatched nodes pass through the same tail.
                if (this.OC)
                {
                    this.JC(reader);
                }
                more = this.VC(reader);
            }
            while (more);
        }
    }
    /// <summary>
    /// Fills an OVX from a name record of ten text fields. There is no default branch, so names
    /// outside the switch are ignored rather than passed on.
    /// </summary>
    internal class UDN : EM<OVX>
    {
        public UDN(string D) : 
                base(D)
        {
        }
        public static UDN HC(string D)
        {
            UDN h = BM.A<UDN>(D);
            if ((h == null))
            {
                h = new UDN(D);
                BM.V(h);
            }
            return h;
        }
        /// <summary>
        /// When HDN hands CompleteName to this class through a subtree, names such as Initials,
        /// MiddleName and Nickname inside it reach this switch, not HDN's. They therefore fill OVX
        /// fields and leave the same-named XVX fields unchanged.
        /// </summary>
        public override void XC(XmlReader reader, OVX item)
        {
            if (this.WC(reader))
            {
                this.JC(reader);
            }
            bool more;
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    // Each case uses the same empty-element guard as HDN: a self-closing element
                    // leaves its field unchanged, and an element with start and end tags but no
                    // text sets it to "".
                    switch (reader.LocalName) {
                        case "Title":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.D = reader.Value;
                            }
                            break;
                        case "FirstName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.N = reader.Value;
                            }
                            break;
                        case "MiddleName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.T = reader.Value;
                            }
                            break;
                        case "LastName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.O = reader.Value;
                            }
                            break;
                        case "Suffix":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.J = reader.Value;
                            }
                            break;
                        case "Initials":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.L = reader.Value;
                            }
                            break;
                        case "FullName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.A = reader.Value;
                            }
                            break;
                        case "Nickname":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.V = reader.Value;
                            }
                            break;
                        case "YomiFirstName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.R = reader.Value;
                            }
                            break;
                        case "YomiLastName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.U = reader.Value;
                            }
                            break;
                    }
                }
                if (this.OC)
                {
                    this.JC(reader);
                }
                more = this.VC(reader);
            } while (more);
        }
    }
    /// <summary>
    /// Fills one WVX from an email Entry. Key, Name, RoutingType and MailboxType are taken with
    /// ReadContentAsString, which fits attribute nodes, while the entry's text content arrives as a
    /// Text node and goes to L.
    /// </summary>
    internal class BDN : EM<WVX>
    {
        public BDN(string D) : 
                base(D)
        {
        }
        public static BDN HC(string D)
        {
            BDN h = BM.A<BDN>(D);
            if ((h == null))
            {
                h = new BDN(D);
                BM.V(h);
            }
            return h;
        }
        /// <summary>
        /// This loop has no separate more variable; VC is called directly in the while condition,
        /// which gives the same sequence of calls.
        /// </summary>
        public override void XC(XmlReader reader, WVX item)
        {
            if (this.WC(reader))
            {
                this.JC(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "Key":
                            // JZN.D converts the Key text. There is no IsEmptyElement guard
                            // because no Read is done here, so an empty value reaches JZN.D as "".
                            item.D = JZN.D(reader.ReadContentAsString());
                            break;
                        case "Name":
                            item.N = reader.ReadContentAsString();
                            break;
                        case "RoutingType":
                            item.T = reader.ReadContentAsString();
                            break;
                        case "MailboxType":
                            // O is set through UMN.D and J only after the conversion has returned,
                            // the same convert-then-flag order used in HDN.
                            item.O = UMN.D(reader.ReadContentAsString());
                            item.J = true;
                            break;
                    }
                }
                // Text nodes are checked outside the name switch, so any Text node the loop
                // reaches sets L. For example, an Entry with Key "k", Name "n" and text "addr"
                // gives D = JZN.D("k"), N = "n" and L = "addr", provided the loop reaches each of
                // those nodes.
                if (reader.NodeType == XmlNodeType.Text)
                {
                    item.L = reader.Value;
                }
                if (this.OC)
                {
                    this.JC(reader);
                }
            }
            while (this.VC(reader));
        }
    }
    /// <summary>
    /// Fills one JVX from a postal Entry: five text elements plus a Key read through LZN.D.
    /// </summary>
    internal class CDN : EM<JVX>
    {
        public CDN(string D) : 
                base(D)
        {
        }
        public static CDN HC(string D)
        {
            CDN h = BM.A<CDN>(D);
            if ((h == null))
            {
                h = new CDN(D);
                BM.V(h);
            }
            return h;
        }
        /// <summary>
        /// Street to PostalCode use the Read-then-Value pattern with the empty-element guard, so a
        /// self-closing element leaves its field unchanged.
        /// </summary>
        public override void XC(XmlReader reader, JVX item)
        {
            if (this.WC(reader))
            {
                this.JC(reader);
            }
            bool more;
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        case "Street":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.D = reader.Value;
                            }
                            break;
                        case "City":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.N = reader.Value;
                            }
                            break;
                        case "State":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.T = reader.Value;
                            }
                            break;
                        case "CountryOrRegion":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.O = reader.Value;
                            }
                            break;
                        case "PostalCode":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.J = reader.Value;
                            }
                            break;
                        // Key is read with ReadContentAsString rather than Read, so the
                        // IsEmptyElement guard used for the other names does not apply.
                        case "Key":
                            item.L = LZN.D(reader.ReadContentAsString());
                            break;
                    }
                }
                if (this.OC)
                {
                    this.JC(reader);
                }
                more = this.VC(reader);
            } while (more);
        }
    }
    /// <summary>
    /// Fills one LVX from a phone Entry with only two values: the Key converted by AZN.D into D,
    /// and the text content into N.
    /// </summary>
    internal class GDN : EM<LVX>
    {
        public GDN(string D) : 
                base(D)
        {
        }
        public static GDN HC(string D)
        {
            GDN h = BM.A<GDN>(D);
            if ((h == null))
            {
                h = new GDN(D);
                BM.V(h);
            }
            return h;
        }
        public override void XC(XmlReader reader, LVX item)
        {
            if (this.WC(reader))
            {
                this.JC(reader);
            }
            bool more;
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    // An if takes the place of a switch because only one name is recognized; every
                    // other element or attribute name is ignored.
                    if (reader.LocalName == "Key") {
                        item.D = AZN.D(reader.ReadContentAsString());
                    }
                }
                // Any Text node reached sets N, so an Entry with Key "k" and text "123" gives D =
                // AZN.D("k") and N = "123". If more than one Text node is reached, the last one
                // wins.
                if (reader.NodeType == XmlNodeType.Text)
                {
                    item.N = reader.Value;
                }
                if (this.OC)
                {
                    this.JC(reader);
                }
                more = this.VC(reader);
            } while (more);
        }
    }
    /// <summary>
    /// Same shape as GDN, except that the Key goes through KZN.D and the result is an AVX. HDN uses
    /// it for ImAddresses entries.
    /// </summary>
    internal class PDN : EM<AVX>
    {
        public PDN(string D) : 
                base(D)
        {
        }
        public static PDN HC(string D)
        {
            PDN h = BM.A<PDN>(D);
            if ((h == null))
            {
                h = new PDN(D);
                BM.V(h);
            }
            return h;
        }
        public override void XC(XmlReader reader, AVX item)
        {
            if (this.WC(reader))
            {
                this.JC(reader);
            }
            bool more;
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    if (reader.LocalName == "Key") {
                        item.D = KZN.D(reader.ReadContentAsString());
                    }
                }
                if (reader.NodeType == XmlNodeType.Text)
                {
                    item.N = reader.Value;
                }
                if (this.OC)
                {
                    this.JC(reader);
                }
                more = this.VC(reader);
            } while (more);
        }
    }
    /// <summary>
    /// Fills a VVX with flags, a response kind, UID, recurrence id, time stamp and organizer flag.
    /// Unmatched names go to responseSerializer, and FDN uses this class as its own fallback.
    /// </summary>
    internal class EDN : EM<VVX>
    {
        /// <summary>
        /// responseSerializer is fixed at construction. itemIdSerializer is reassigned each time
        /// AssociatedCalendarItemId appears.
        /// </summary>
        private RI responseSerializer;
        private OZ itemIdSerializer;
        public EDN(string D) : 
                base(D)
        {
            // The fallback is built with a null key, just as HDN builds its KI fallback.
            this.responseSerializer = RI.HC(null);
        }
        public static EDN HC(string D)
        {
            EDN h = BM.A<EDN>(D);
            if ((h == null))
            {
                h = new EDN(D);
                BM.V(h);
            }
            return h;
        }
        /// <summary>
        /// Same loop as HDN.XC. Simple values overwrite earlier ones, and names outside the switch
        /// reach responseSerializer with the same reader and item.
        /// </summary>
        public override void XC(XmlReader reader, VVX item)
        {
            if (this.WC(reader))
            {
                this.JC(reader);
            }
            bool more;
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // Nested id record parsed by OZ from a subtree reader, and the result
                        // replaces HV. There is no empty-element guard, so an empty element still
                        // reaches OZ's XC.
                        case "AssociatedCalendarItemId":
                            this.itemIdSerializer = OZ.HC("AssociatedCalendarItemId");
                            item.HV = this.itemIdSerializer.XC(reader.ReadSubtree());
                            this.LC(reader, "AssociatedCalendarItemId");
                            break;
                        // Each boolean here is paired with a flag assigned after Convert.ToBoolean
                        // returns. A value other than true or false throws FormatException and
                        // leaves the flag unset, and an empty element leaves both untouched.
                        case "IsDelegated":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.UV = Convert.ToBoolean(reader.Value);
                                item.BV = true;
                            }
                            break;
                        case "IsOutOfDate":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.CV = Convert.ToBoolean(reader.Value);
                                item.GV = true;
                            }
                            break;
                        case "HasBeenProcessed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.PV = Convert.ToBoolean(reader.Value);
                                item.EV = true;
                            }
                            break;
                        // QMN.D converts the text into FV. MV is set only once FV has been
                        // assigned.
                        case "ResponseType":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.FV = QMN.D(reader.Value);
                                item.MV = true;
                            }
                            break;
                        case "UID":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.PO = reader.Value;
                            }
                            break;
                        // RecurrenceId and DateTimeStamp use Convert.ToDateTime with the current
                        // culture. Zone-qualified text is turned into local time, and unparseable
                        // text throws FormatException before FO or ZO is set.
                        case "RecurrenceId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.EO = Convert.ToDateTime(reader.Value);
                                item.FO = true;
                            }
                            break;
                        case "DateTimeStamp":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.MO = Convert.ToDateTime(reader.Value);
                                item.ZO = true;
                            }
                            break;
                        case "IsOrganizer":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.UL = Convert.ToBoolean(reader.Value);
                                item.BL = true;
                            }
                            break;
                        // Names not matched above continue to RI through responseSerializer with
                        // the same item.
                        default:
                            this.responseSerializer.XC(reader, item);
                            break;
                    }
                }
                if (this.OC)
                {
                    this.JC(reader);
                }
                more = this.VC(reader);
            } while (more);
        }
    }
    /// <summary>
    /// Fills a KVX with Start, End, Location, Recurrence, CalendarItemType and EnhancedLocation.
    /// Every other name goes to meetingSerializer, an EDN, which hands its own unmatched names to
    /// an RI, so one KVX collects fields from three levels.
    /// </summary>
    internal class FDN : EM<KVX>
    {
        /// <summary>
        /// Only meetingSerializer is set in the constructor. The other two fields hold the OS and
        /// KDN objects returned by HC when their elements appear.
        /// </summary>
        private EDN meetingSerializer;
        private OS recurrenceSerializer;
        private KDN locationSerializer;
        public FDN(string D) : 
                base(D)
        {
            // EDN.HC(null) runs inside this constructor, and EDN's own constructor in turn calls
            // RI.HC(null), so building an FDN also requests both fallback levels.
            this.meetingSerializer = EDN.HC(null);
        }
        public static FDN HC(string D)
        {
            FDN h = BM.A<FDN>(D);
            if ((h == null))
            {
                h = new FDN(D);
                BM.V(h);
            }
            return h;
        }
        public override void XC(XmlReader reader, KVX item)
        {
            if (this.WC(reader))
            {
                this.JC(reader);
            }
            bool more;
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // Start and End each set their date and then a companion flag (QO, SO). A
                        // parse failure throws before the flag is set, and an empty element leaves
                        // both values untouched.
                        case "Start":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.YO = Convert.ToDateTime(reader.Value);
                                item.QO = true;
                            }
                            break;
                        case "End":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.IO = Convert.ToDateTime(reader.Value);
                                item.SO = true;
                            }
                            break;
                        // The plain Location text goes to JW, while an EnhancedLocation element is
                        // parsed separately into TL. Both can be set on one item if both elements
                        // appear.
                        case "Location":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.JW = reader.Value;
                            }
                            break;
                        // Recurrence is parsed by OS from its own subtree reader, and the result
                        // replaces HJ. LC then receives the outer reader and the name Recurrence,
                        // the same order used for EnhancedLocation below.
                        case "Recurrence":
                            this.recurrenceSerializer = OS.HC("Recurrence");
                            item.HJ = this.recurrenceSerializer.XC(reader.ReadSubtree());
                            this.LC(reader, "Recurrence");
                            break;
                        case "CalendarItemType":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.ZV = reader.Value;
                            }
                            break;
                        case "EnhancedLocation":
                            this.locationSerializer = KDN.HC("EnhancedLocation");
                            item.TL = this.locationSerializer.XC(reader.ReadSubtree());
                            this.LC(reader, "EnhancedLocation");
                            break;
                        // Unmatched names, including every name EDN handles such as UID or
                        // IsOrganizer, reach EDN.XC with this same KVX.
                        default:
                            this.meetingSerializer.XC(reader, item);
                            break;
                    }
                }
                if (this.OC)
                {
                    this.JC(reader);
                }
                more = this.VC(reader);
            } while (more);
        }
    }
}
