/*
 * Fills typed target objects from XML. Each class is a parser for one target type: it walks the
 * current element's children with an XmlReader, matches each child by LocalName and writes the
 * parsed value into a property of the target. Parsers are obtained through a static SB(name),
 * which returns what FO.B yields for that name or otherwise builds an instance and hands it to
 * FO.N. Children with their own structure go to another parser's SB/JB pair on a ReadSubtree
 * reader, after which QB is called on the outer reader with the same element name. Local names a
 * class does not recognise go to its baseParser, which is MNV for most classes and EUV for the
 * four that handle DelegateUsers or UserIds; EUV in turn forwards its own unknown names to MNV.
 */
namespace Rebex.Exchange
{
    /// <summary>
    /// Parser for MWW targets. Only UserConfiguration is handled here; every other element name is
    /// forwarded to baseParser.
    /// </summary>
    internal class AIV : RO<MWW>
    {
        /// <summary>
        /// Fetched once in the constructor with a null name and reused for every unmatched element
        /// across all JB calls on this instance.
        /// </summary>
        MNV baseParser;
        /// <summary>
        /// Reassigned each time a UserConfiguration element is reached rather than once in the
        /// constructor, so between calls it holds only the last instance fetched.
        /// </summary>
        ZGV userConfigurationParser;

        /// <summary>
        /// The name goes to RO&lt;MWW&gt; unchanged, and construction also calls MNV.SB(null), so
        /// building an AIV depends on that call succeeding.
        /// </summary>
        public AIV(string name) : base(name) => baseParser = MNV.SB(null);

        /// <summary>
        /// Returns the result of FO.B&lt;AIV&gt;(name) when it is non-null. Only when it is null
        /// does it construct a new AIV and pass it to FO.N before returning it. Every nested parser
        /// below is fetched through this same pattern, with the element's local name as the name.
        /// </summary>
        public static AIV SB(string name)
        {
            AIV instance;
            instance = FO.B<AIV>(name);
            if (instance == null)
            {
                instance = new AIV(name);
                FO.N(instance);
            }

            return instance;
        }

