/*
 * Maps XML read through an XmlReader onto typed target objects, with one handler class per target
 * type. Each handler is obtained through its static SB, which returns what FO.B yields for a name
 * and only otherwise builds a new instance and passes it to FO.N. A handler's JB looks at element
 * and attribute nodes and matches each by LocalName alone, so namespaces play no part. A match
 * either copies the node's text into a target field, converts that text first (base64, boolean, or
 * through ZEE.D or AEE.D), hands a subtree to another handler's JB for a nested identifier, or
 * gathers repeated children into an array. Names a class does not match go, with the same reader
 * and target, to an MNV handler fetched with a null name.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Exchange {
    /// <summary>
    /// Fills a BEW from its own children: a RecognitionId element is parsed by an EVV handler into
    /// GV, and AudioData text is base64-decoded into CV. Every other element or attribute goes to
    /// the MNV base handler.
    /// </summary>
    internal class ONV : RO<BEW> {
        /// <summary>
        /// Fallback for every name this class does not match; it receives the same reader and
        /// target, so whatever it reads applies to the same BEW object.
        /// </summary>
        MNV baseHandler;
        /// <summary>
        /// Holds the EVV handler last fetched for RecognitionId; it is set again just before each
        /// use, so no earlier value is relied on.
        /// </summary>
        EVV recognitionIdHandler;

        /// <summary>
        /// Passes the name to the RO base and resolves the base handler here, so MNV.SB(null) runs
        /// once per instance rather than once per node.
        /// </summary>
        public ONV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        /// <summary>
        /// Only when FO.B returns null is a new ONV built and passed to FO.N; a non-null result is
        /// returned as it is, so a later call with the same name gets whatever FO.B now yields.
        /// </summary>
        public static ONV SB (string name) {
            ONV handler = FO.B<ONV> (name);

            if (handler == null) {
                handler = new ONV (name);
                FO.N (handler);
            }

            return handler;
        }
        /// <summary>
        /// The body runs at least once and repeats while FB returns true. Only element and
        /// attribute nodes reach the switch; text, whitespace and end nodes skip it but still reach
        /// the YB check.
        /// </summary>
        public override void JB (XmlReader reader, BEW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "RecognitionId":
                            // ReadSubtree gives EVV.JB a reader scoped to the RecognitionId
                            // element and its content. XmlReader forbids moving the outer reader
                            // while that subtree reader is active, so the call on the outer
                            // reader, QB, comes only after JB has returned.
                            this.recognitionIdHandler = EVV.SB ("RecognitionId");
                            target.GV = this.recognitionIdHandler.JB (reader.ReadSubtree ());
                            QB (reader, "RecognitionId");
                            break;
                        case "AudioData":
                            // A self-closing <AudioData/> has no text child, so CV keeps whatever
                            // value it had instead of being set to an empty array.
                            if (!reader.IsEmptyElement) {
                                // Read steps from the start tag to its first child; when that
                                // child is a text node holding 4 base64 characters,
                                // FromBase64String turns them into 3 bytes.
                                reader.Read ();
                                string value = reader.Value;
                                // FromBase64String throws FormatException for text of the wrong
                                // length or with characters outside the base64 alphabet, and that
                                // exception ends JB before any later node is read.
                                target.CV = Convert.FromBase64String (value);
                            }
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Fills an SEW from four text children, stored as raw strings with no parsing: Culture in QV,
    /// TimeZone in HV, UserObjectGuid in FV and TenantGuid in MV.
    /// </summary>
    internal class KXV : RO<SEW> {
        MNV baseHandler;
        public KXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        /// <summary>
        /// Same lookup-then-create path as ONV.SB, typed to KXV.
        /// </summary>
        public static KXV SB (string name) {
            KXV handler = FO.B<KXV> (name);

            if (handler == null) {
                handler = new KXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, SEW target) {
            if (LB (reader)) {
                GB (reader);
            }

            // The while(true) loop with a break on !FB is the same control flow as the do/while in
            // the other handlers: one pass always runs, then FB decides whether to go on.
            while (true) {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Culture":
                            // Only a self-closing <Culture/> skips the read. <Culture></Culture>
                            // is not empty to XmlReader, so Read lands on the end tag and QV
                            // becomes the empty string. With text such as en-US, QV becomes
                            // "en-US".
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.QV = reader.Value;
                            }
                            break;
                        case "TimeZone":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.HV = reader.Value;
                            }
                            break;
                        case "UserObjectGuid":
                            // UserObjectGuid and TenantGuid are not checked or converted to Guid
                            // here; malformed text is stored unchanged in FV or MV.
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.FV = reader.Value;
                            }
                            break;
                        case "TenantGuid":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.MV = reader.Value;
                            }
                            break;
                        default:
                            // Unmatched names, attributes included, go to the base handler with
                            // this SEW, so a change to the case list changes which fields the base
                            // handler sees.
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }

                if (!FB (reader)) {
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Fills a REW: Email text goes to BV unchanged, and SizeRequested text is passed to ZEE.D,
    /// whose result is stored in SV. Other names go to the base handler.
    /// </summary>
    internal class VXV : RO<REW> {
        MNV baseHandler;
        public VXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static VXV SB (string name) {
            VXV handler = FO.B<VXV> (name);

            if (handler == null) {
                handler = new VXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, REW target) {
            if (LB (reader)) {
                GB (reader);
            }

            while (true) {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Email":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.BV = reader.Value;
                            }
                            break;
                        case "SizeRequested":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                // Only a self-closing <SizeRequested/> skips this call;
                                // <SizeRequested></SizeRequested> leaves the reader on the end
                                // tag, so ZEE.D receives an empty Value.
                                target.SV = ZEE.D (reader.Value);
                            }
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }

                if (!FB (reader)) {
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Handles a PEW that has no fields of its own here: every element or attribute node goes
    /// straight to the MNV base handler with the same target.
    /// </summary>
    internal class EXV : RO<PEW> {
        MNV baseHandler;
        public EXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static EXV SB (string name) {
            EXV handler = FO.B<EXV> (name);

            if (handler == null) {
                handler = new EXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, PEW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    // Because no name is matched first, this handler's result depends entirely on
                    // what the base handler does with each node.
                    this.baseHandler.JB (reader, target);
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Fills an NEW: the ImListMigrationCompleted text is parsed into the boolean RV, and
    /// everything else goes to the base handler.
    /// </summary>
    internal class TXV : RO<NEW> {
        MNV baseHandler;
        public TXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static TXV SB (string name) {
            TXV handler = FO.B<TXV> (name);

            if (handler == null) {
                handler = new TXV (name);
                FO.N (handler);
            }

            return handler;
        }

        public override void JB (XmlReader reader, NEW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ImListMigrationCompleted":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                // Convert.ToBoolean(string) accepts "true" or "false", ignoring
                                // case and surrounding white space. Any other text, such as the
                                // empty Value from
                                // <ImListMigrationCompleted></ImListMigrationCompleted>, throws
                                // FormatException out of JB.
                                target.RV = Convert.ToBoolean (reader.Value);
                            }
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Fills an XEW: GroupId is a nested identifier parsed by a TKV handler into PV, and
    /// NewDisplayName text is copied into NV. Other names go to the base handler.
    /// </summary>
    internal class WXV : RO<XEW> {
        MNV baseHandler;
        /// <summary>
        /// The same TKV type is fetched for ItemId, ContactId and GroupId in other handlers in this
        /// file; this field is set from TKV.SB just before each use.
        /// </summary>
        TKV itemIdHandler;
        public WXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static WXV SB (string name) {
            WXV handler = FO.B<WXV> (name);

            if (handler == null) {
                handler = new WXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, XEW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "GroupId":
                            // TKV.SB runs each time a GroupId appears rather than once in the
                            // constructor. The handler it returns is kept in the field, and its JB
                            // result becomes PV.
                            this.itemIdHandler = TKV.SB ("GroupId");
                            target.PV = this.itemIdHandler.JB (reader.ReadSubtree ());
                            QB (reader, "GroupId");
                            break;
                        case "NewDisplayName":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.NV = reader.Value;
                            }
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Fills an IEW with one GroupId, parsed by TKV into PV; all other names go to the base
    /// handler. If several GroupId elements appear, each one overwrites PV, so the last wins.
    /// </summary>
    internal class DXV : RO<IEW> {
        MNV baseHandler;
        TKV itemIdHandler;
        public DXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        /// <summary>
        /// Lookup-then-create as in the other SB methods, typed to DXV.
        /// </summary>
        public static DXV SB (string name) {
            DXV handler = FO.B<DXV> (name);

            if (handler == null) {
                handler = new DXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, IEW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "GroupId":
                            this.itemIdHandler = TKV.SB ("GroupId");
                            target.PV = this.itemIdHandler.JB (reader.ReadSubtree ());
                            QB (reader, "GroupId");
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Same handling as DXV, applied to a UEW and using the while(true)/break loop; a repeated
    /// GroupId again replaces the earlier PV.
    /// </summary>
    internal class JXV : RO<UEW> {
        MNV baseHandler;
        TKV itemIdHandler;
        public JXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static JXV SB (string name) {
            JXV handler = FO.B<JXV> (name);

            if (handler == null) {
                handler = new JXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, UEW target) {
            if (LB (reader)) {
                GB (reader);
            }

            while (true) {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "GroupId":
                            this.itemIdHandler = TKV.SB ("GroupId");
                            target.PV = this.itemIdHandler.JB (reader.ReadSubtree ());
                            QB (reader, "GroupId");
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }

                if (!FB (reader)) {
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Fills a ZEW: a ContactId element is parsed by a TKV handler fetched under the name ContactId
    /// and stored in XV; other names go to the base handler.
    /// </summary>
    internal class YXV : RO<ZEW> {
        MNV baseHandler;
        TKV itemIdHandler;
        public YXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static YXV SB (string name) {
            YXV handler = FO.B<YXV> (name);

            if (handler == null) {
                handler = new YXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, ZEW target) {
            if (LB (reader)) {
                GB (reader);
            }

            while (true) {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ContactId":
                            // The name passed to TKV.SB matches the element being read, so the
                            // lookup is for ContactId, not for ItemId or GroupId.
                            this.itemIdHandler = TKV.SB ("ContactId");
                            target.XV = this.itemIdHandler.JB (reader.ReadSubtree ());
                            QB (reader, "ContactId");
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }

                if (!FB (reader)) {
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Fills an AEW with three arrays. ContactIds and GroupIds each become an MLT array built from
    /// four kinds of identifier child, and ExtendedProperties becomes a TCT array of
    /// ExtendedProperty children. Any other name goes to the base handler.
    /// </summary>
    internal class LXV : RO<AEW> {
        MNV baseHandler;
        /// <summary>
        /// The four identifier handler fields are shared by the ContactIds and GroupIds branches.
        /// Each field is set from its SB call right before it parses a child, so neither branch
        /// depends on what the other left behind.
        /// </summary>
        WKV recurringMasterHandler;
        GKV recurringRangesHandler;
        TKV itemIdHandler;
        DKV occurrenceHandler;
        /// <summary>
        /// Set from RVV.SB each time an ExtendedProperty child is read.
        /// </summary>
        RVV extendedPropertyHandler;
        public LXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static LXV SB (string name) {
            LXV handler = FO.B<LXV> (name);

            if (handler == null) {
                handler = new LXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, AEW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ContactIds":
                            // Iteration is scoped to the ContactIds subtree: HB decides each pass
                            // whether to continue, and GB runs at the end of each pass, both on
                            // the subtree reader rather than on the outer one.
                            XmlReader contactIdsReader = reader.ReadSubtree ();
                            // Entries are added in document order; when no child matches, UV still
                            // receives an empty array, not null.
                            List<MLT> contactIds = new List<MLT> ();

                            while (this.HB (contactIdsReader)) {
                                if (reader.NodeType == XmlNodeType.Element) {
                                    // There is no default case, so children with any other local
                                    // name are neither added nor passed to the base handler.
                                    switch (contactIdsReader.LocalName) {
                                        case "RecurringMasterItemId":
                                            this.recurringMasterHandler = WKV.SB ("RecurringMasterItemId");
                                            // Each identifier kind has its own handler, and every
                                            // result is cast to MLT; a JB result of another type
                                            // would throw InvalidCastException at this cast.
                                            contactIds.Add ((MLT)this.recurringMasterHandler.JB (contactIdsReader.ReadSubtree ()));
                                            QB (reader, "RecurringMasterItemId");
                                            break;
                                        case "RecurringMasterItemIdRanges":
                                            this.recurringRangesHandler = GKV.SB ("RecurringMasterItemIdRanges");
                                            contactIds.Add ((MLT)this.recurringRangesHandler.JB (contactIdsReader.ReadSubtree ()));
                                            QB (reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "ItemId":
                                            this.itemIdHandler = TKV.SB ("ItemId");
                                            contactIds.Add ((MLT)this.itemIdHandler.JB (contactIdsReader.ReadSubtree ()));
                                            QB (reader, "ItemId");
                                            break;
                                        case "OccurrenceItemId":
                                            this.occurrenceHandler = DKV.SB ("OccurrenceItemId");
                                            contactIds.Add ((MLT)this.occurrenceHandler.JB (contactIdsReader.ReadSubtree ()));
                                            QB (reader, "OccurrenceItemId");
                                            break;
                                    }
                                }
                                GB (contactIdsReader);
                            }
                            // For ContactIds holding one ItemId and then one OccurrenceItemId, the
                            // list gets those two entries in that order, and UV has length 2.
                            target.UV = contactIds.ToArray ();
                            break;
                        case "GroupIds":
                            // Handled like ContactIds; the cases are listed in a different order,
                            // which does not change the result because the switch matches by exact
                            // name. The array goes to ZV.
                            XmlReader groupIdsReader = reader.ReadSubtree ();
                            List<MLT> groupIds = new List<MLT> ();

                            while (this.HB (groupIdsReader)) {
                                if (reader.NodeType == XmlNodeType.Element) {
                                    switch (groupIdsReader.LocalName) {
                                        case "RecurringMasterItemIdRanges":
                                            this.recurringRangesHandler = GKV.SB ("RecurringMasterItemIdRanges");
                                            groupIds.Add ((MLT)this.recurringRangesHandler.JB (groupIdsReader.ReadSubtree ()));
                                            QB (reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "OccurrenceItemId":
                                            this.occurrenceHandler = DKV.SB ("OccurrenceItemId");
                                            groupIds.Add ((MLT)this.occurrenceHandler.JB (groupIdsReader.ReadSubtree ()));
                                            QB (reader, "OccurrenceItemId");
                                            break;
                                        case "RecurringMasterItemId":
                                            this.recurringMasterHandler = WKV.SB ("RecurringMasterItemId");
                                            groupIds.Add ((MLT)this.recurringMasterHandler.JB (groupIdsReader.ReadSubtree ()));
                                            QB (reader, "RecurringMasterItemId");
                                            break;
                                        case "ItemId":
                                            this.itemIdHandler = TKV.SB ("ItemId");
                                            groupIds.Add ((MLT)this.itemIdHandler.JB (groupIdsReader.ReadSubtree ()));
                                            QB (reader, "ItemId");
                                            break;
                                    }
                                }
                                GB (groupIdsReader);
                            }
                            target.ZV = groupIds.ToArray ();
                            break;
                        case "ExtendedProperties":
                            // Only ExtendedProperty children are collected. RVV.JB's result is
                            // added without a cast, so the compiler already requires it to convert
                            // to TCT.
                            XmlReader propertiesReader = reader.ReadSubtree ();
                            List<TCT> properties = new List<TCT> ();

                            while (this.HB (propertiesReader)) {
                                if (reader.NodeType == XmlNodeType.Element) {
                                    switch (propertiesReader.LocalName) {
                                        case "ExtendedProperty":
                                            this.extendedPropertyHandler = RVV.SB ("ExtendedProperty");
                                            properties.Add (this.extendedPropertyHandler.JB (propertiesReader.ReadSubtree ()));
                                            QB (reader, "ExtendedProperty");
                                            break;
                                    }
                                }
                                GB (propertiesReader);
                            }
                            // AV gets a new array each time ExtendedProperties appears, so a
                            // second ExtendedProperties element discards the entries of the first.
                            target.AV = properties.ToArray ();
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Fills an OEW with only an ExtendedProperties array, gathered the same way as in LXV, and
    /// sends everything else to the base handler.
    /// </summary>
    internal class GXV : RO<OEW> {
        MNV baseHandler;
        RVV extendedPropertyHandler;
        public GXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static GXV SB (string name) {
            GXV handler = FO.B<GXV> (name);

            if (handler == null) {
                handler = new GXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, OEW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ExtendedProperties":
                            XmlReader propertiesReader = reader.ReadSubtree ();
                            List<TCT> properties = new List<TCT> ();

                            while (this.HB (propertiesReader)) {
                                if (reader.NodeType == XmlNodeType.Element) {
                                    switch (propertiesReader.LocalName) {
                                        case "ExtendedProperty":
                                            this.extendedPropertyHandler = RVV.SB ("ExtendedProperty");
                                            properties.Add (this.extendedPropertyHandler.JB (propertiesReader.ReadSubtree ()));
                                            QB (reader, "ExtendedProperty");
                                            break;
                                    }
                                }
                                GB (propertiesReader);
                            }
                            // Stored even when empty, so an ExtendedProperties element with no
                            // ExtendedProperty children leaves AV as a zero-length array.
                            target.AV = properties.ToArray ();
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Fills a KTW: SmtpAddress text goes to OV and DisplayName text goes to KE, both copied as raw
    /// strings.
    /// </summary>
    internal class CXV : RO<KTW> {
        MNV baseHandler;
        public CXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static CXV SB (string name) {
            CXV handler = FO.B<CXV> (name);

            if (handler == null) {
                handler = new CXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, KTW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "SmtpAddress":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.OV = reader.Value;
                            }
                            break;
                        case "DisplayName":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.KE = reader.Value;
                            }
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Fills a VTW with DisplayName in KE. There is no SmtpAddress case here, so an SmtpAddress
    /// element goes to the MNV base handler instead.
    /// </summary>
    internal class QXV : RO<VTW> {
        MNV baseHandler;

        public QXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static QXV SB (string name) {
            QXV handler = FO.B<QXV> (name);

            if (handler == null) {
                handler = new QXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, VTW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "DisplayName":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.KE = reader.Value;
                            }
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Fills an ETW with a ContactId in XV and a GroupId in PV, each parsed by a TKV handler
    /// fetched under its own element name.
    /// </summary>
    internal class HXV : RO<ETW> {
        MNV baseHandler;
        /// <summary>
        /// One field serves both cases: after a ContactId it holds that handler until a GroupId
        /// replaces it. Each case sets the field again before calling JB.
        /// </summary>
        TKV itemIdHandler;
        public HXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static HXV SB (string name) {
            HXV handler = FO.B<HXV> (name);

            if (handler == null) {
                handler = new HXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, ETW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ContactId":
                            this.itemIdHandler = TKV.SB ("ContactId");
                            target.XV = this.itemIdHandler.JB (reader.ReadSubtree ());
                            QB (reader, "ContactId");
                            break;
                        case "GroupId":
                            this.itemIdHandler = TKV.SB ("GroupId");
                            target.PV = this.itemIdHandler.JB (reader.ReadSubtree ());
                            QB (reader, "GroupId");
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Same handling as HXV, applied to a TTW target: ContactId goes to XV and GroupId goes to PV.
    /// </summary>
    internal class FXV : RO<TTW> {
        MNV baseHandler;
        TKV itemIdHandler;
        public FXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static FXV SB (string name) {
            FXV handler = FO.B<FXV> (name);

            if (handler == null) {
                handler = new FXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, TTW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ContactId":
                            this.itemIdHandler = TKV.SB ("ContactId");
                            target.XV = this.itemIdHandler.JB (reader.ReadSubtree ());
                            QB (reader, "ContactId");
                            break;
                        case "GroupId":
                            this.itemIdHandler = TKV.SB ("GroupId");
                            target.PV = this.itemIdHandler.JB (reader.ReadSubtree ());
                            QB (reader, "GroupId");
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Fills a WTW with three text fields (TelUriAddress in VE, ImContactSipUriAddress in EE,
    /// ImTelephoneNumber in TE) and a GroupId parsed by TKV into PV.
    /// </summary>
    internal class MXV : RO<WTW> {
        MNV baseHandler;
        TKV itemIdHandler;
        public MXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }

        public static MXV SB (string name) {
            MXV handler = FO.B<MXV> (name);

            if (handler == null) {
                handler = new MXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, WTW target) {
            if (LB (reader)) {
                GB (reader);
            }

            while (true) {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        // Address and number text is stored as written; no URI or telephone format
                        // is checked here.
                        case "TelUriAddress":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.VE = reader.Value;
                            }
                            break;
                        case "ImContactSipUriAddress":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.EE = reader.Value;
                            }
                            break;
                        case "ImTelephoneNumber":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.TE = reader.Value;
                            }
                            break;
                        case "GroupId":
                            this.itemIdHandler = TKV.SB ("GroupId");
                            target.PV = this.itemIdHandler.JB (reader.ReadSubtree ());
                            QB (reader, "GroupId");
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }

                if (!FB (reader)) {
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Fills a DTW: ImAddress text goes to WE, DisplayName text to KE, and GroupId through TKV to
    /// PV.
    /// </summary>
    internal class BXV : RO<DTW> {
        MNV baseHandler;
        TKV itemIdHandler;
        public BXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static BXV SB (string name) {
            BXV handler = FO.B<BXV> (name);

            if (handler == null) {
                handler = new BXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, DTW target) {
            if (LB (reader)) {
                GB (reader);
            }

            while (true) {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ImAddress":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.WE = reader.Value;
                            }
                            break;
                        case "DisplayName":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.KE = reader.Value;
                            }
                            break;
                        case "GroupId":
                            this.itemIdHandler = TKV.SB ("GroupId");
                            target.PV = this.itemIdHandler.JB (reader.ReadSubtree ());
                            QB (reader, "GroupId");
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }

                if (!FB (reader)) {
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Fills a JTW: ID text goes to DE, and DisableReason text is passed through AEE.D, whose
    /// result is stored in JE.
    /// </summary>
    internal class SXV : RO<JTW> {
        MNV baseHandler;
        public SXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static SXV SB (string name) {
            SXV handler = FO.B<SXV> (name);

            if (handler == null) {
                handler = new SXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, JTW target) {
            if (LB (reader)) {
                GB (reader);
            }

            while (true) {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        // The string switch is ordinal and case-sensitive, so an element named Id
                        // or id misses this case and goes to the base handler.
                        case "ID":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.DE = reader.Value;
                            }
                            break;
                        case "DisableReason":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                // As with SizeRequested, <DisableReason></DisableReason> hands
                                // AEE.D an empty string, while a self-closing <DisableReason/>
                                // skips the call.
                                target.JE = AEE.D (reader.Value);
                            }
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }

                if (!FB (reader)) {
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Fills a YTW with only the ID text in DE; every other name goes to the base handler.
    /// </summary>
    internal class RXV : RO<YTW> {
        MNV baseHandler;
        public RXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static RXV SB (string name) {
            RXV handler = FO.B<RXV> (name);

            if (handler == null) {
                handler = new RXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, YTW target) {
            if (LB (reader)) {
                GB (reader);
            }

            while (true) {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ID":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                target.DE = reader.Value;
                            }
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }

                if (!FB (reader)) {
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Fills an LTW by decoding the base64 text of Manifest into the byte array YE.
    /// </summary>
    internal class PXV : RO<LTW> {
        MNV baseHandler;

        public PXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static PXV SB (string name) {
            PXV handler = FO.B<PXV> (name);

            if (handler == null) {
                handler = new PXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, LTW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Manifest":
                            if (!reader.IsEmptyElement) {
                                reader.Read ();
                                // FromBase64String skips white space and needs a length that is a
                                // multiple of four. For example, 8 characters decode to at most 6
                                // bytes, fewer when they end in padding, and malformed text throws
                                // FormatException out of JB.
                                target.YE = Convert.FromBase64String (reader.Value);
                            }
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
    /// <summary>
    /// Fills a GTW: ItemIds becomes an MLT array in LE, built from the same four identifier kinds
    /// as in LXV, and IsJunk and MoveItem are read as booleans into GE and CE.
    /// </summary>
    internal class NXV : RO<GTW> {
        MNV baseHandler;
        GKV recurringRangesHandler;
        WKV recurringMasterHandler;
        TKV itemIdHandler;
        DKV occurrenceHandler;
        public NXV (string name) : base (name) {
            this.baseHandler = MNV.SB (null);
        }
        public static NXV SB (string name) {
            NXV handler = FO.B<NXV> (name);

            if (handler == null) {
                handler = new NXV (name);
                FO.N (handler);
            }

            return handler;
        }
        public override void JB (XmlReader reader, GTW target) {
            if (LB (reader)) {
                GB (reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ItemIds":
                            // The ItemIds subtree is walked with HB and GB on the subtree reader;
                            // children with unmatched names are left out of the list, and LE
                            // receives an empty array when none match.
                            XmlReader itemIdsReader = reader.ReadSubtree ();
                            List<MLT> itemIds = new List<MLT> ();

                            while (this.HB (itemIdsReader)) {
                                if (reader.NodeType == XmlNodeType.Element) {
                                    switch (itemIdsReader.LocalName) {
                                        case "RecurringMasterItemIdRanges":
                                            this.recurringRangesHandler = GKV.SB ("RecurringMasterItemIdRanges");
                                            itemIds.Add ((MLT)this.recurringRangesHandler.JB (itemIdsReader.ReadSubtree ()));
                                            QB (reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "RecurringMasterItemId":
                                            this.recurringMasterHandler = WKV.SB ("RecurringMasterItemId");
                                            itemIds.Add ((MLT)this.recurringMasterHandler.JB (itemIdsReader.ReadSubtree ()));
                                            QB (reader, "RecurringMasterItemId");
                                            break;
                                        case "ItemId":
                                            this.itemIdHandler = TKV.SB ("ItemId");
                                            itemIds.Add ((MLT)this.itemIdHandler.JB (itemIdsReader.ReadSubtree ()));
                                            QB (reader, "ItemId");
                                            break;
                                        case "OccurrenceItemId":
                                            this.occurrenceHandler = DKV.SB ("OccurrenceItemId");
                                            itemIds.Add ((MLT)this.occurrenceHandler.JB (itemIdsReader.ReadSubtree ()));
                                            QB (reader, "OccurrenceItemId");
                                            break;
                                    }
                                }
                                GB (itemIdsReader);
                            }
                            target.LE = itemIds.ToArray ();
                            break;
                        case "IsJunk":
                            // ReadContentAsBoolean converts with XmlConvert rules, so true, false,
                            // 1 and 0 are accepted and other text throws. Unlike the text cases,
                            // there is no IsEmptyElement check before this call.
                            target.GE = reader.ReadContentAsBoolean ();
                            break;
                        case "MoveItem":
                            // Same conversion as IsJunk, with the result stored in CE.
                            target.CE = reader.ReadContentAsBoolean ();
                            break;
                        default:
                            this.baseHandler.JB (reader, target);
                            break;
                    }
                }

                // Runs on every pass, matched or not, before FB decides whether the loop goes on;
                // the text, subtree and array cases all reach this point the same way.
                if (YB) {
                    GB (reader);
                }
            } while (FB (reader));
        }
    }
}
