/*
 * Turns XML into result objects. Each of the seventeen classes extends zfvls for one result type
 * and fills that object's fields from a forward-only XmlReader in its sblzi override. Instances
 * come from a static factory that asks ldtsy.mchvn for an instance under a key, and builds and
 * registers a new one through ldtsy.pqxye only when that lookup returns null. Every sblzi uses the
 * same loop built on base-class helpers: a dspjo call guarded by qlyhz before the loop, dispatch
 * on the local name of each element or attribute node, a dspjo call guarded by rvymr, and kqgdt
 * deciding whether to go round again. A known name sets a field from text, hands a ReadSubtree
 * reader to another deserializer's vynbh, or gathers repeated children into an array; every other
 * name goes to the znoru default handler together with the result object.
 */
namespace gnyis
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    #region class nbiqu
    /// <summary>
    /// Reads a vbtnv from XML. ContactId fills cynjj and GroupId fills fecfy; both are parsed by
    /// pdglg deserializers rather than taken as plain text.
    /// </summary>
    internal class nbiqu : zfvls<vbtnv>
    {
        /// <summary>
        /// Receives, together with the result object, every node name this class does not match
        /// itself. Each instance builds its own handler from znoru.zyxdh with a null argument.
        /// </summary>
        private znoru defaultHandler = znoru.zyxdh(null);
        /// <summary>
        /// Holds the pdglg deserializer looked up for the most recent ContactId or GroupId match.
        /// It is reassigned right before each use, so its value carries no meaning from one match
        /// to the next.
        /// </summary>
        private pdglg idDeserializer;

        /// <summary>
        /// Returns the instance that ldtsy.mchvn finds for key. A new nbiqu is built and passed to
        /// ldtsy.pqxye only when that lookup yields null, so a fresh object is created only on a
        /// miss and not on every call.
        /// </summary>
        public static nbiqu famuu(string key)
        {
            var obj = ldtsy.mchvn<nbiqu>(key);
            if (obj == null) {
                obj = new nbiqu(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        /// <summary>
        /// The key goes to the zfvls base constructor unchanged; the factory above passes the same
        /// key it looked up.
        /// </summary>
        public nbiqu(String key) : base(key)
        {
        }

        /// <summary>
        /// Fills result in place and returns nothing, so fields whose elements never appear keep
        /// the value result already had. The do-while handles the current node before kqgdt is
        /// first consulted, so the node the reader starts on, or the one dspjo moves it to when
        /// qlyhz is true, is always examined.
        /// </summary>
        public override void sblzi(XmlReader reader, vbtnv result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                // Only element and attribute nodes are dispatched; text, whitespace and end tags
                // go straight to the rvymr check without touching result.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ContactId":
			                // The element name doubles as the key for pdglg.gkopz, so ContactId
			                // and GroupId may resolve to different deserializer instances.
			                idDeserializer = pdglg.gkopz("ContactId");
			                // ReadSubtree gives vynbh a reader limited to this element and its
			                // descendants. When that reader is closed, the outer reader is left on
			                // the element's end tag.
			                result.cynjj = idDeserializer.vynbh(reader.ReadSubtree());
			                fpeku(reader, "ContactId");
			                break;
                        case "GroupId":
			                idDeserializer = pdglg.gkopz("GroupId");
			                result.fecfy = idDeserializer.vynbh(reader.ReadSubtree());
			                fpeku(reader, "GroupId");
			                break;
                        default:
                        // Unmatched names, including attributes that reach this loop, are handed
                        // to the default handler with result; this class does nothing else with
                        // them.
                        defaultHandler.caxkj(reader, result);
                        break;
                    }
                }

                // rvymr is read after every node, whether or not it was matched; when it is true,
                // dspjo is applied before kqgdt decides whether the loop runs again.
                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class jaizd
    /// <summary>
    /// Same shape as nbiqu but for iofek: ContactId goes to crzkz and GroupId goes to jenok, both
    /// through pdglg.
    /// </summary>
    internal class jaizd : zfvls<iofek>
    {
        private znoru defaultHandler = znoru.zyxdh(null);
        private pdglg idDeserializer;

        /// <summary>
        /// Keyed factory that works like nbiqu.famuu: a lookup through ldtsy.mchvn, with
        /// construction and ldtsy.pqxye registration only when the lookup returns null.
        /// </summary>
        public static jaizd caymf(string key)
        {
            var obj = ldtsy.mchvn<jaizd>(key);
            if (obj == null) {
                obj = new jaizd(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public jaizd(String key) : base(key)
        {
        }

        /// <summary>
        /// Same loop as nbiqu.sblzi; only the target fields differ.
        /// </summary>
        public override void sblzi(XmlReader reader, iofek result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ContactId":
			                idDeserializer = pdglg.gkopz("ContactId");
			                // ContactId and GroupId use the same pdglg parsing; the subtree reader
			                // keeps vynbh inside the matched element.
			                result.crzkz = idDeserializer.vynbh(reader.ReadSubtree());
			                fpeku(reader, "ContactId");
			                break;
                        case "GroupId":
			                idDeserializer = pdglg.gkopz("GroupId");
			                result.jenok = idDeserializer.vynbh(reader.ReadSubtree());
			                fpeku(reader, "GroupId");
			                break;
                        default:
                        // Any name other than ContactId or GroupId reaches the default handler
                        // with result.
                        defaultHandler.caxkj(reader, result);
                        break;
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class mrpfl
    /// <summary>
    /// Reads a jdedb: three address and telephone elements stored as raw text, plus a GroupId
    /// parsed through pdglg.
    /// </summary>
    internal class mrpfl : zfvls<jdedb>
    {
        private znoru defaultHandler = znoru.zyxdh(null);
        private pdglg idDeserializer;

        public static mrpfl zfjsj(string key)
        {
            var obj = ldtsy.mchvn<mrpfl>(key);
            if (obj == null) {
                obj = new mrpfl(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public mrpfl(String key) : base(key)
        {
        }

        /// <summary>
        /// Text cases read one child node each; the GroupId case reads a whole subtree. Both kinds
        /// of case share the loop and the rvymr check described for nbiqu.
        /// </summary>
        public override void sblzi(XmlReader reader, jdedb result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "TelUriAddress":
                        // IsEmptyElement is true only for a self-closing tag such as
                        // <TelUriAddress/>. Such a tag has no child to step into, so qtalv is left
                        // unchanged rather than set.
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            // Read moves from the start tag to its first child, so Value is the
                            // element's text when it holds plain text. If something else comes
                            // first, the value of that first node is taken instead.
                            reader.Read();
                            value = reader.Value;
                            result.qtalv = value;
                        }
                        break;
                        case "ImContactSipUriAddress":
                        // Same self-closing guard as TelUriAddress; the text goes to srdhs.
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            result.srdhs = value;
                        }
                        break;
                        case "ImTelephoneNumber":
                        // Same guard again; ImTelephoneNumber text is kept as a string in duhlj,
                        // with no numeric conversion.
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            result.duhlj = value;
                        }
                        break;
                        case "GroupId":
			                idDeserializer = pdglg.gkopz("GroupId");
			                // Parsed by the same pdglg path as in nbiqu; the result lands in
			                // dpgzo.
			                result.dpgzo = idDeserializer.vynbh(reader.ReadSubtree());
			                fpeku(reader, "GroupId");
			                break;
                        default:
                        defaultHandler.caxkj(reader, result);
                        break;
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class yvdkl
    /// <summary>
    /// Reads a tpuup: ImAddress into bipqd and DisplayName into kwrpt as raw text, and GroupId into
    /// pitdd through pdglg.
    /// </summary>
    internal class yvdkl : zfvls<tpuup>
    {
        private znoru defaultHandler = znoru.zyxdh(null);
        private pdglg idDeserializer;

        public static yvdkl pisfq(string key)
        {
            var obj = ldtsy.mchvn<yvdkl>(key);
            if (obj == null) {
                obj = new yvdkl(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public yvdkl(String key) : base(key)
        {
        }

        /// <summary>
        /// Same loop as the classes above; two text cases and one subtree case.
        /// </summary>
        public override void sblzi(XmlReader reader, tpuup result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ImAddress":
                        // A self-closing ImAddress leaves bipqd untouched, because there is no
                        // text node for Read to reach.
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            result.bipqd = value;
                        }
                        break;
                        case "DisplayName":
                        // DisplayName follows the same rule and fills kwrpt.
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            result.kwrpt = value;
                        }
                        break;
                        case "GroupId":
			                idDeserializer = pdglg.gkopz("GroupId");
			                // GroupId goes through pdglg and its result is stored in pitdd.
			                result.pitdd = idDeserializer.vynbh(reader.ReadSubtree());
			                fpeku(reader, "GroupId");
			                break;
                        default:
                        defaultHandler.caxkj(reader, result);
                        break;
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class gxgqb
    /// <summary>
    /// Reads a qvpwd with a text ID and a DisableReason converted by pbdqs.aetie. It has no
    /// sub-deserializer field because neither value is parsed as a subtree.
    /// </summary>
    internal class gxgqb : zfvls<qvpwd>
    {
        private znoru defaultHandler = znoru.zyxdh(null);

        public static gxgqb fbeql(string key)
        {
            var obj = ldtsy.mchvn<gxgqb>(key);
            if (obj == null) {
                obj = new gxgqb(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public gxgqb(String key) : base(key)
        {
        }

        /// <summary>
        /// Two text cases; one stores the raw string and the other converts it first.
        /// </summary>
        public override void sblzi(XmlReader reader, qvpwd result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ID":
                        // A self-closing ID leaves lxcgo as it was.
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            result.lxcgo = value;
                        }
                        break;
                        case "DisableReason":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // The raw text is converted by pbdqs.aetie before it is stored in
                            // gfzac; what happens to text that conversion does not accept is
                            // decided there, not in this method.
                            result.gfzac = pbdqs.aetie(value);
                        }
                        break;
                        default:
                        defaultHandler.caxkj(reader, result);
                        break;
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class xlsxm
    /// <summary>
    /// Reads an lyrbp whose only named field is ocipj, filled from ID. With a single case, an
    /// if/else replaces the switch, but dispatch otherwise works as in the other classes.
    /// </summary>
    internal class xlsxm : zfvls<lyrbp>
    {
        private znoru defaultHandler = znoru.zyxdh(null);

        public static xlsxm wlkuf(string key)
        {
            var obj = ldtsy.mchvn<xlsxm>(key);
            if (obj == null) {
                obj = new xlsxm(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public xlsxm(String key) : base(key)
        {
        }

        public override void sblzi(XmlReader reader, lyrbp result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
			        // The comparison is ordinal and case-sensitive, so an element named id, for
			        // example, goes to the default handler instead.
			        if (reader.LocalName == "ID")
                    {
                        // A self-closing ID sets nothing.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            String value = reader.Value;
                            result.ocipj = value;
                        }
                    } else {
                        defaultHandler.caxkj(reader, result);
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class zlawk
    /// <summary>
    /// Reads a zjaoy whose Manifest element holds Base64 text that is decoded into the byte array
    /// pxxjl.
    /// </summary>
    internal class zlawk : zfvls<zjaoy>
    {
        private znoru defaultHandler = znoru.zyxdh(null);

        public static zlawk ngmxs(string key)
        {
            var obj = ldtsy.mchvn<zlawk>(key);
            if (obj == null) {
                obj = new zlawk(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public zlawk(String key) : base(key)
        {
        }

        public override void sblzi(XmlReader reader, zjaoy result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
			        // Any name other than Manifest is passed to the default handler with result.
			        if (reader.LocalName == "Manifest")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            String value = reader.Value;
                            // Convert.FromBase64String throws FormatException for text that is not
                            // valid Base64, and the exception propagates out of sblzi. Every four
                            // Base64 characters give up to three bytes; for example, a
                            // 12-character body with no padding decodes to 9 bytes.
                            result.pxxjl = System.Convert.FromBase64String(value);
                        }
                    } else {
                        defaultHandler.caxkj(reader, result);
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class fetle
    /// <summary>
    /// Reads a qtiuq: a mixed list of item identifiers under ItemIds, plus the IsJunk and MoveItem
    /// booleans. Four sub-deserializers cover the four kinds of identifier that may appear in that
    /// list.
    /// </summary>
    internal class fetle : zfvls<qtiuq>
    {
        private znoru defaultHandler = znoru.zyxdh(null);
        /// <summary>
        /// Each of these four fields is set just before it parses one child of ItemIds, and none of
        /// them is read anywhere else in the class.
        /// </summary>
        private rwonr masterRangesDeserializer;
        private ejutp masterItemIdDeserializer;
        private pdglg itemIdDeserializer;
        private uxouf occurrenceIdDeserializer;

        public static fetle hqgli(string key)
        {
            var obj = ldtsy.mchvn<fetle>(key);
            if (obj == null) {
                obj = new fetle(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public fetle(String key) : base(key)
        {
        }

        /// <summary>
        /// Besides the shared loop, the ItemIds case runs a nested loop over a subtree reader to
        /// build one array from several child kinds.
        /// </summary>
        public override void sblzi(XmlReader reader, qtiuq result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ItemIds":
			                // The subtree reader confines the inner walk to ItemIds and its
			                // descendants.
			                var subtree = reader.ReadSubtree();
			                // Children are appended in the order they appear in the XML; for
			                // example, ItemId, OccurrenceItemId, ItemId gives three entries in
			                // that order.
			                var itemIds = new List<hgcwl>();
			                // ugqqb drives the walk over the subtree, and the inner loop ends when
			                // it returns false.
			                while (ugqqb(subtree))
			                {
			                    var elementName = subtree.LocalName;
			                    if (reader.NodeType == XmlNodeType.Element)
			                    {
			                        // A child name not listed here adds nothing to the list; it
			                        // only goes through the dspjo call at the bottom of the inner
			                        // loop.
			                        switch (elementName)
			                        {
			                            case "RecurringMasterItemIdRanges":
			                                masterRangesDeserializer = rwonr.xvmrr("RecurringMasterItemIdRanges");
			                                // The cast to hgcwl lets the different id kinds share
			                                // one array type. If vynbh returned an object not
			                                // assignable to hgcwl, an InvalidCastException would
			                                // propagate out of sblzi.
			                                itemIds.Add((hgcwl)masterRangesDeserializer.vynbh(subtree.ReadSubtree()));
				                            fpeku(reader, "RecurringMasterItemIdRanges");
			                                break;
			                            case "RecurringMasterItemId":
			                                masterItemIdDeserializer = ejutp.nrtcq("RecurringMasterItemId");
			                                // RecurringMasterItemId is parsed by an ejutp
			                                // deserializer looked up by its element name.
			                                itemIds.Add((hgcwl)masterItemIdDeserializer.vynbh(subtree.ReadSubtree()));
				                            fpeku(reader, "RecurringMasterItemId");
			                                break;
			                            case "ItemId":
			                                itemIdDeserializer = pdglg.gkopz("ItemId");
			                                // A plain ItemId uses the same pdglg lookup as the
			                                // ContactId and GroupId cases in the earlier classes.
			                                itemIds.Add((hgcwl)itemIdDeserializer.vynbh(subtree.ReadSubtree()));
				                            fpeku(reader, "ItemId");
			                                break;
			                            case "OccurrenceItemId":
			                                occurrenceIdDeserializer = uxouf.lozry("OccurrenceItemId");
			                                // OccurrenceItemId is parsed by uxouf and cast to
			                                // hgcwl like the others.
			                                itemIds.Add((hgcwl)occurrenceIdDeserializer.vynbh(subtree.ReadSubtree()));
				                            fpeku(reader, "OccurrenceItemId");
			                                break;
			                        }
			                    }
			                    dspjo(subtree);
			                }
			                // bljeq is replaced whenever ItemIds appears, so an ItemIds element
			                // with no recognized children sets an empty array instead of leaving
			                // the old value.
			                result.bljeq = itemIds.ToArray();
			                break;
                        case "IsJunk":
                            // ReadContentAsBoolean parses xs:boolean text, which accepts true,
                            // false, 1 and 0, unlike the Convert.ToBoolean calls elsewhere in this
                            // file; the case matches attribute nodes as well as elements.
                            result.muyws = reader.ReadContentAsBoolean();
                            break;
                        case "MoveItem":
                            // MoveItem is read the same way and fills jseoz.
                            result.jseoz = reader.ReadContentAsBoolean();
                            break;
                        default:
                        defaultHandler.caxkj(reader, result);
                        break;
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class cwqgv
    /// <summary>
    /// Deserializer for ooqbz with no named cases: every element or attribute name goes to the
    /// default handler, so result is filled only by what znoru does.
    /// </summary>
    internal class cwqgv : zfvls<ooqbz>
    {
        private znoru defaultHandler = znoru.zyxdh(null);

        public static cwqgv qoytx(string key)
        {
            var obj = ldtsy.mchvn<cwqgv>(key);
            if (obj == null) {
                obj = new cwqgv(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public cwqgv(String key) : base(key)
        {
        }

        /// <summary>
        /// The loop keeps the shared shape, including the qlyhz, rvymr and kqgdt steps, even though
        /// no name is matched here.
        /// </summary>
        public override void sblzi(XmlReader reader, ooqbz result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // No switch is needed because this class matches nothing by name.
                    defaultHandler.caxkj(reader, result);
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class xobnh
    /// <summary>
    /// Same pass-through shape as cwqgv, for pdcfq.
    /// </summary>
    internal class xobnh : zfvls<pdcfq>
    {
        private znoru defaultHandler = znoru.zyxdh(null);

        public static xobnh uhazt(string key)
        {
            var obj = ldtsy.mchvn<xobnh>(key);
            if (obj == null) {
                obj = new xobnh(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public xobnh(String key) : base(key)
        {
        }

        public override void sblzi(XmlReader reader, pdcfq result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Every element or attribute node goes to the default handler with result.
                    defaultHandler.caxkj(reader, result);
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class ysnlf
    /// <summary>
    /// Reads an acrue made of four text fields. ImageBase64 is stored as text in ovcux and is not
    /// decoded to bytes, unlike Manifest in zlawk.
    /// </summary>
    internal class ysnlf : zfvls<acrue>
    {
        private znoru defaultHandler = znoru.zyxdh(null);

        public static ysnlf ghtwi(string key)
        {
            var obj = ldtsy.mchvn<ysnlf>(key);
            if (obj == null) {
                obj = new ysnlf(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public ysnlf(String key) : base(key)
        {
        }

        /// <summary>
        /// Four text cases, all using the same self-closing guard.
        /// </summary>
        public override void sblzi(XmlReader reader, acrue result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ImageBase64":
                        // A self-closing ImageBase64 leaves ovcux as it was; the same holds for
                        // the three text cases below and their fields.
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            result.ovcux = value;
                        }
                        break;
                        case "EmailText":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // EmailText is stored unconverted in pmkei.
                            result.pmkei = value;
                        }
                        break;
                        case "PortalText":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            result.fgjmv = value;
                        }
                        break;
                        case "DisclaimerText":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // DisclaimerText fills uhmiq under the same guard.
                            result.uhmiq = value;
                        }
                        break;
                        default:
                        defaultHandler.caxkj(reader, result);
                        break;
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class fohkd
    /// <summary>
    /// Reads a krpan whose Actions element holds Action children; each one is parsed by a wauvr
    /// deserializer into the panjl array lesho.
    /// </summary>
    internal class fohkd : zfvls<krpan>
    {
        private znoru defaultHandler = znoru.zyxdh(null);
        private wauvr actionDeserializer;

        public static fohkd pltcp(string key)
        {
            var obj = ldtsy.mchvn<fohkd>(key);
            if (obj == null) {
                obj = new fohkd(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public fohkd(String key) : base(key)
        {
        }

        /// <summary>
        /// The Actions case walks a subtree reader in a nested loop; every other name goes to the
        /// default handler.
        /// </summary>
        public override void sblzi(XmlReader reader, krpan result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
			        if (reader.LocalName == "Actions")
                    {
			            // The subtree reader keeps the inner walk within Actions and its
			            // descendants.
			            var subtree = reader.ReadSubtree();
			            var actions = new List<panjl>();
			            while (ugqqb(subtree))
			            {
                            // Only children named Action are parsed; any other child is only
                            // passed to the dspjo call at the end of each pass.
                            if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Action")
                            {
                                actionDeserializer = wauvr.orbzu("Action");
                                // Each parsed action is appended in document order, so three
                                // Action children give a three-entry array.
                                actions.Add(actionDeserializer.vynbh(subtree.ReadSubtree()));
                                fpeku(reader, "Action");
                            }
			                dspjo(subtree);
			            }
			            // lesho is replaced every time Actions appears, and becomes an empty array
			            // when no Action child was parsed.
			            result.lesho = actions.ToArray();
			        } else {
                        defaultHandler.caxkj(reader, result);
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class qowma
    /// <summary>
    /// A further pass-through deserializer, for cfnsi; only the result type differs from cwqgv and
    /// xobnh.
    /// </summary>
    internal class qowma : zfvls<cfnsi>
    {
        private znoru defaultHandler = znoru.zyxdh(null);

        public static qowma cvtoi(string key)
        {
            var obj = ldtsy.mchvn<qowma>(key);
            if (obj == null) {
                obj = new qowma(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public qowma(String key) : base(key)
        {
        }

        public override void sblzi(XmlReader reader, cfnsi result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // The default handler alone decides what happens to each name.
                    defaultHandler.caxkj(reader, result);
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class wztht
    /// <summary>
    /// Reads a kllmo: a list of extension id strings, a UserParameters object parsed by oxlms, and
    /// an IsDebug flag together with a companion presence flag.
    /// </summary>
    internal class wztht : zfvls<kllmo>
    {
        private znoru defaultHandler = znoru.zyxdh(null);
        private oxlms userParametersDeserializer;

        public static wztht sbglj(string key)
        {
            var obj = ldtsy.mchvn<wztht>(key);
            if (obj == null) {
                obj = new wztht(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public wztht(String key) : base(key)
        {
        }

        /// <summary>
        /// The three named cases cover the three ways values are read in this file: a string list,
        /// a subtree deserializer and a converted scalar.
        /// </summary>
        public override void sblzi(XmlReader reader, kllmo result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "RequestedExtensionIds":
			                var subtree = reader.ReadSubtree();
			                var extensionIds = new List<string>();
			                while (ugqqb(subtree))
			                {
			                    // Each String child adds the value of its first child node; for
			                    // example, two String elements holding plain text give a two-entry
			                    // array in document order.
			                    if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
			                    {
			                        // Read steps from the String start tag to its first child, so
			                        // Value holds the text.
			                        subtree.Read();
			                        var extensionId = subtree.Value;
			                        extensionIds.Add(extensionId);
			                    }
			                    dspjo(subtree);
			                }
			                // kqibu receives a new array whenever RequestedExtensionIds appears,
			                // empty if that element had no String children.
			                result.kqibu = extensionIds.ToArray();
			                break;
                        case "UserParameters":
			                // The deserializer is looked up by element name on each match, as the
			                // id deserializers are above.
			                userParametersDeserializer = oxlms.wwiet("UserParameters");
			                result.qbcen = userParametersDeserializer.vynbh(reader.ReadSubtree());
			                fpeku(reader, "UserParameters");
			                break;
                        case "IsDebug":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // Convert.ToBoolean accepts True or False in any letter case; text
                            // such as 1 throws FormatException, which propagates out of sblzi.
                            result.enoil = System.Convert.ToBoolean(value);
			                // gloyj is set only when IsDebug had content, so an explicit false can
			                // be told apart from an absent or self-closing element, where gloyj
			                // keeps its earlier value.
			                result.gloyj = true;
                        }
                        break;
                        default:
                        defaultHandler.caxkj(reader, result);
                        break;
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class nathe
    /// <summary>
    /// Reads a dqupm, the class with the most cases here: an ItemShape object, a list of folder ids
    /// to ignore, three optional scalars each paired with a presence flag, and a list of
    /// conversations.
    /// </summary>
    internal class nathe : zfvls<dqupm>
    {
        private znoru defaultHandler = znoru.zyxdh(null);
        /// <summary>
        /// Each sub-deserializer field is fetched by element name right before use and is not read
        /// afterwards.
        /// </summary>
        private ylhhq itemShapeDeserializer;
        private znldf distinguishedFolderIdDeserializer;
        private gicny folderIdDeserializer;
        private orjps conversationDeserializer;

        public static nathe qywtn(string key)
        {
            var obj = ldtsy.mchvn<nathe>(key);
            if (obj == null) {
                obj = new nathe(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public nathe(String key) : base(key)
        {
        }

        /// <summary>
        /// Two cases run nested loops over subtree readers, and three convert text and also set a
        /// presence flag.
        /// </summary>
        public override void sblzi(XmlReader reader, dqupm result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ItemShape":
			                itemShapeDeserializer = ylhhq.sogzz("ItemShape");
			                // ItemShape is parsed by ylhhq from a reader limited to the ItemShape
			                // element.
			                result.ghssj = itemShapeDeserializer.vynbh(reader.ReadSubtree());
			                fpeku(reader, "ItemShape");
			                break;
                        case "FoldersToIgnore":
			                var folderReader = reader.ReadSubtree();
			                // Both folder id kinds are collected as nurgs, so one array can mix
			                // DistinguishedFolderId and FolderId entries in document order.
			                var folderIds = new List<nurgs>();
			                while (ugqqb(folderReader))
			                {
			                    var elementName = folderReader.LocalName;
			                    if (reader.NodeType == XmlNodeType.Element)
			                    {
			                        switch (elementName)
			                        {
			                            case "DistinguishedFolderId":
			                                distinguishedFolderIdDeserializer = znldf.byhdd("DistinguishedFolderId");
			                                // The cast to nurgs lets both id kinds share one
			                                // array; if vynbh returned an object not assignable to
			                                // nurgs, the cast would throw.
			                                folderIds.Add((nurgs)distinguishedFolderIdDeserializer.vynbh(folderReader.ReadSubtree()));
				                            fpeku(reader, "DistinguishedFolderId");
			                                break;
			                            case "FolderId":
			                                folderIdDeserializer = gicny.dsfsd("FolderId");
			                                folderIds.Add((nurgs)folderIdDeserializer.vynbh(folderReader.ReadSubtree()));
				                            fpeku(reader, "FolderId");
			                                break;
			                        }
			                    }
			                    dspjo(folderReader);
			                }
			                // uvlcj is replaced whenever FoldersToIgnore appears, becoming an
			                // empty array when it has no recognized children.
			                result.uvlcj = folderIds.ToArray();
			                break;
                        case "MaxItemsToReturn":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // Convert.ToInt32 uses the current culture and throws FormatException
                            // for non-numeric text and OverflowException beyond the Int32 range;
                            // for example, 2147483647 parses but 2147483648 overflows.
                            result.kvkhi = System.Convert.ToInt32(value);
			                // itivm marks MaxItemsToReturn as supplied; a self-closing element
			                // leaves both kvkhi and itivm unchanged.
			                result.itivm = true;
                        }
                        break;
                        case "SortOrder":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // xjmhd.yreah converts the text, and dovrq then records that SortOrder
                            // was given.
                            result.juuwt = xjmhd.yreah(value);
			                result.dovrq = true;
                        }
                        break;
                        case "MailboxScope":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // sghgx.xgahp converts the scope text, and hhimo marks it as present.
                            result.tyxkv = sghgx.xgahp(value);
			                result.hhimo = true;
                        }
                        break;
                        case "Conversations":
			                var conversationReader = reader.ReadSubtree();
			                var conversations = new List<itset>();
			                while (ugqqb(conversationReader))
			                {
                                // Only children named Conversation are parsed, each by orjps into
                                // one itset.
                                if (reader.NodeType == XmlNodeType.Element && conversationReader.LocalName == "Conversation")
                                {
                                    conversationDeserializer = orjps.mhflj("Conversation");
                                    conversations.Add(conversationDeserializer.vynbh(conversationReader.ReadSubtree()));
                                    fpeku(reader, "Conversation");
                                }
			                    dspjo(conversationReader);
			                }
			                // azvvl always gets a fresh array when Conversations appears, possibly
			                // an empty one.
			                result.azvvl = conversations.ToArray();
			                break;
                        default:
                        defaultHandler.caxkj(reader, result);
                        break;
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class savmr
    /// <summary>
    /// Reads a jcbok with two boolean flags and a mixed list of folder ids; unlike the flags in
    /// nathe and pdbol, these booleans have no presence flags.
    /// </summary>
    internal class savmr : zfvls<jcbok>
    {
        private znoru defaultHandler = znoru.zyxdh(null);
        private znldf distinguishedFolderIdDeserializer;
        private gicny folderIdDeserializer;

        public static savmr ufrbv(string key)
        {
            var obj = ldtsy.mchvn<savmr>(key);
            if (obj == null) {
                obj = new savmr(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public savmr(String key) : base(key)
        {
        }

        /// <summary>
        /// Same dispatch as nathe, with the folder id list under FolderIds.
        /// </summary>
        public override void sblzi(XmlReader reader, jcbok result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ReadFlag":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // Uses Convert.ToBoolean, so ReadFlag accepts True or False in any
                            // letter case but not 1 or 0.
                            result.owjbe = System.Convert.ToBoolean(value);
                        }
                        break;
                        case "SuppressReadReceipts":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // SuppressReadReceipts is read the same way into nkfxm; a self-closing
                            // element leaves nkfxm unchanged.
                            result.nkfxm = System.Convert.ToBoolean(value);
                        }
                        break;
                        case "FolderIds":
			                // The same folder id collection as FoldersToIgnore in nathe, stored in
			                // bxvdv.
			                var subtree = reader.ReadSubtree();
			                var folderIds = new List<nurgs>();
			                while (ugqqb(subtree))
			                {
			                    var elementName = subtree.LocalName;
			                    if (reader.NodeType == XmlNodeType.Element)
			                    {
			                        switch (elementName)
			                        {
			                            case "DistinguishedFolderId":
			                                distinguishedFolderIdDeserializer = znldf.byhdd("DistinguishedFolderId");
			                                folderIds.Add((nurgs)distinguishedFolderIdDeserializer.vynbh(subtree.ReadSubtree()));
				                            fpeku(reader, "DistinguishedFolderId");
			                                break;
			                            case "FolderId":
			                                folderIdDeserializer = gicny.dsfsd("FolderId");
			                                folderIds.Add((nurgs)folderIdDeserializer.vynbh(subtree.ReadSubtree()));
				                            fpeku(reader, "FolderId");
			                                break;
			                        }
			                    }
			                    dspjo(subtree);
			                }
			                // bxvdv is replaced even when no DistinguishedFolderId or FolderId
			                // child was found, in which case it holds an empty array.
			                result.bxvdv = folderIds.ToArray();
			                break;
                        default:
                        defaultHandler.caxkj(reader, result);
                        break;
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

    #region class pdbol
    /// <summary>
    /// Reads a wjddr: a list of LegacyDN mailbox strings, paging settings and an archive-only flag,
    /// with presence flags for the three typed optional values.
    /// </summary>
    internal class pdbol : zfvls<wjddr>
    {
        private znoru defaultHandler = znoru.zyxdh(null);

        public static pdbol cpdxp(string key)
        {
            var obj = ldtsy.mchvn<pdbol>(key);
            if (obj == null) {
                obj = new pdbol(key);
                ldtsy.pqxye(obj);
            }
            return obj;
        }

        
        public pdbol(String key) : base(key)
        {
        }

        /// <summary>
        /// One nested string-list case and four scalar cases; PageItemReference is the only scalar
        /// kept as text.
        /// </summary>
        public override void sblzi(XmlReader reader, wjddr result)
        {
            if (qlyhz(reader))
                dspjo(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Mailboxes":
			                var subtree = reader.ReadSubtree();
			                var mailboxes = new List<string>();
			                while (ugqqb(subtree))
			                {
			                    // Each LegacyDN child adds its first child node's value, in
			                    // document order.
			                    if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "LegacyDN")
			                    {
			                        subtree.Read();
			                        var legacyDn = subtree.Value;
			                        mailboxes.Add(legacyDn);
			                    }
			                    dspjo(subtree);
			                }
			                // swqzb is replaced whenever Mailboxes appears, with an empty array if
			                // no LegacyDN child was present.
			                result.swqzb = mailboxes.ToArray();
			                break;
                        case "PageSize":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // Parsed with Convert.ToInt32, so non-numeric or out-of-range text
                            // throws; jrxnb then marks PageSize as supplied.
                            result.uxpva = System.Convert.ToInt32(value);
			                result.jrxnb = true;
                        }
                        break;
                        case "PageItemReference":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // PageItemReference is kept as raw text with no presence flag; a
                            // self-closing element leaves dsllp as it was.
                            result.dsllp = value;
                        }
                        break;
                        case "PageDirection":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // xgnon.vdezp converts the direction text, and qeqno records that it
                            // was present.
                            result.tbbqc = xgnon.vdezp(value);
			                result.qeqno = true;
                        }
                        break;
                        case "SearchArchiveOnly":
                        if (!reader.IsEmptyElement)
                        {
                            String value;
                            reader.Read();
                            value = reader.Value;
                            // Convert.ToBoolean again, accepting True or False in any letter case;
                            // luyfa marks the value as supplied.
                            result.gyiai = System.Convert.ToBoolean(value);
			                result.luyfa = true;
                        }
                        break;
                        default:
                        defaultHandler.caxkj(reader, result);
                        break;
                    }
                }

                if (rvymr)
                    dspjo(reader);

            } while (kqgdt(reader));
        }
    }
    #endregion

}
