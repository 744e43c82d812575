/*
 * Reads XML into objects through a family of element readers, most of them wmkpm<T> subclasses
 * that share the same base helpers. Each class has a static factory that asks kyvmi.pzgoh for an
 * instance by element name. When that returns null, the factory builds one and passes it to
 * kyvmi.dzxae. Each reading method walks nodes in a do/while loop built from the base helpers
 * jxunj, yvdwq, yqwke and mnarx, and switches on the LocalName of every element or attribute node.
 * A matched name either hands a ReadSubtree reader to another reader's weocm and then calls fwmup,
 * or has its text value read directly; unmatched names go to a fallback reader or are skipped.
 * noivm ties the file together by reaching bkpvp, nkhdg and oenvr for the children of its Updates
 * element.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdbmv
{
    /// <summary>
    /// Fills an nvllt. Any one of five folder element kinds becomes its pfwzt value, and every
    /// other node is passed on to a uyngh fallback.
    /// </summary>
    internal class bkpvp : wmkpm<nvllt>
    {
        /// <summary>
        /// Created once in the constructor and reused for every node whose name matches no case
        /// below.
        /// </summary>
        private uyngh fallbackReader;
        /// <summary>
        /// These per-kind fields are overwritten from their factories each time a matching element
        /// appears. Each one is read only on the line right after it is assigned, so it simply
        /// holds the reader fetched last.
        /// </summary>
        private wkvyh tasksFolderReader;
        private euzoy folderReader;
        private wsial searchFolderReader;
        private lzunc calendarFolderReader;
        private rkkuh contactsFolderReader;

        /// <summary>
        /// Looks the reader up through kyvmi by element name. Only when the lookup yields null is a
        /// new instance built and handed to kyvmi.dzxae before it is returned.
        /// </summary>
        public static bkpvp fdzsh(string elementName)
        {
            var cached = kyvmi.pzgoh<bkpvp>(elementName);
            if (cached != null)
                return cached;
            var instance = new bkpvp(elementName);
            kyvmi.dzxae(instance);
            return instance;
        }

        public bkpvp(string elementName) : base(elementName)
        {
            // Passes null to the uyngh factory, so the fallback is not bound to any element name
            // given here.
            fallbackReader = uyngh.ogzxi(null);
        }

        /// <summary>
        /// The first node is handled specially: when jxunj accepts it, yvdwq runs before the loop.
        /// The loop body always runs at least once before mnarx decides whether to continue.
        /// </summary>
        public override void acrsd(XmlReader reader, nvllt target)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                // Attribute nodes take part in the name switch too, so an attribute with one of
                // these local names is dispatched the same way as an element.
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    string localName = reader.LocalName;
                    switch (localName)
                    {
                        // Each folder case writes to the same pfwzt field, so when several folder
                        // elements appear, the last one read wins. For example, a Folder followed
                        // by a CalendarFolder leaves the CalendarFolder result.
                        case "TasksFolder":
                            tasksFolderReader = wkvyh.bujre("TasksFolder");
                            // ReadSubtree gives weocm a reader limited to this element and its
                            // descendants. The value weocm returns becomes pfwzt.
                            target.pfwzt = tasksFolderReader.weocm(reader.ReadSubtree());
                            // fwmup runs right after the subtree has been consumed, with the same
                            // element name that selected this case.
                            fwmup(reader, "TasksFolder");
                            break;

                        case "Folder":
                            folderReader = euzoy.nqtig("Folder");
                            target.pfwzt = folderReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "Folder");
                            break;

                        case "SearchFolder":
                            searchFolderReader = wsial.khfmo("SearchFolder");
                            target.pfwzt = searchFolderReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "SearchFolder");
                            break;

                        case "CalendarFolder":
                            calendarFolderReader = lzunc.faknz("CalendarFolder");
                            target.pfwzt = calendarFolderReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "CalendarFolder");
                            break;

                        case "ContactsFolder":
                            contactsFolderReader = rkkuh.gkjap("ContactsFolder");
                            target.pfwzt = contactsFolderReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "ContactsFolder");
                            break;

                        // Names not listed here are not dropped. They go to the shared fallback
                        // with the same reader and target.
                        default:
                            fallbackReader.acrsd(reader, target);
                            break;
                    }
                }
                // yqwke is a base member checked after every node, whether or not it was
                // dispatched, and it decides whether yvdwq runs before mnarx is consulted.
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Has the same structure as bkpvp but fills an eaxuq, where every folder kind writes ckqtg.
    /// The cases come in a different order, but the labels are distinct strings, so the order does
    /// not change which case runs.
    /// </summary>
    internal class nkhdg : wmkpm<eaxuq>
    {
        private uyngh fallbackReader;
        private euzoy folderReader;
        private wkvyh tasksFolderReader;
        private lzunc calendarFolderReader;
        private rkkuh contactsFolderReader;
        private wsial searchFolderReader;

        public static nkhdg tjtbc(string elementName)
        {
            var cached = kyvmi.pzgoh<nkhdg>(elementName);
            if (cached != null)
                return cached;
            var instance = new nkhdg(elementName);
            kyvmi.dzxae(instance);
            return instance;
        }

        public nkhdg(string elementName) : base(elementName)
        {
            // As in bkpvp, a single uyngh fallback is built up front with a null name.
            fallbackReader = uyngh.ogzxi(null);
        }

        public override void acrsd(XmlReader reader, eaxuq target)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    string localName = reader.LocalName;
                    switch (localName)
                    {
                        // Like every folder case here, this overwrites ckqtg, so only the last
                        // folder element in the input is kept.
                        case "Folder":
                            folderReader = euzoy.nqtig("Folder");
                            target.ckqtg = folderReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "Folder");
                            break;

                        case "TasksFolder":
                            tasksFolderReader = wkvyh.bujre("TasksFolder");
                            target.ckqtg = tasksFolderReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "TasksFolder");
                            break;

                        case "CalendarFolder":
                            calendarFolderReader = lzunc.faknz("CalendarFolder");
                            target.ckqtg = calendarFolderReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "CalendarFolder");
                            break;

                        case "ContactsFolder":
                            contactsFolderReader = rkkuh.gkjap("ContactsFolder");
                            target.ckqtg = contactsFolderReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "ContactsFolder");
                            break;

                        case "SearchFolder":
                            searchFolderReader = wsial.khfmo("SearchFolder");
                            target.ckqtg = searchFolderReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "SearchFolder");
                            break;

                        default:
                            // Unlisted names go to the uyngh fallback, which receives this eaxuq
                            // target.
                            fallbackReader.acrsd(reader, target);
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Handles no element names itself. Each element or attribute node of a bwswx is passed to an
    /// iyubo fallback, while the loop steps through the nodes.
    /// </summary>
    internal class gblqo : wmkpm<bwswx>
    {
        private iyubo fallbackReader;

        public static gblqo jfrqn(string elementName)
        {
            var cached = kyvmi.pzgoh<gblqo>(elementName);
            if (cached != null)
                return cached;
            var instance = new gblqo(elementName);
            kyvmi.dzxae(instance);
            return instance;
        }

        public gblqo(string elementName) : base(elementName)
        {
            // The fallback comes from iyubo.okfex rather than uyngh.ogzxi, the factory the folder
            // readers above use.
            fallbackReader = iyubo.okfex(null);
        }

        public override void acrsd(XmlReader reader, bwswx target)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    // No name is checked here, so every element or attribute node goes to the
                    // fallback, including nested ones the loop reaches.
                    fallbackReader.acrsd(reader, target);
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills a wuuzh. Any one of eleven item element kinds becomes its djuuy value, and all other
    /// nodes go to an iyubo fallback.
    /// </summary>
    internal class zhovd : wmkpm<wuuzh>
    {
        private iyubo fallbackReader;
        /// <summary>
        /// Each field is reassigned from its factory on every match and read right after, so none
        /// keeps state between elements.
        /// </summary>
        private sibqm messageReader;
        private zrixu calendarItemReader;
        private rtmfr contactReader;
        private htldj distributionListReader;
        private pddrg itemReader;
        private qtidj meetingCancellationReader;
        private xivpf meetingMessageReader;
        private fzvmw meetingRequestReader;
        private uctcd meetingResponseReader;
        private gtmyj postItemReader;
        private tgcgs taskReader;

        public static zhovd krhia(string elementName)
        {
            var cached = kyvmi.pzgoh<zhovd>(elementName);
            if (cached != null)
                return cached;
            var instance = new zhovd(elementName);
            kyvmi.dzxae(instance);
            return instance;
        }

        public zhovd(string elementName) : base(elementName)
        {
            fallbackReader = iyubo.okfex(null);
        }

        public override void acrsd(XmlReader reader, wuuzh target)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    string localName = reader.LocalName;
                    switch (localName)
                    {
                        // Every item case writes the same djuuy field. For example, a Message
                        // followed by a Task leaves only the Task result.
                        case "Message":
                            messageReader = sibqm.vhbna("Message");
                            // The subtree reader confines weocm to the Message element. fwmup is
                            // then called with the same name.
                            target.djuuy = messageReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "Message");
                            break;

                        case "CalendarItem":
                            calendarItemReader = zrixu.piosj("CalendarItem");
                            target.djuuy = calendarItemReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "CalendarItem");
                            break;

                        case "Contact":
                            contactReader = rtmfr.dqtrc("Contact");
                            target.djuuy = contactReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "Contact");
                            break;

                        case "DistributionList":
                            distributionListReader = htldj.xbzdy("DistributionList");
                            target.djuuy = distributionListReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "DistributionList");
                            break;

                        // A generic Item element is one of the cases, alongside the specific
                        // kinds, and it writes djuuy the same way.
                        case "Item":
                            itemReader = pddrg.givjp("Item");
                            target.djuuy = itemReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "Item");
                            break;

                        case "MeetingCancellation":
                            meetingCancellationReader = qtidj.mntqn("MeetingCancellation");
                            target.djuuy = meetingCancellationReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "MeetingCancellation");
                            break;

                        case "MeetingMessage":
                            meetingMessageReader = xivpf.ghunt("MeetingMessage");
                            target.djuuy = meetingMessageReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "MeetingMessage");
                            break;

                        case "MeetingRequest":
                            meetingRequestReader = fzvmw.ahhzh("MeetingRequest");
                            target.djuuy = meetingRequestReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "MeetingRequest");
                            break;

                        case "MeetingResponse":
                            meetingResponseReader = uctcd.kjevu("MeetingResponse");
                            target.djuuy = meetingResponseReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "MeetingResponse");
                            break;

                        case "PostItem":
                            postItemReader = gtmyj.cmqqt("PostItem");
                            target.djuuy = postItemReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "PostItem");
                            break;

                        case "Task":
                            taskReader = tgcgs.ygzrz("Task");
                            target.djuuy = taskReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "Task");
                            break;

                        // Unmatched names, including any attributes, go to the iyubo fallback with
                        // this wuuzh target.
                        default:
                            fallbackReader.acrsd(reader, target);
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills a cjvaa from shape settings: an enum-like base shape, boolean switches, body types, a
    /// size limit, a URL template and a list of extra properties. This class has no fallback, so
    /// names that match no case are skipped.
    /// </summary>
    internal class oegjj : wmkpm<cjvaa>
    {
        private mpjib pathReader;
        private dvbfy extendedFieldUriReader;
        private nbhel fieldUriReader;
        private uxlxy indexedFieldUriReader;

        public static oegjj pghzh(string elementName)
        {
            var cached = kyvmi.pzgoh<oegjj>(elementName);
            if (cached != null)
                return cached;
            var instance = new oegjj(elementName);
            kyvmi.dzxae(instance);
            return instance;
        }

        /// <summary>
        /// No fallback is created here, unlike the readers above.
        /// </summary>
        public oegjj(string elementName) : base(elementName) { }

        public override void acrsd(XmlReader reader, cjvaa target)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    string localName = reader.LocalName;
                    switch (localName)
                    {
                        case "BaseShape":
                            // An empty element such as <BaseShape/> has no text node, so the guard
                            // leaves the target unchanged instead of reading past the element.
                            if (!reader.IsEmptyElement)
                            {
                                // Read moves onto the child node, and Value returns that node's
                                // text. For example, for <BaseShape>IdOnly</BaseShape>, the string
                                // IdOnly is passed to zwmow.afigs.
                                reader.Read();
                                string value = reader.Value;
                                target.igixw = zwmow.afigs(value);
                            }
                            break;

                        // These five names share one read of the text value. The inner switch then
                        // picks which pair of target fields receives it.
                        case "IncludeMimeContent":
                        case "BlockExternalImages":
                        case "AddBlankTargetToLinks":
                        case "FilterHtmlContent":
                        case "ConvertHtmlCodePageToUTF8":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                switch (localName)
                                {
                                    case "IncludeMimeContent":
                                        // Convert.ToBoolean accepts true or false in any letter
                                        // case and throws FormatException for other text, such as
                                        // 1. Each value field is paired with a flag that is set to
                                        // true at the same moment.
                                        target.uvqmj = Convert.ToBoolean(value);
                                        target.uyvzc = true;
                                        break;

                                    case "FilterHtmlContent":
                                        target.jdqhl = Convert.ToBoolean(value);
                                        target.zncnz = true;
                                        break;

                                    case "BlockExternalImages":
                                        target.rnulr = Convert.ToBoolean(value);
                                        target.fzpmg = true;
                                        break;

                                    case "AddBlankTargetToLinks":
                                        target.cvjhd = Convert.ToBoolean(value);
                                        target.jvyjs = true;
                                        break;

                                    case "ConvertHtmlCodePageToUTF8":
                                        target.dgvnt = Convert.ToBoolean(value);
                                        target.aoqls = true;
                                        break;
                                }
                            }
                            break;

                        // The template text is stored exactly as read, with no conversion and no
                        // companion flag.
                        case "InlineImageUrlTemplate":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.kldcv = value;
                            }
                            break;

                        // The three body-type names share one conversion through cwzbl.ouncu. The
                        // inner switch then stores the result in the matching field and sets that
                        // field's flag.
                        case "BodyType":
                        case "UniqueBodyType":
                        case "NormalizedBodyType":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                var bodyType = cwzbl.ouncu(value);
                                switch (localName)
                                {
                                    case "BodyType":
                                        target.jdaby = bodyType;
                                        target.zefzg = true;
                                        break;

                                    case "UniqueBodyType":
                                        target.vclgz = bodyType;
                                        target.rzfrm = true;
                                        break;

                                    case "NormalizedBodyType":
                                        target.qtwsv = bodyType;
                                        target.knrkr = true;
                                        break;
                                }
                            }
                            break;

                        case "MaximumBodySize":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // Convert.ToInt32 parses decimal text, so "512000" gives 512000.
                                // Non-numeric text throws FormatException, and values beyond the
                                // range of Int32 throw OverflowException.
                                target.zovjx = Convert.ToInt32(value);
                                target.pfcih = true;
                            }
                            break;

                        // Unlike the cases above, this one does not check IsEmptyElement. It
                        // always builds a list from the subtree and stores it.
                        case "AdditionalProperties":
                            var subtree = reader.ReadSubtree();
                            var properties = new List<gtqal>();
                            // biwiw advances the subtree reader. Each child that matches one of
                            // the field-URI names adds one entry, in the order it appears in the
                            // document.
                            while (biwiw(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    string childName = subtree.LocalName;
                                    switch (childName)
                                    {
                                        case "FieldURI":
                                            fieldUriReader = nbhel.cxtvv("FieldURI");
                                            // The value weocm returns is cast to gtqal. A value of
                                            // any other type throws InvalidCastException here.
                                            properties.Add((gtqal)fieldUriReader.weocm(subtree.ReadSubtree()));
                                            fwmup(reader, "FieldURI");
                                            break;

                                        case "ExtendedFieldURI":
                                            extendedFieldUriReader = dvbfy.nshkc("ExtendedFieldURI");
                                            properties.Add((gtqal)extendedFieldUriReader.weocm(subtree.ReadSubtree()));
                                            fwmup(reader, "ExtendedFieldURI");
                                            break;

                                        case "IndexedFieldURI":
                                            indexedFieldUriReader = uxlxy.pehzm("IndexedFieldURI");
                                            properties.Add((gtqal)indexedFieldUriReader.weocm(subtree.ReadSubtree()));
                                            fwmup(reader, "IndexedFieldURI");
                                            break;

                                        // Path children are matched but add nothing to the list.
                                        case "Path":
                                            break;
                                    }
                                }
                                // yvdwq is applied to the subtree reader after each child, whether
                                // or not that child matched.
                                yvdwq(subtree);
                            }
                            // List.ToArray returns an empty array, never null, so an
                            // AdditionalProperties element with no matching children sets aeglv to
                            // a zero-length array.
                            target.aeglv = properties.ToArray();
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills an xuffu with a target folder ID and an ordered array of update entries. The entries
    /// come from the bkpvp, nkhdg and oenvr readers in this file, one for each append, set or
    /// delete child.
    /// </summary>
    internal class noivm : wmkpm<xuffu>
    {
        private tnusa folderIdReader;
        private eqaob distinguishedFolderIdReader;
        private oenvr deleteFieldReader;
        private bkpvp appendFieldReader;
        private nkhdg setFieldReader;

        public static noivm rltbl(string elementName)
        {
            var cached = kyvmi.pzgoh<noivm>(elementName);
            if (cached != null)
                return cached;
            var instance = new noivm(elementName);
            kyvmi.dzxae(instance);
            return instance;
        }

        public noivm(string elementName) : base(elementName) { }

        public override void acrsd(XmlReader reader, xuffu target)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    string localName = reader.LocalName;
                    switch (localName)
                    {
                        // FolderId and DistinguishedFolderId both write cgcvh, so if both are
                        // present, the one that comes later in the input is kept.
                        case "FolderId":
                            folderIdReader = tnusa.tnqhv("FolderId");
                            target.cgcvh = folderIdReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "FolderId");
                            break;

                        case "DistinguishedFolderId":
                            distinguishedFolderIdReader = eqaob.gxvfu("DistinguishedFolderId");
                            target.cgcvh = distinguishedFolderIdReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "DistinguishedFolderId");
                            break;

                        // The Updates children are collected into a list in document order, and
                        // the list becomes xercx even when no child matches.
                        case "Updates":
                            var subtree = reader.ReadSubtree();
                            var updates = new List<suxey>();
                            while (biwiw(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    string childName = subtree.LocalName;
                                    switch (childName)
                                    {
                                        case "AppendToFolderField":
                                            // Uses the bkpvp factory defined above under this
                                            // element name. Its result must be a suxey, or the
                                            // cast throws InvalidCastException.
                                            appendFieldReader = bkpvp.fdzsh("AppendToFolderField");
                                            updates.Add((suxey)appendFieldReader.weocm(subtree.ReadSubtree()));
                                            fwmup(reader, "AppendToFolderField");
                                            break;

                                        case "SetFolderField":
                                            // Set entries are read by nkhdg, which stores the
                                            // single folder element found inside them in ckqtg.
                                            setFieldReader = nkhdg.tjtbc("SetFolderField");
                                            updates.Add((suxey)setFieldReader.weocm(subtree.ReadSubtree()));
                                            fwmup(reader, "SetFolderField");
                                            break;

                                        case "DeleteFolderField":
                                            // Delete entries are read by oenvr, which has no named
                                            // cases and hands everything to its fallback.
                                            deleteFieldReader = oenvr.boety("DeleteFolderField");
                                            updates.Add((suxey)deleteFieldReader.weocm(subtree.ReadSubtree()));
                                            fwmup(reader, "DeleteFolderField");
                                            break;
                                    }
                                }
                                yvdwq(subtree);
                            }
                            // An Updates element with no matching children leaves xercx as an
                            // empty array rather than null.
                            target.xercx = updates.ToArray();
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills an ntgco by passing every element or attribute node to a uyngh fallback. No names are
    /// matched here.
    /// </summary>
    internal class oenvr : wmkpm<ntgco>
    {
        private uyngh fallbackReader;

        public static oenvr boety(string elementName)
        {
            var cached = kyvmi.pzgoh<oenvr>(elementName);
            if (cached != null)
                return cached;
            var instance = new oenvr(elementName);
            kyvmi.dzxae(instance);
            return instance;
        }

        public oenvr(string elementName) : base(elementName)
        {
            // The uyngh factory is called with null, as in bkpvp and nkhdg.
            fallbackReader = uyngh.ogzxi(null);
        }

        public override void acrsd(XmlReader reader, ntgco target)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    fallbackReader.acrsd(reader, target);
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Derives from vfxam rather than wmkpm&lt;T&gt;. It exposes vtifv instead of overriding acrsd,
    /// but reuses the same kyvmi lookup and loop helpers.
    /// </summary>
    internal class yuhje : vfxam
    {
        public static yuhje urmnk(string elementName)
        {
            var cached = kyvmi.pzgoh<yuhje>(elementName);
            if (cached != null)
                return cached;
            var instance = new yuhje(elementName);
            kyvmi.dzxae(instance);
            return instance;
        }

        public yuhje(string elementName) : base(elementName) { }

        /// <summary>
        /// Walks the nodes with the same jxunj, yqwke and mnarx pattern, but reacts to only one
        /// name and ignores everything else.
        /// </summary>
        public void vtifv(XmlReader reader, ccled target)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    string localName = reader.LocalName;
                    // Only MaxEntriesReturned is read. Any other element or attribute leaves the
                    // target as it was.
                    if (localName == "MaxEntriesReturned")
                    {
                        // ReadContentAsInt converts the content at the current position directly,
                        // instead of the Read and Convert steps used in oegjj. The zihqy flag is
                        // set right after the value is stored.
                        target.bheer = reader.ReadContentAsInt();
                        target.zihqy = true;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }
}
