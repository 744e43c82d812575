/*
 * Parses XML from an XmlReader into item objects, one RO<T>-derived parser class per item type.
 * Each class hands out instances through a static SB that reuses what FO.B returns for a name, and
 * builds a new one and passes it to FO.N only when that result is null. JB fills a supplied item
 * in place. It dispatches element and attribute nodes by local name and reads single values from
 * the node after the start tag, converting some to bool, int or DateTime. List elements are read
 * through ReadSubtree into arrays whose entries other parsers here build. Unhandled names are
 * ignored or passed, with the same item, to an RJV, GTV or ZO parser.
 */
namespace Rebex.Exchange
{
    /// <summary>
    /// Fills a JBT from XML. TaskString text goes to L, the EmailUser entries under Assignees
    /// become the YBT array in C, and every other element or attribute name is handed to the RJV
    /// parser with the same item.
    /// </summary>
    internal class NJV : RO<JBT>
    {
        /// <summary>
        /// RJV parser fetched once in the constructor with a null name and reused for every name
        /// this class does not handle itself.
        /// </summary>
        RJV baseParser;
        /// <summary>
        /// Holds the XJV parser last fetched for an EmailUser entry; it is reassigned right before
        /// each use, so its earlier value never matters.
        /// </summary>
        XJV emailUserParser;
        /// <summary>
        /// Looks up the RJV fallback parser up front so JB never has to fetch it per element.
        /// </summary>
        public NJV(string name) : base(name)
        {
            baseParser = RJV.SB(null);
        }
        /// <summary>
        /// Returns the instance FO.B&lt;NJV&gt; gives for the name. Only when that is null is a new
        /// NJV built, passed to FO.N and returned, so the constructor and its RJV lookup run only
        /// on a null result.
        /// </summary>
        public static NJV SB(string name)
        {
            NJV parser = FO.B<NJV>(name);
            if (parser == null)
            {
                parser = new NJV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Walks the nodes the reader yields, dispatching each element or attribute by local name
        /// and writing values into item; nothing is returned. The LB/GB step before the loop and
        /// the YB/GB/FB calls around it decide which nodes the switch sees.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, JBT item)
        {
            if (LB(reader))
                GB(reader);

            // A do-while, so the node current on entry (after the optional GB call) is examined
            // before FB is first called.
            do
            {
                // Only element and attribute nodes reach the switch. Text, whitespace and
                // end-element nodes fall through to the YB check, because value text is read
                // explicitly by the cases below.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string taskString;
                    System.Xml.XmlReader assigneesReader;
                    System.Collections.Generic.List<YBT> assignees;
                    switch (reader.LocalName)
                    {
                        case ("TaskString"):
                            // A self-closing <TaskString/> has no child node, so the case stops
                            // here and L keeps whatever it held before.
                            if (reader.IsEmptyElement)
                                break;

                            // Read moves onto the child node. For <TaskString>abc</TaskString>
                            // that is a text node and L becomes "abc"; for
                            // <TaskString></TaskString> it is the end tag, whose Value is an empty
                            // string, so L becomes "".
                            reader.Read();
                            taskString = reader.Value;
                            item.L = taskString;
                            break;
                        case ("Assignees"):
                            // ReadSubtree returns a reader scoped to the Assignees element and its
                            // descendants. The loop consumes that reader until HB returns false,
                            // and only then are the collected entries stored.
                            assigneesReader = reader.ReadSubtree();
                            // A new list for each Assignees element, so a repeated Assignees
                            // element replaces C instead of adding to it.
                            assignees = new System.Collections.Generic.List<YBT>();
                            while (HB(assigneesReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (assigneesReader.LocalName)
                                    {
                                        case ("EmailUser"):
                                            // Fetched through SB with the fixed name "EmailUser"
                                            // on every entry, so it is whatever FO.B keeps under
                                            // that name.
                                            emailUserParser = XJV.SB("EmailUser");
                                            // Each EmailUser element goes to XJV as its own
                                            // subtree reader, and the YBT it returns is appended.
                                            // Entries keep document order, and duplicates are
                                            // kept.
                                            assignees.Add(emailUserParser.JB(assigneesReader.ReadSubtree()));
                                            // QB is called on the outer reader with the element
                                            // name after the child parse, before GB is applied to
                                            // the subtree reader.
                                            QB(reader, "EmailUser");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // GB is applied to the subtree reader after every node, matched or
                                // not, before HB is tested again.
                                GB(assigneesReader);
                            }

                            // Assigned once the subtree is exhausted. With no EmailUser children,
                            // C becomes an empty array, not null.
                            item.C = assignees.ToArray();
                            break;
                        default:
                            // Names not listed go to the RJV parser on the same reader and item,
                            // so fields handled there are written into this JBT too.
                            baseParser.JB(reader, item);
                            break;
                    }
                }

                // YB is an inherited member. When it is true, GB is applied to the outer reader
                // before FB decides whether the loop continues.
                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills a YBT from an EmailUser element: Name goes to D and UserId to J. Both NJV and AJV use
    /// it for their user lists.
    /// </summary>
    internal class XJV : RO<YBT>
    {
        public XJV(string name) : base(name)
        {
        }
        /// <summary>
        /// Same lookup as NJV.SB: a new XJV is built and passed to FO.N only when FO.B&lt;XJV&gt;
        /// returns null for the name.
        /// </summary>
        public static XJV SB(string name)
        {
            XJV parser = FO.B<XJV>(name);
            if (parser == null)
            {
                parser = new XJV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Same node loop as NJV.JB. A missing Name or UserId leaves the matching field untouched,
        /// and a self-closing element is skipped the same way.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, YBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string userName;
                    string userId;
                    switch (reader.LocalName)
                    {
                        case ("Name"):
                            if (reader.IsEmptyElement)
                                break;

                            // For <Name>x</Name>, Read lands on the text node and D becomes "x".
                            reader.Read();
                            userName = reader.Value;
                            item.D = userName;
                            break;
                        case ("UserId"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            userId = reader.Value;
                            item.J = userId;
                            break;
                        // Unknown names are dropped here rather than forwarded, since this class
                        // holds no fallback parser.
                        default:
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills an LBT from OriginalPhoneString (Q), PhoneString (M) and Type (B), with all other
    /// names going to the RJV parser. ZJV reads the same three names, but into CBT fields D, J and
    /// L and without a fallback.
    /// </summary>
    internal class IJV : RO<LBT>
    {
        /// <summary>
        /// Fallback parser for names not matched below, fetched once in the constructor.
        /// </summary>
        RJV baseParser;
        public IJV(string name) : base(name)
        {
            baseParser = RJV.SB(null);
        }
        /// <summary>
        /// Returns the IJV that FO.B gives for the name, building one and passing it to FO.N only
        /// on a null result.
        /// </summary>
        public static IJV SB(string name)
        {
            IJV parser = FO.B<IJV>(name);
            if (parser == null)
            {
                parser = new IJV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Same loop shape as NJV.JB, with three single-value cases and the RJV fallback.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, LBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string originalPhoneString;
                    string phoneString;
                    string phoneType;
                    switch (reader.LocalName)
                    {
                        case ("OriginalPhoneString"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            originalPhoneString = reader.Value;
                            item.Q = originalPhoneString;
                            break;
                        case ("PhoneString"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            phoneString = reader.Value;
                            item.M = phoneString;
                            break;
                        case ("Type"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            phoneType = reader.Value;
                            // Type is stored as the raw text; no conversion is applied.
                            item.B = phoneType;
                            break;
                        default:
                            // The RJV parser receives the same item, so it can set fields this
                            // class does not.
                            baseParser.JB(reader, item);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills a GBT. PersonName and BusinessName go to N and I, Phone entries under PhoneNumbers
    /// become a CBT array in U built by ZJV, and the text of Url, EmailAddress and Address entries
    /// becomes string arrays in O, KV and VV. ContactString goes to EV, and everything else goes
    /// through RJV.
    /// </summary>
    internal class UJV : RO<GBT>
    {
        /// <summary>
        /// RJV fallback parser fetched in the constructor.
        /// </summary>
        RJV baseParser;
        /// <summary>
        /// Holds the ZJV last fetched for a Phone entry; reassigned before every use.
        /// </summary>
        ZJV phoneParser;
        public UJV(string name) : base(name)
        {
            baseParser = RJV.SB(null);
        }
        /// <summary>
        /// Returns the UJV from FO.B for the name, or on null builds one, passes it to FO.N and
        /// returns it.
        /// </summary>
        public static UJV SB(string name)
        {
            UJV parser = FO.B<UJV>(name);
            if (parser == null)
            {
                parser = new UJV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Each list element is read through its own subtree reader. In the three string lists,
        /// each matching child adds the Value of the node right after its start tag.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, GBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string personName;
                    string businessName;
                    System.Xml.XmlReader phonesReader;
                    System.Collections.Generic.List<CBT> phones;
                    System.Xml.XmlReader urlsReader;
                    System.Collections.Generic.List<string> urls;
                    string url;
                    System.Xml.XmlReader emailsReader;
                    System.Collections.Generic.List<string> emails;
                    string email;
                    System.Xml.XmlReader addressesReader;
                    System.Collections.Generic.List<string> addresses;
                    string address;
                    string contactString;
                    switch (reader.LocalName)
                    {
                        case ("PersonName"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            personName = reader.Value;
                            item.N = personName;
                            break;
                        case ("BusinessName"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            businessName = reader.Value;
                            item.I = businessName;
                            break;
                        case ("PhoneNumbers"):
                            // PhoneNumbers is read through a subtree reader until HB returns
                            // false, so only its descendants are visited in this loop.
                            phonesReader = reader.ReadSubtree();
                            // A new list each time, so a second PhoneNumbers element replaces U.
                            phones = new System.Collections.Generic.List<CBT>();
                            while (HB(phonesReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (phonesReader.LocalName)
                                    {
                                        case ("Phone"):
                                            // Fetched with the fixed name "Phone" on every entry.
                                            phoneParser = ZJV.SB("Phone");
                                            // Each Phone subtree becomes one CBT from ZJV,
                                            // appended in document order.
                                            phones.Add(phoneParser.JB(phonesReader.ReadSubtree()));
                                            // QB is called on the outer reader with "Phone" after
                                            // the child parse.
                                            QB(reader, "Phone");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                GB(phonesReader);
                            }

                            // Assigned after the loop whatever it found, giving an empty array
                            // when no Phone children were seen.
                            item.U = phones.ToArray();
                            break;
                        case ("Urls"):
                            urlsReader = reader.ReadSubtree();
                            urls = new System.Collections.Generic.List<string>();
                            while (HB(urlsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (urlsReader.LocalName)
                                    {
                                        case ("Url"):
                                            // Read moves to the Url child's next node. For
                                            // <Url>a</Url> that is the text node, so "a" is added,
                                            // and equal URLs are each added again.
                                            urlsReader.Read();
                                            url = urlsReader.Value;
                                            urls.Add(url);
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                GB(urlsReader);
                            }

                            // O is replaced by the new array each time an Urls element is met.
                            item.O = urls.ToArray();
                            break;
                        case ("EmailAddresses"):
                            emailsReader = reader.ReadSubtree();
                            emails = new System.Collections.Generic.List<string>();
                            while (HB(emailsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (emailsReader.LocalName)
                                    {
                                        case ("EmailAddress"):
                                            // For <EmailAddress>b</EmailAddress> the string "b" is
                                            // appended, with duplicates kept in document order.
                                            emailsReader.Read();
                                            email = emailsReader.Value;
                                            emails.Add(email);
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                GB(emailsReader);
                            }

                            // KV receives the addresses in the order they appeared; zero entries
                            // give an empty array.
                            item.KV = emails.ToArray();
                            break;
                        case ("Addresses"):
                            addressesReader = reader.ReadSubtree();
                            addresses = new System.Collections.Generic.List<string>();
                            while (HB(addressesReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (addressesReader.LocalName)
                                    {
                                        case ("Address"):
                                            // Each Address child contributes the Value of its next
                                            // node, for example "c" for <Address>c</Address>.
                                            addressesReader.Read();
                                            address = addressesReader.Value;
                                            addresses.Add(address);
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                GB(addressesReader);
                            }

                            // VV is overwritten, not merged, when Addresses appears more than
                            // once.
                            item.VV = addresses.ToArray();
                            break;
                        case ("ContactString"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            contactString = reader.Value;
                            item.EV = contactString;
                            break;
                        default:
                            // Remaining names go to RJV with the same GBT.
                            baseParser.JB(reader, item);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills a CBT from a Phone element: OriginalPhoneString to D, PhoneString to J and Type to L,
    /// with other names ignored. UJV calls it once per Phone entry.
    /// </summary>
    internal class ZJV : RO<CBT>
    {
        public ZJV(string name) : base(name)
        {
        }
        /// <summary>
        /// Returns the ZJV from FO.B for the name, creating one and passing it to FO.N only when
        /// none comes back.
        /// </summary>
        public static ZJV SB(string name)
        {
            ZJV parser = FO.B<ZJV>(name);
            if (parser == null)
            {
                parser = new ZJV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Same loop as the other parsers. It holds no fallback parser, so its default case does
        /// nothing.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, CBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string originalPhoneString;
                    string phoneString;
                    string phoneType;
                    switch (reader.LocalName)
                    {
                        case ("OriginalPhoneString"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            originalPhoneString = reader.Value;
                            item.D = originalPhoneString;
                            break;
                        case ("PhoneString"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            phoneString = reader.Value;
                            item.J = phoneString;
                            break;
                        case ("Type"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            phoneType = reader.Value;
                            item.L = phoneType;
                            break;
                        default:
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills a QBT. EmailUser entries under Attendees become the YBT array in TV via XJV, and
    /// Location, Subject and MeetingString are copied as text. StartTime and EndTime are converted
    /// to DateTime, each with its own set flag, and other names go to RJV.
    /// </summary>
    internal class AJV : RO<QBT>
    {
        /// <summary>
        /// RJV fallback parser fetched once in the constructor.
        /// </summary>
        RJV baseParser;
        /// <summary>
        /// Holds the XJV last fetched for an attendee; reassigned before each use.
        /// </summary>
        XJV emailUserParser;
        public AJV(string name) : base(name)
        {
            baseParser = RJV.SB(null);
        }
        /// <summary>
        /// Returns the AJV from FO.B for the name, building one and passing it to FO.N only on a
        /// null result.
        /// </summary>
        public static AJV SB(string name)
        {
            AJV parser = FO.B<AJV>(name);
            if (parser == null)
            {
                parser = new AJV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Same loop shape as NJV.JB. The two time conversions can throw and end the whole call,
        /// leaving the fields set so far in place.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, QBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    System.Xml.XmlReader attendeesReader;
                    System.Collections.Generic.List<YBT> attendees;
                    string location;
                    string subject;
                    string meetingString;
                    string startTime;
                    string endTime;
                    switch (reader.LocalName)
                    {
                        case ("Attendees"):
                            // Attendees is consumed through its own subtree reader until HB
                            // returns false.
                            attendeesReader = reader.ReadSubtree();
                            // A new list per Attendees element, so TV is replaced rather than
                            // extended.
                            attendees = new System.Collections.Generic.List<YBT>();
                            while (HB(attendeesReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (attendeesReader.LocalName)
                                    {
                                        case ("EmailUser"):
                                            // Uses the same fixed name "EmailUser" as NJV, so both
                                            // fetch whatever FO.B returns for that name.
                                            emailUserParser = XJV.SB("EmailUser");
                                            // Each EmailUser subtree yields one YBT, appended in
                                            // document order.
                                            attendees.Add(emailUserParser.JB(attendeesReader.ReadSubtree()));
                                            // QB is called on the outer reader with "EmailUser"
                                            // after the child parse.
                                            QB(reader, "EmailUser");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                GB(attendeesReader);
                            }

                            // TV gets an empty array when Attendees has no EmailUser children.
                            item.TV = attendees.ToArray();
                            break;
                        case ("Location"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            location = reader.Value;
                            item.WV = location;
                            break;
                        case ("Subject"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            subject = reader.Value;
                            item.DV = subject;
                            break;
                        case ("MeetingString"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            meetingString = reader.Value;
                            item.JV = meetingString;
                            break;
                        case ("StartTime"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            startTime = reader.Value;
                            // Convert.ToDateTime parses with the invariant culture. Text that
                            // does not parse throws a FormatException out of the whole parse.
                            item.YV = System.Convert.ToDateTime(startTime,
                                System.Globalization.CultureInfo.InvariantCulture);
                            // LV is set only after the conversion succeeded, so it marks that YV
                            // holds a parsed start time. With no non-empty StartTime element, both
                            // stay as they were.
                            item.LV = true;
                            break;
                        case ("EndTime"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            endTime = reader.Value;
                            item.GV = System.Convert.ToDateTime(endTime,
                                System.Globalization.CultureInfo.InvariantCulture);
                            // CV marks that GV was filled, mirroring LV for the start time.
                            item.CV = true;
                            break;
                        default:
                            // Any other name goes to RJV with the same QBT.
                            baseParser.JB(reader, item);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills an HBT: Url text goes to QV, and every other name goes to the RJV parser.
    /// </summary>
    internal class OJV : RO<HBT>
    {
        RJV baseParser;
        public OJV(string name) : base(name)
        {
            baseParser = RJV.SB(null);
        }
        /// <summary>
        /// Returns the OJV from FO.B for the name, creating one and passing it to FO.N only when
        /// that is null.
        /// </summary>
        public static OJV SB(string name)
        {
            OJV parser = FO.B<OJV>(name);
            if (parser == null)
            {
                parser = new OJV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Single-case version of the loop in NJV.JB.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, HBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string url;
                    switch (reader.LocalName)
                    {
                        case ("Url"):
                            // A self-closing <Url/> leaves QV unchanged.
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            url = reader.Value;
                            item.QV = url;
                            break;
                        default:
                            // The RJV parser receives the same HBT for all other names.
                            baseParser.JB(reader, item);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills an FBT: EmailAddress text goes to HV, and everything else goes to the RJV parser.
    /// </summary>
    internal class KYV : RO<FBT>
    {
        RJV baseParser;
        public KYV(string name) : base(name)
        {
            baseParser = RJV.SB(null);
        }
        /// <summary>
        /// Returns the KYV from FO.B for the name, building one and passing it to FO.N only on
        /// null.
        /// </summary>
        public static KYV SB(string name)
        {
            KYV parser = FO.B<KYV>(name);
            if (parser == null)
            {
                parser = new KYV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Same loop as OJV.JB, with EmailAddress as the only handled name.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, FBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string emailAddress;
                    switch (reader.LocalName)
                    {
                        case ("EmailAddress"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            emailAddress = reader.Value;
                            item.HV = emailAddress;
                            break;
                        default:
                            // Other names are passed with the same FBT to RJV.
                            baseParser.JB(reader, item);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills an MBT. A node named IsExplicit is read as a boolean into D, and text nodes are copied
    /// into J. No fallback parser is held.
    /// </summary>
    internal class VYV : RO<MBT>
    {
        public VYV(string name) : base(name)
        {
        }
        public static VYV SB(string name)
        {
            VYV parser = FO.B<VYV>(name);
            if (parser == null)
            {
                parser = new VYV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Unlike the other parsers, this one also looks at text nodes, outside the switch.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, MBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case ("IsExplicit"):
                            // On an attribute node, ReadContentAsBoolean converts the value with
                            // XML Schema rules: "true" or "1" gives true, "false" or "0" gives
                            // false, and other text throws out of JB.
                            item.D = reader.ReadContentAsBoolean();
                            break;
                        default:
                            break;
                    }
                }

                // Checked for every node the loop visits, not only inside the switch. If several
                // text nodes are visited, J ends up with the last one.
                if (reader.NodeType == System.Xml.XmlNodeType.Text)
                    item.J = reader.Value;

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills a BBT. The decryption status is converted to int, and template id, name and
    /// description are kept as text. Ten values are converted with Convert.ToBoolean, each paired
    /// with its own flag set after a successful conversion. ContentOwner and ContentExpiryDate are
    /// kept as raw text, and unknown names are ignored.
    /// </summary>
    internal class EYV : RO<BBT>
    {
        public EYV(string name) : base(name)
        {
        }
        public static EYV SB(string name)
        {
            EYV parser = FO.B<EYV>(name);
            if (parser == null)
            {
                parser = new EYV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Same loop as the other parsers. Every conversion here can throw, ending the call with
        /// the item partly filled.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, BBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string decryptionStatus;
                    string templateId;
                    string templateName;
                    string templateDescription;
                    string editAllowed;
                    string replyAllowed;
                    string replyAllAllowed;
                    string forwardAllowed;
                    string modifyRecipientsAllowed;
                    string extractAllowed;
                    string printAllowed;
                    string exportAllowed;
                    string programmaticAccessAllowed;
                    string isOwner;
                    string contentOwner;
                    string contentExpiryDate;
                    switch (reader.LocalName)
                    {
                        case ("RightsManagedMessageDecryptionStatus"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            decryptionStatus = reader.Value;
                            // Convert.ToInt32 parses with the current culture: "3" becomes 3, "x"
                            // throws FormatException, and a number outside the Int32 range throws
                            // OverflowException.
                            item.D = System.Convert.ToInt32(decryptionStatus);
                            // J is set only after a successful conversion, marking D as read from
                            // the document.
                            item.J = true;
                            break;
                        case ("RmsTemplateId"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            templateId = reader.Value;
                            item.L = templateId;
                            break;
                        case ("TemplateName"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            templateName = reader.Value;
                            item.C = templateName;
                            break;
                        case ("TemplateDescription"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            templateDescription = reader.Value;
                            item.Q = templateDescription;
                            break;
                        case ("EditAllowed"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            editAllowed = reader.Value;
                            // Convert.ToBoolean accepts "True" or "False" in any letter case,
                            // ignoring surrounding white space. Text such as "1" or "0" throws
                            // FormatException here, unlike XML Schema booleans.
                            item.M = System.Convert.ToBoolean(editAllowed);
                            // B becomes true only when EditAllowed held convertible text. Each
                            // later Allowed case pairs its value and flag the same way: N/I, U/O,
                            // KV/VV, EV/TV, WV/DV, JV/YV, LV/GV, CV/QV.
                            item.B = true;
                            break;
                        case ("ReplyAllowed"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            replyAllowed = reader.Value;
                            item.N = System.Convert.ToBoolean(replyAllowed);
                            item.I = true;
                            break;
                        case ("ReplyAllAllowed"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            replyAllAllowed = reader.Value;
                            item.U = System.Convert.ToBoolean(replyAllAllowed);
                            item.O = true;
                            break;
                        case ("ForwardAllowed"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            forwardAllowed = reader.Value;
                            item.KV = System.Convert.ToBoolean(forwardAllowed);
                            item.VV = true;
                            break;
                        case ("ModifyRecipientsAllowed"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            modifyRecipientsAllowed = reader.Value;
                            item.EV = System.Convert.ToBoolean(modifyRecipientsAllowed);
                            item.TV = true;
                            break;
                        case ("ExtractAllowed"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            extractAllowed = reader.Value;
                            item.WV = System.Convert.ToBoolean(extractAllowed);
                            item.DV = true;
                            break;
                        case ("PrintAllowed"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            printAllowed = reader.Value;
                            item.JV = System.Convert.ToBoolean(printAllowed);
                            item.YV = true;
                            break;
                        case ("ExportAllowed"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            exportAllowed = reader.Value;
                            item.LV = System.Convert.ToBoolean(exportAllowed);
                            item.GV = true;
                            break;
                        case ("ProgrammaticAccessAllowed"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            programmaticAccessAllowed = reader.Value;
                            item.CV = System.Convert.ToBoolean(programmaticAccessAllowed);
                            item.QV = true;
                            break;
                        case ("IsOwner"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            isOwner = reader.Value;
                            // IsOwner follows the same pattern, with HV as the value and FV as the
                            // flag.
                            item.HV = System.Convert.ToBoolean(isOwner);
                            item.FV = true;
                            break;
                        case ("ContentOwner"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            contentOwner = reader.Value;
                            item.MV = contentOwner;
                            break;
                        case ("ContentExpiryDate"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            contentExpiryDate = reader.Value;
                            // ContentExpiryDate is kept as raw text in BV; unlike the AJV times,
                            // it is not converted to a date.
                            item.BV = contentExpiryDate;
                            break;
                        default:
                            // Unknown names are skipped, since no fallback parser is held.
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills an SBT. DisplayName and FileAs are copied as text, ContactSource is mapped through
    /// DKE.D with a flag in BL, and the Member entries under Members become an RBT array in MQ
    /// built by WYV. Other names go through a GTV parser rather than RJV.
    /// </summary>
    internal class TYV : RO<SBT>
    {
        /// <summary>
        /// GTV fallback parser fetched once in the constructor with a null name.
        /// </summary>
        GTV baseParser;
        /// <summary>
        /// Holds the WYV last fetched for a Member entry; reassigned before each use.
        /// </summary>
        WYV memberParser;
        public TYV(string name) : base(name)
        {
            baseParser = GTV.SB(null);
        }
        /// <summary>
        /// Returns the TYV from FO.B for the name, building one and passing it to FO.N only on
        /// null.
        /// </summary>
        public static TYV SB(string name)
        {
            TYV parser = FO.B<TYV>(name);
            if (parser == null)
            {
                parser = new TYV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Same loop shape as NJV.JB, with the GTV parser as fallback.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, SBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string displayName;
                    string fileAs;
                    string contactSource;
                    System.Xml.XmlReader membersReader;
                    System.Collections.Generic.List<RBT> members;
                    switch (reader.LocalName)
                    {
                        case ("DisplayName"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            displayName = reader.Value;
                            item.AY = displayName;
                            break;
                        case ("FileAs"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            fileAs = reader.Value;
                            item.IY = fileAs;
                            break;
                        case ("ContactSource"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            contactSource = reader.Value;
                            // The text is passed to DKE.D and the result stored; BL is set only
                            // after that call returns.
                            item.ML = DKE.D(contactSource);
                            item.BL = true;
                            break;
                        case ("Members"):
                            // Members is consumed through its own subtree reader until HB returns
                            // false.
                            membersReader = reader.ReadSubtree();
                            members = new System.Collections.Generic.List<RBT>();
                            while (HB(membersReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (membersReader.LocalName)
                                    {
                                        case ("Member"):
                                            // Fetched with the fixed name "Member" on every entry.
                                            memberParser = WYV.SB("Member");
                                            // Each Member subtree yields one RBT from WYV,
                                            // appended in document order.
                                            members.Add(memberParser.JB(membersReader.ReadSubtree()));
                                            // QB is called on the outer reader with "Member" after
                                            // the child parse.
                                            QB(reader, "Member");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                GB(membersReader);
                            }

                            // MQ is replaced by the collected array, which is empty when no Member
                            // children were found.
                            item.MQ = members.ToArray();
                            break;
                        default:
                            // Names not listed go to the GTV parser with the same SBT.
                            baseParser.JB(reader, item);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills an RBT from a Member element. A nested Mailbox is parsed by KEV into D, Status is
    /// mapped through RKE.D into J with flag L, and Key is read with ReadContentAsString into C.
    /// </summary>
    internal class WYV : RO<RBT>
    {
        /// <summary>
        /// Holds the KEV last fetched for the Mailbox element; reassigned before each use.
        /// </summary>
        KEV mailboxParser;
        public WYV(string name) : base(name)
        {
        }
        /// <summary>
        /// Returns the WYV from FO.B for the name, creating one and passing it to FO.N only on
        /// null.
        /// </summary>
        public static WYV SB(string name)
        {
            WYV parser = FO.B<WYV>(name);
            if (parser == null)
            {
                parser = new WYV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Same loop as the other parsers, with no fallback for unknown names.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, RBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string status;
                    switch (reader.LocalName)
                    {
                        case ("Mailbox"):
                            // Mailbox is a single nested element, so its subtree goes straight to
                            // KEV without a list loop, and a repeated Mailbox replaces D.
                            mailboxParser = KEV.SB("Mailbox");
                            item.D = mailboxParser.JB(reader.ReadSubtree());
                            // QB is called on the outer reader with "Mailbox" after the child
                            // parse.
                            QB(reader, "Mailbox");
                            break;
                        case ("Status"):
                            if (reader.IsEmptyElement)
                                break;

                            reader.Read();
                            status = reader.Value;
                            // Status text goes through RKE.D; L is set only once that call
                            // returns, marking J as read.
                            item.J = RKE.D(status);
                            item.L = true;
                            break;
                        case ("Key"):
                            // On an attribute node, ReadContentAsString returns the attribute's
                            // value, so this case needs no empty-element check or extra Read.
                            item.C = reader.ReadContentAsString();
                            break;
                        // Other names are ignored.
                        default:
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills a PBT: NonIndexableItemDetailsResult is parsed by JYV into OV, and every other name
    /// goes to the ZO parser.
    /// </summary>
    internal class DYV : RO<PBT>
    {
        /// <summary>
        /// ZO fallback parser fetched once in the constructor with a null name.
        /// </summary>
        ZO baseParser;
        /// <summary>
        /// Holds the JYV last fetched for the result element; reassigned before each use.
        /// </summary>
        JYV detailsResultParser;
        public DYV(string name) : base(name)
        {
            baseParser = ZO.SB(null);
        }
        /// <summary>
        /// Returns the DYV from FO.B for the name, building one and passing it to FO.N only on
        /// null.
        /// </summary>
        public static DYV SB(string name)
        {
            DYV parser = FO.B<DYV>(name);
            if (parser == null)
            {
                parser = new DYV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Same loop shape as NJV.JB, with one nested-object case and the ZO fallback.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, PBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case ("NonIndexableItemDetailsResult"):
                            detailsResultParser = JYV.SB("NonIndexableItemDetailsResult");
                            // The result element's subtree goes to JYV, and the NBT it returns is
                            // stored in OV.
                            item.OV = detailsResultParser.JB(reader.ReadSubtree());
                            // QB is called on the outer reader with
                            // "NonIndexableItemDetailsResult" after the child parse.
                            QB(reader, "NonIndexableItemDetailsResult");
                            break;
                        default:
                            // Other names are passed with the same PBT to the ZO parser.
                            baseParser.JB(reader, item);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }


    /// <summary>
    /// Fills an NBT with two arrays. NonIndexableItemDetail entries under Items become XBT objects
    /// in D via YYV, and FailedMailbox entries under FailedMailboxes become IBT objects in J via
    /// LYV. Other names are ignored.
    /// </summary>
    internal class JYV : RO<NBT>
    {
        /// <summary>
        /// Holds the YYV last fetched for an item detail; reassigned before each use.
        /// </summary>
        YYV itemDetailParser;
        /// <summary>
        /// Holds the LYV last fetched for a failed mailbox; reassigned before each use.
        /// </summary>
        LYV failedMailboxParser;
        public JYV(string name) : base(name)
        {
        }
        /// <summary>
        /// Returns the JYV from FO.B for the name, creating one and passing it to FO.N only on
        /// null.
        /// </summary>
        public static JYV SB(string name)
        {
            JYV parser = FO.B<JYV>(name);
            if (parser == null)
            {
                parser = new JYV(name);
                FO.N(parser);
            }

            return parser;
        }
        /// <summary>
        /// Same loop as the other parsers, with two list cases and no fallback parser.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, NBT item)
        {
            if (LB(reader))
                GB(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    System.Xml.XmlReader itemsReader;
                    System.Collections.Generic.List<XBT> items;
                    System.Xml.XmlReader failedMailboxesReader;
                    System.Collections.Generic.List<IBT> failedMailboxes;
                    switch (reader.LocalName)
                    {
                        case ("Items"):
                            // Items is consumed through its own subtree reader until HB returns
                            // false.
                            itemsReader = reader.ReadSubtree();
                            // A new list per Items element, so D is replaced rather than extended.
                            items = new System.Collections.Generic.List<XBT>();
                            while (HB(itemsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (itemsReader.LocalName)
                                    {
                                        case ("NonIndexableItemDetail"):
                                            // Fetched with the fixed name "NonIndexableItemDetail"
                                            // on every entry.
                                            itemDetailParser = YYV.SB("NonIndexableItemDetail");
                                            // Each detail subtree yields one XBT from YYV,
                                            // appended in document order.
                                            items.Add(itemDetailParser.JB(itemsReader.ReadSubtree()));
                                            // QB is called on the outer reader with the element
                                            // name after the child parse.
                                            QB(reader, "NonIndexableItemDetail");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                GB(itemsReader);
                            }

                            // D becomes an empty array when Items holds no detail entries.
                            item.D = items.ToArray();
                            break;
                        case ("FailedMailboxes"):
                            // FailedMailboxes is consumed through its own subtree reader in the
                            // same way as Items.
                            failedMailboxesReader = reader.ReadSubtree();
                            failedMailboxes = new System.Collections.Generic.List<IBT>();
                            while (HB(failedMailboxesReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (failedMailboxesReader.LocalName)
                                    {
                                        case ("FailedMailbox"):
                                            // Fetched with the fixed name "FailedMailbox" on every
                                            // entry.
                                            failedMailboxParser = LYV.SB("FailedMailbox");
                                            // Each FailedMailbox subtree yields one IBT from LYV,
                                            // appended in document order.
                                            failedMailboxes.Add(failedMailboxParser.JB(failedMailboxesReader.ReadSubtree()));
                                            QB(reader, "FailedMailbox");
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                GB(failedMailboxesReader);
                            }

                            // J becomes an empty array when FailedMailboxes holds no FailedMailbox
                            // entries.
                            item.J = failedMailboxes.ToArray();
                            break;
                        default:
                            // Unknown names are skipped, since this class holds no fallback
                            // parser.
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            }
            while (FB(reader));
        }
    }
}