        /// <summary>
        /// Processes nodes in a do-while, so the body sees the reader's position after the optional
        /// LB/GB step at least once, and the loop ends when FB returns false. Only Element and
        /// Attribute nodes are dispatched; other node kinds go straight to the YB/GB step.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, MWW target)
        {
            // LB is checked once, before the loop, and is not consulted again while the loop runs.
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // Matching uses LocalName, so a namespace prefix on the element does not
                    // change which case is taken.
                    switch (reader.LocalName)
                    {
                        case "UserConfiguration":
                            userConfigurationParser = ZGV.SB("UserConfiguration");
                            // ReadSubtree gives the child parser a reader limited to this element
                            // and its descendants. The returned value replaces any YJ left by an
                            // earlier UserConfiguration in the same input.
                            target.YJ = userConfigurationParser.JB(reader.ReadSubtree());
                            // QB comes only after the child parser returns, because XmlReader does
                            // not allow the outer reader to be moved while a reader from
                            // ReadSubtree is still in use.
                            QB(reader, "UserConfiguration");
                            break;
                        default:
                            // Unknown names go to MNV's JB with the same reader and target; this
                            // compiles only because an MWW is accepted where MNV.JB expects its
                            // target.
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                // YB is read on every pass, including after a case that delegated to another
                // parser, so whatever state those calls leave decides whether GB runs here.
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }

    /// <summary>
    /// Parser for BWW that reads three text-valued children directly from the reader and passes
    /// anything else to MNV.
    /// </summary>
    internal class OIV : RO<BWW>
    {
        MNV baseParser;

        public OIV(string name) : base(name) => baseParser = MNV.SB(null);

        public static OIV SB(string name)
        {
            OIV instance;
            instance = FO.B<OIV>(name);
            if (instance == null)
            {
                instance = new OIV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, BWW target)
        {
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "SmtpAddress":
                            // A self-closing SmtpAddress is skipped and OV keeps its previous
                            // value. For an element written with separate open and close tags but
                            // no text, Read lands on the end tag, whose Value is the empty string,
                            // so OV becomes empty rather than null.
                            if (!reader.IsEmptyElement)
                            {
                                // Read moves from the start tag to the first child node, whose
                                // Value is the element's text.
                                reader.Read();
                                target.OV = reader.Value;
                            }

                            break;
                        case "DataType":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // LTE.D converts the text; nothing here catches what it may throw
                                // for unexpected text.
                                target.CJ = LTE.D(reader.Value);
                                // QJ is set only in this branch and only after LTE.D returns, so
                                // it records that CJ came from a non-empty DataType. A
                                // self-closing DataType leaves both CJ and QJ untouched, and
                                // nothing in this class sets QJ back to false.
                                target.QJ = true;
                            }

                            break;
                        case "SharedFolderId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Same pattern as SmtpAddress: HJ gets the first child node's
                                // Value, which is the empty string for an element with no text
                                // between its tags.
                                target.HJ = reader.Value;
                            }

                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }

    /// <summary>
    /// Parser for SWW whose only own child is SharingFolderId, parsed by TEV into FJ.
    /// </summary>
    internal class KUV : RO<SWW>
    {
        MNV baseParser;
        TEV folderIdParser;

        public KUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static KUV SB(string name)
        {
            KUV instance;
            instance = FO.B<KUV>(name);
            if (instance == null)
            {
                instance = new KUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, SWW target)
        {
            // more only holds FB's result for the loop test. The loop behaves the same as the
            // variants that call FB directly in the while condition.
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "SharingFolderId":
                            // TEV also serves VUV under a different element name; each use passes
                            // the local name it matched.
                            folderIdParser = TEV.SB("SharingFolderId");
                            // FJ takes whatever TEV.JB returns, and a second SharingFolderId
                            // overwrites the first.
                            target.FJ = folderIdParser.JB(reader.ReadSubtree());
                            QB(reader, "SharingFolderId");
                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Parser for RWW that combines a nested folder id, a single sender address and a repeated list
    /// of recipient addresses.
    /// </summary>
    internal class VUV : RO<RWW>
    {
        MNV baseParser;
        TEV folderIdParser;

        public VUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static VUV SB(string name)
        {
            VUV instance;
            instance = FO.B<VUV>(name);
            if (instance == null)
            {
                instance = new VUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, RWW target)
        {
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "IdOfFolderToShare":
                            // Same TEV parser type as in KUV, fetched here under the name
                            // IdOfFolderToShare, with its result going to MJ.
                            folderIdParser = TEV.SB("IdOfFolderToShare");
                            target.MJ = folderIdParser.JB(reader.ReadSubtree());
                            QB(reader, "IdOfFolderToShare");
                            break;
                        case "SenderSmtpAddress":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // BJ gets the text of the first child node, or the empty string
                                // for an element with no text; a self-closing element leaves BJ as
                                // it was.
                                target.BJ = reader.Value;
                            }

                            break;
                        case "Recipients":
                        {
                            // Recipients yields a string array built fresh on each occurrence, so
                            // a later Recipients element replaces, rather than extends, an earlier
                            // CW.
                            System.Xml.XmlReader subtree;
                            System.Collections.Generic.List<string> items;
                            subtree = reader.ReadSubtree();
                            items = new System.Collections.Generic.List<string>();
                            // The list is filled by looping HB over the subtree reader, and each
                            // pass ends with GB on the subtree, not on the outer reader.
                            while (HB(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // Only SmtpAddress children are collected; any other local
                                    // name falls through this switch with no effect.
                                    switch (subtree.LocalName)
                                    {
                                        case "SmtpAddress":
                                            // Read steps into the SmtpAddress element so Value
                                            // returns its text. Two SmtpAddress children yield a
                                            // two-element array in document order.
                                            subtree.Read();
                                            string address = subtree.Value;
                                            items.Add(address);
                                            break;
                                    }
                                }

                                GB(subtree);
                            }

                            // ToArray runs even when nothing matched, so CW becomes a zero-length
                            // array, not null, whenever Recipients appears.
                            target.CW = items.ToArray();
                            break;
                        }
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }

    /// <summary>
    /// Unlike the other classes it derives from MO, and its JB is not an override. It fills PWW
    /// targets and is the baseParser for TUV, WUV, DUV and JUV, so NWW, XWW, IWW and UWW must each
    /// be accepted where a PWW is expected.
    /// </summary>
    internal class EUV : MO
    {
        MNV baseParser;
        /// <summary>
        /// KEV parses Mailbox here, whereas LUV and GUV parse an element of the same name with ARV.
        /// </summary>
        KEV mailboxParser;

        public EUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static EUV SB(string name)
        {
            EUV instance;
            instance = FO.B<EUV>(name);
            if (instance == null)
            {
                instance = new EUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public void JB(System.Xml.XmlReader reader, PWW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Mailbox":
                            mailboxParser = KEV.SB("Mailbox");
                            // Targets passed down from TUV, WUV, DUV and JUV get SJ set through
                            // this path, since those classes have no Mailbox case of their own.
                            target.SJ = mailboxParser.JB(reader.ReadSubtree());
                            QB(reader, "Mailbox");
                            break;
                        default:
                            // Names EUV does not match continue to MNV, giving TUV, WUV, DUV and
                            // JUV a two-level fallback chain.
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Parser for NWW. It reads DelegateUsers and DeliverMeetingRequests itself and hands
    /// everything else, including Mailbox, to EUV.
    /// </summary>
    internal class TUV : RO<NWW>
    {
        /// <summary>
        /// An EUV rather than MNV, so unmatched names are first tried against Mailbox before
        /// reaching MNV.
        /// </summary>
        EUV baseParser;
        YCV delegateUserParser;

        public TUV(string name) : base(name) => baseParser = EUV.SB(null);

        public static TUV SB(string name)
        {
            TUV instance;
            instance = FO.B<TUV>(name);
            if (instance == null)
            {
                instance = new TUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, NWW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // Each DelegateUser child is parsed by YCV and collected. The resulting
                        // XPT array replaces RJ every time DelegateUsers appears, and it is empty
                        // when no DelegateUser child is matched.
                        case "DelegateUsers":
                        {
                            System.Xml.XmlReader subtree;
                            System.Collections.Generic.List<XPT> items;
                            subtree = reader.ReadSubtree();
                            items = new System.Collections.Generic.List<XPT>();
                            while (HB(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "DelegateUser":
                                            delegateUserParser = YCV.SB("DelegateUser");
                                            // The nested parser gets a ReadSubtree of the subtree
                                            // reader, so it sees only that one DelegateUser
                                            // element.
                                            items.Add(delegateUserParser.JB(subtree.ReadSubtree()));
                                            QB(reader, "DelegateUser");
                                            break;
                                    }
                                }

                                GB(subtree);
                            }

                            target.RJ = items.ToArray();
                            break;
                        }
                        case "DeliverMeetingRequests":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // YVE.D converts the text. PJ and NJ are set together, and a
                                // self-closing DeliverMeetingRequests changes neither.
                                target.PJ = YVE.D(reader.Value);
                                // NJ marks that PJ came from the input. It is not cleared anywhere
                                // in this class, so a target reused across calls keeps an earlier
                                // true.
                                target.NJ = true;
                            }

                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Parser for XWW that collects UserId children into an IPT array and sends every other name to
    /// EUV.
    /// </summary>
    internal class WUV : RO<XWW>
    {
        EUV baseParser;
        LCV userIdParser;

        public WUV(string name) : base(name) => baseParser = EUV.SB(null);

        public static WUV SB(string name)
        {
            WUV instance;
            instance = FO.B<WUV>(name);
            if (instance == null)
            {
                instance = new WUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, XWW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // UserIds is rebuilt from scratch on each occurrence. Only UserId children
                        // are parsed, by LCV; other children are passed over.
                        case "UserIds":
                        {
                            System.Xml.XmlReader subtree;
                            System.Collections.Generic.List<IPT> items;
                            subtree = reader.ReadSubtree();
                            items = new System.Collections.Generic.List<IPT>();
                            while (HB(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "UserId":
                                            userIdParser = LCV.SB("UserId");
                                            // As with DelegateUser, LCV sees only the single
                                            // UserId element through the nested ReadSubtree.
                                            items.Add(userIdParser.JB(subtree.ReadSubtree()));
                                            QB(reader, "UserId");
                                            break;
                                    }
                                }

                                GB(subtree);
                            }

                            // XJ gets a zero-length array when UserIds contains no UserId child.
                            target.XJ = items.ToArray();
                            break;
                        }
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Handles IWW with the same two cases as TUV, setting RJ, PJ and NJ the same way, with EUV as
    /// the fallback.
    /// </summary>
    internal class DUV : RO<IWW>
    {
        EUV baseParser;
        YCV delegateUserParser;

        public DUV(string name) : base(name) => baseParser = EUV.SB(null);

        public static DUV SB(string name)
        {
            DUV instance;
            instance = FO.B<DUV>(name);
            if (instance == null)
            {
                instance = new DUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, IWW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // Builds a new XPT array from DelegateUser children via YCV, in document
                        // order; children with other names add nothing.
                        case "DelegateUsers":
                        {
                            System.Xml.XmlReader subtree;
                            System.Collections.Generic.List<XPT> items;
                            subtree = reader.ReadSubtree();
                            items = new System.Collections.Generic.List<XPT>();
                            while (HB(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "DelegateUser":
                                            delegateUserParser = YCV.SB("DelegateUser");
                                            items.Add(delegateUserParser.JB(subtree.ReadSubtree()));
                                            QB(reader, "DelegateUser");
                                            break;
                                    }
                                }

                                GB(subtree);
                            }

                            // Assigned on every DelegateUsers occurrence, so an empty
                            // DelegateUsers element still replaces RJ with a zero-length array.
                            target.RJ = items.ToArray();
                            break;
                        }
                        case "DeliverMeetingRequests":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // PJ is filled only for a non-self-closing element, and NJ is
                                // raised in the same branch to record that it was present.
                                target.PJ = YVE.D(reader.Value);
                                target.NJ = true;
                            }

                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Handles UWW like WUV for UserIds and additionally reads IncludePermissions as a boolean.
    /// </summary>
    internal class JUV : RO<UWW>
    {
        EUV baseParser;
        LCV userIdParser;

        public JUV(string name) : base(name) => baseParser = EUV.SB(null);

        public static JUV SB(string name)
        {
            JUV instance;
            instance = FO.B<JUV>(name);
            if (instance == null)
            {
                instance = new JUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, UWW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // Collects UserId children through LCV into a new IPT array, replacing XJ
                        // on each occurrence.
                        case "UserIds":
                        {
                            System.Xml.XmlReader subtree;
                            System.Collections.Generic.List<IPT> items;
                            subtree = reader.ReadSubtree();
                            items = new System.Collections.Generic.List<IPT>();
                            while (HB(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "UserId":
                                            userIdParser = LCV.SB("UserId");
                                            items.Add(userIdParser.JB(subtree.ReadSubtree()));
                                            QB(reader, "UserId");
                                            break;
                                    }
                                }

                                GB(subtree);
                            }

                            target.XJ = items.ToArray();
                            break;
                        }
                        case "IncludePermissions":
                            // ReadContentAsBoolean reads the content as an xsd boolean, accepting
                            // true, false, 1 and 0 with surrounding whitespace allowed; other text
                            // makes it throw. IJ has no separate presence flag, unlike the fields
                            // paired with NJ or QJ.
                            target.IJ = reader.ReadContentAsBoolean();
                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Parser for ZWW that gathers three kinds of id elements into one ENT array and converts
    /// DestinationFormat.
    /// </summary>
    internal class YUV : RO<ZWW>
    {
        MNV baseParser;
        /// <summary>
        /// The three parsers below each serve one accepted kind of SourceIds child, and each field
        /// is reassigned on every matching child.
        /// </summary>
        RCV alternateIdParser;
        BCV publicFolderIdParser;
        SCV publicFolderItemIdParser;

        public YUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static YUV SB(string name)
        {
            YUV instance;
            instance = FO.B<YUV>(name);
            if (instance == null)
            {
                instance = new YUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, ZWW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // SourceIds keeps document order across kinds. For example, AlternateId
                        // followed by two AlternatePublicFolderId children gives three entries in
                        // that order, each produced by its own parser.
                        case "SourceIds":
                        {
                            System.Xml.XmlReader subtree;
                            System.Collections.Generic.List<ENT> items;
                            subtree = reader.ReadSubtree();
                            items = new System.Collections.Generic.List<ENT>();
                            while (HB(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "AlternateId":
                                            alternateIdParser = RCV.SB("AlternateId");
                                            // The explicit cast to ENT lets results from RCV, BCV
                                            // and SCV share one list; a result that cannot be
                                            // converted to ENT makes this cast throw.
                                            items.Add((ENT)alternateIdParser.JB(subtree.ReadSubtree()));
                                            QB(reader, "AlternateId");
                                            break;
                                        case "AlternatePublicFolderId":
                                            publicFolderIdParser = BCV.SB("AlternatePublicFolderId");
                                            items.Add((ENT)publicFolderIdParser.JB(subtree.ReadSubtree()));
                                            QB(reader, "AlternatePublicFolderId");
                                            break;
                                        case "AlternatePublicFolderItemId":
                                            publicFolderItemIdParser = SCV.SB("AlternatePublicFolderItemId");
                                            items.Add((ENT)publicFolderItemIdParser.JB(subtree.ReadSubtree()));
                                            QB(reader, "AlternatePublicFolderItemId");
                                            break;
                                    }
                                }

                                GB(subtree);
                            }

                            // UJ is replaced with a new array on each SourceIds element, and that
                            // array is empty when none of the three names matched.
                            target.UJ = items.ToArray();
                            break;
                        }
                        case "DestinationFormat":
                            // The text comes from ReadContentAsString and goes through LVE.D.
                            // There is no IsEmptyElement check and no presence flag for ZJ.
                            target.ZJ = LVE.D(reader.ReadContentAsString());
                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Parser for AWW with two nested children: Mailbox via ARV into SJ, and UserOofSettings via
    /// FMV into AJ.
    /// </summary>
    internal class LUV : RO<AWW>
    {
        MNV baseParser;
        ARV mailboxParser;
        FMV oofSettingsParser;

        public LUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static LUV SB(string name)
        {
            LUV instance;
            instance = FO.B<LUV>(name);
            if (instance == null)
            {
                instance = new LUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, AWW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Mailbox":
                            mailboxParser = ARV.SB("Mailbox");
                            // ARV, not the KEV used by EUV, parses Mailbox for AWW; the result
                            // replaces any earlier SJ.
                            target.SJ = mailboxParser.JB(reader.ReadSubtree());
                            QB(reader, "Mailbox");
                            break;
                        case "UserOofSettings":
                            oofSettingsParser = FMV.SB("UserOofSettings");
                            // FMV receives only the UserOofSettings subtree, and AJ is overwritten
                            // if the element repeats.
                            target.AJ = oofSettingsParser.JB(reader.ReadSubtree());
                            QB(reader, "UserOofSettings");
                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Parser for OWW that reads only Mailbox, using ARV as LUV does, and sends everything else to
    /// MNV.
    /// </summary>
    internal class GUV : RO<OWW>
    {
        MNV baseParser;
        ARV mailboxParser;

        public GUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static GUV SB(string name)
        {
            GUV instance;
            instance = FO.B<GUV>(name);
            if (instance == null)
            {
                instance = new GUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, OWW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Mailbox":
                            mailboxParser = ARV.SB("Mailbox");
                            target.SJ = mailboxParser.JB(reader.ReadSubtree());
                            QB(reader, "Mailbox");
                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Parser for KDW that combines a time zone, a list of mailbox entries and two option blocks,
    /// each from its own nested parser.
    /// </summary>
    internal class CUV : RO<KDW>
    {
        MNV baseParser;
        AMV timeZoneParser;
        ORV mailboxDataParser;
        ZRV freeBusyOptionsParser;
        URV suggestionsOptionsParser;

        public CUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static CUV SB(string name)
        {
            CUV instance;
            instance = FO.B<CUV>(name);
            if (instance == null)
            {
                instance = new CUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, KDW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "TimeZone":
                            timeZoneParser = AMV.SB("TimeZone");
                            // AMV parses the TimeZone subtree into HV; a repeated TimeZone
                            // overwrites HV.
                            target.HV = timeZoneParser.JB(reader.ReadSubtree());
                            QB(reader, "TimeZone");
                            break;
                        // MailboxDataArray becomes a BKW array in document order. Children other
                        // than MailboxData are skipped, and OJ is a zero-length array when none
                        // match.
                        case "MailboxDataArray":
                        {
                            System.Xml.XmlReader subtree;
                            System.Collections.Generic.List<BKW> items;
                            subtree = reader.ReadSubtree();
                            items = new System.Collections.Generic.List<BKW>();
                            while (HB(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "MailboxData":
                                            mailboxDataParser = ORV.SB("MailboxData");
                                            items.Add(mailboxDataParser.JB(subtree.ReadSubtree()));
                                            QB(reader, "MailboxData");
                                            break;
                                    }
                                }

                                GB(subtree);
                            }

                            target.OJ = items.ToArray();
                            break;
                        }
                        case "FreeBusyViewOptions":
                            freeBusyOptionsParser = ZRV.SB("FreeBusyViewOptions");
                            // FreeBusyViewOptions and SuggestionsViewOptions are independent
                            // cases, so either, both or neither may set KY and VY.
                            target.KY = freeBusyOptionsParser.JB(reader.ReadSubtree());
                            QB(reader, "FreeBusyViewOptions");
                            break;
                        case "SuggestionsViewOptions":
                            suggestionsOptionsParser = URV.SB("SuggestionsViewOptions");
                            target.VY = suggestionsOptionsParser.JB(reader.ReadSubtree());
                            QB(reader, "SuggestionsViewOptions");
                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Parser for VDW covering six children: two nested objects, a raw string, a list of ItemId
    /// entries, an integer, and a converted value with a presence flag.
    /// </summary>
    internal class QUV : RO<VDW>
    {
        MNV baseParser;
        WNV itemShapeParser;
        BLV syncFolderIdParser;
        TKV itemIdParser;

        public QUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static QUV SB(string name)
        {
            QUV instance;
            instance = FO.B<QUV>(name);
            if (instance == null)
            {
                instance = new QUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, VDW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ItemShape":
                            itemShapeParser = WNV.SB("ItemShape");
                            target.XE = itemShapeParser.JB(reader.ReadSubtree());
                            QB(reader, "ItemShape");
                            break;
                        case "SyncFolderId":
                            syncFolderIdParser = BLV.SB("SyncFolderId");
                            // BLV parses SyncFolderId into EY; HUV uses the same parser type for
                            // its SyncFolderId.
                            target.EY = syncFolderIdParser.JB(reader.ReadSubtree());
                            QB(reader, "SyncFolderId");
                            break;
                        case "SyncState":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // SyncState is stored as the raw text node value with no
                                // conversion, or as the empty string when the element has no text
                                // between its tags.
                                target.TY = reader.Value;
                            }

                            break;
                        // Ignore yields a BLT array from its ItemId children via TKV, replacing WY
                        // each time it appears and leaving it empty when no ItemId is found.
                        case "Ignore":
                        {
                            System.Xml.XmlReader subtree;
                            System.Collections.Generic.List<BLT> items;
                            subtree = reader.ReadSubtree();
                            items = new System.Collections.Generic.List<BLT>();
                            while (HB(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "ItemId":
                                            itemIdParser = TKV.SB("ItemId");
                                            items.Add(itemIdParser.JB(subtree.ReadSubtree()));
                                            QB(reader, "ItemId");
                                            break;
                                    }
                                }

                                GB(subtree);
                            }

                            target.WY = items.ToArray();
                            break;
                        }
                        case "MaxChangesReturned":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToInt32 parses the text, so "512" gives 512. Non-numeric
                                // text throws FormatException, and a value past Int32.MaxValue
                                // such as "2147483648" throws OverflowException; neither is caught
                                // here. Empty text from an element with separate open and close
                                // tags also throws FormatException.
                                target.DY = System.Convert.ToInt32(reader.Value);
                            }

                            break;
                        case "SyncScope":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // GTE.D converts the scope text, and YY is set only after it
                                // returns, so YY stays false if SyncScope is absent or
                                // self-closing.
                                target.JY = GTE.D(reader.Value);
                                target.YY = true;
                            }

                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Parser for EDW. It handles SyncFolderId and SyncState as QUV does, but reads FolderShape via
    /// FNV in place of QUV's item-specific children.
    /// </summary>
    internal class HUV : RO<EDW>
    {
        MNV baseParser;
        FNV folderShapeParser;
        BLV syncFolderIdParser;

        public HUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static HUV SB(string name)
        {
            HUV instance;
            instance = FO.B<HUV>(name);
            if (instance == null)
            {
                instance = new HUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, EDW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "FolderShape":
                            folderShapeParser = FNV.SB("FolderShape");
                            // FNV parses the FolderShape subtree into LY, overwriting it if the
                            // element repeats.
                            target.LY = folderShapeParser.JB(reader.ReadSubtree());
                            QB(reader, "FolderShape");
                            break;
                        case "SyncFolderId":
                            syncFolderIdParser = BLV.SB("SyncFolderId");
                            // BLV serves SyncFolderId for both QUV and HUV, writing EY on each
                            // target type.
                            target.EY = syncFolderIdParser.JB(reader.ReadSubtree());
                            QB(reader, "SyncFolderId");
                            break;
                        case "SyncState":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.TY = reader.Value;
                            }

                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Parser for TDW that reads a list of subscription id strings and an integer timeout.
    /// </summary>
    internal class FUV : RO<TDW>
    {
        MNV baseParser;

        public FUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static FUV SB(string name)
        {
            FUV instance;
            instance = FO.B<FUV>(name);
            if (instance == null)
            {
                instance = new FUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, TDW target)
        {
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // Each SubscriptionId child contributes its text in document order. GY
                        // becomes a new string array each time, empty when no SubscriptionId child
                        // is found.
                        case "SubscriptionIds":
                        {
                            System.Xml.XmlReader subtree;
                            System.Collections.Generic.List<string> items;
                            subtree = reader.ReadSubtree();
                            items = new System.Collections.Generic.List<string>();
                            while (HB(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "SubscriptionId":
                                            subtree.Read();
                                            string subscriptionId = subtree.Value;
                                            items.Add(subscriptionId);
                                            break;
                                    }
                                }

                                GB(subtree);
                            }

                            target.GY = items.ToArray();
                            break;
                        }
                        case "ConnectionTimeout":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Same Convert.ToInt32 rules as MaxChangesReturned: "30" gives 30,
                                // while non-numeric, empty or out-of-range text throws.
                                target.CY = System.Convert.ToInt32(reader.Value);
                            }

                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }

    /// <summary>
    /// Parser for WDW with two raw string children, SubscriptionId into QY and Watermark into HY.
    /// </summary>
    internal class MUV : RO<WDW>
    {
        MNV baseParser;

        public MUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static MUV SB(string name)
        {
            MUV instance;
            instance = FO.B<MUV>(name);
            if (instance == null)
            {
                instance = new MUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, WDW target)
        {
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "SubscriptionId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // QY keeps the text exactly as read, with no trimming or
                                // conversion.
                                target.QY = reader.Value;
                            }

                            break;
                        case "Watermark":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Watermark text is stored as-is; an element with no text between
                                // its tags stores the empty string, and a self-closing one leaves
                                // HY unchanged.
                                target.HY = reader.Value;
                            }

                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }

    /// <summary>
    /// Parser for DDW that reads only SubscriptionId into QY; every other element goes to MNV.
    /// </summary>
    internal class BUV : RO<DDW>
    {
        MNV baseParser;

        public BUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static BUV SB(string name)
        {
            BUV instance;
            instance = FO.B<BUV>(name);
            if (instance == null)
            {
                instance = new BUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, DDW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "SubscriptionId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Same text rule as the other scalar cases: empty string for an
                                // element with open and close tags but no text, unchanged for a
                                // self-closing one.
                                target.QY = reader.Value;
                            }

                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Parser for JDW that accepts any of three subscription request elements, each with its own
    /// nested parser.
    /// </summary>
    internal class SUV : RO<JDW>
    {
        MNV baseParser;
        TPV pushRequestParser;
        EPV pullRequestParser;
        KPV streamingRequestParser;

        public SUV(string name) : base(name) => baseParser = MNV.SB(null);

        public static SUV SB(string name)
        {
            SUV instance;
            instance = FO.B<SUV>(name);
            if (instance == null)
            {
                instance = new SUV(name);
                FO.N(instance);
            }

            return instance;
        }

        public override void JB(System.Xml.XmlReader reader, JDW target)
        {
            bool more;
            if (LB(reader))
                GB(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "PushSubscriptionRequest":
                            pushRequestParser = TPV.SB("PushSubscriptionRequest");
                            // All three cases write the same FY, so FY's type must accept results
                            // from TPV, EPV and KPV. When more than one request element is
                            // present, the last one in the document determines FY.
                            target.FY = pushRequestParser.JB(reader.ReadSubtree());
                            QB(reader, "PushSubscriptionRequest");
                            break;
                        case "PullSubscriptionRequest":
                            pullRequestParser = EPV.SB("PullSubscriptionRequest");
                            // EPV handles the pull form, passing its result to the same FY as the
                            // push case.
                            target.FY = pullRequestParser.JB(reader.ReadSubtree());
                            QB(reader, "PullSubscriptionRequest");
                            break;
                        case "StreamingSubscriptionRequest":
                            streamingRequestParser = KPV.SB("StreamingSubscriptionRequest");
                            // KPV handles the streaming form; after it returns, QB runs with the
                            // matched name, as in the other two cases.
                            target.FY = streamingRequestParser.JB(reader.ReadSubtree());
                            QB(reader, "StreamingSubscriptionRequest");
                            break;
                        default:
                            baseParser.JB(reader, target);
                            break;
                    }
                }

                if (YB)
                    GB(reader);
                more = FB(reader);
            } while (more);
        }
    }
}
