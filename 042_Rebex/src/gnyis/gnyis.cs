/*
 * Reads XML into result objects through a family of per-element readers, each deriving from
 * zfvls<T> and overriding sblzi(XmlReader, T) to fill an object it is handed. Every class has a
 * static factory that asks ldtsy.mchvn for an instance by name and, only when that returns null,
 * builds one and passes it to ldtsy.pqxye. Inside sblzi a do/while loop visits nodes, switches on
 * LocalName, and hands child elements to another reader's vynbh through ReadSubtree, so nested
 * shapes such as a folder holding groups, groups holding grouped items and item lists holding many
 * item kinds are filled from the top down. Names that a class does not handle are either ignored
 * or, in classes holding an hydjj instance, passed to it with the same object. Array members are
 * either rebuilt by copying the existing array into a list and appending, or replaced outright by
 * a freshly built array.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace gnyis {
    /// <summary>
    /// Fills an sruuf: each Resolution child becomes an albxh through xouzw, and the
    /// IndexedPagingOffset, NumeratorOffset, AbsoluteDenominator, IncludesLastItemInRange and
    /// TotalItemsInView values are each stored together with a companion boolean that is set to
    /// true.
    /// </summary>
    internal class jbnzx : zfvls<sruuf> {
        /// <summary>
        /// Reassigned from the factory every time a Resolution element is met, so between calls it
        /// holds whatever the last lookup returned.
        /// </summary>
        private xouzw resolutionSerializer;

        /// <summary>
        /// Returns what ldtsy.mchvn finds for name; a new instance is constructed and handed to
        /// ldtsy.pqxye only when the lookup yields null, and in both cases that single object is
        /// returned.
        /// </summary>
        public static jbnzx vqqod(string name) {
            jbnzx instance = ldtsy.mchvn<jbnzx>(name);
            if (instance == null) {
                instance = new jbnzx(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public jbnzx(string name) : base(name) { }

        public override void sblzi(XmlReader reader, sruuf value) {
            // When qlyhz reports true for the starting position, dspjo runs once before the loop,
            // so the first pass of the switch sees the node dspjo leaves the reader on.
            if (qlyhz(reader)) dspjo(reader);
            List<albxh> resolutions;
            // Existing entries are kept and new ones appended after them: with two albxh already
            // in qghje and three Resolution elements in the input, the array written back holds
            // five, the old two first.
            if (value.qghje == null) resolutions = new List<albxh>();
            else resolutions = new List<albxh>(value.qghje);
            do {
                // Only element and attribute nodes are examined; text, whitespace and end tags
                // skip the switch and go straight to the rvymr step.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Resolution":
                            resolutionSerializer = xouzw.mvhyg("Resolution");
                            // ReadSubtree gives vynbh a reader limited to this one Resolution
                            // element, and results are appended in the order the elements occur;
                            // fpeku is then called on the outer reader with the element name.
                            resolutions.Add(resolutionSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "Resolution");
                            break;
                        case "IndexedPagingOffset":
                            // ReadContentAsInt reads the content of an attribute or text node and
                            // throws on an element start tag, so these five cases only succeed
                            // where the reader sits on an attribute of that name; non-numeric text
                            // throws FormatException, and the companion flag on the next line is
                            // then never set.
                            value.hcnqs = reader.ReadContentAsInt();
                            value.etuzt = true;
                            break;
                        case "NumeratorOffset":
                            value.ahbxd = reader.ReadContentAsInt();
                            value.zxxbl = true;
                            break;
                        case "AbsoluteDenominator":
                            value.ghcdt = reader.ReadContentAsInt();
                            value.kswtq = true;
                            break;
                        case "IncludesLastItemInRange":
                            // ReadContentAsBoolean follows xs:boolean, accepting true, false, 1
                            // and 0; any other text throws before the companion flag is set.
                            value.ccpgk = reader.ReadContentAsBoolean();
                            value.bvzqv = true;
                            break;
                        case "TotalItemsInView":
                            value.hnajn = reader.ReadContentAsInt();
                            value.brvfw = true;
                            break;
                    }
                }
                // rvymr is checked after every node, matched or not; when it is true dspjo runs
                // before kqgdt decides whether another pass happens.
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
            // The array is only written back after the loop ends, so if any step above throws,
            // qghje keeps the array it had on entry.
            value.qghje = resolutions.ToArray();
        }
    }

    /// <summary>
    /// Fills an albxh from a Mailbox child, read through fdtya, and a Contact child, read through
    /// zuclf; other names are ignored.
    /// </summary>
    internal class xouzw : zfvls<albxh> {
        private fdtya mailboxSerializer;
        private zuclf contactSerializer;

        public static xouzw mvhyg(string name) {
            xouzw instance = ldtsy.mchvn<xouzw>(name);
            if (instance == null) {
                instance = new xouzw(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public xouzw(string name) : base(name) { }

        public override void sblzi(XmlReader reader, albxh value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Mailbox":
                            mailboxSerializer = fdtya.csgpj("Mailbox");
                            // Plain assignment, so if Mailbox occurs more than once, only the last
                            // one read remains in vexqz; Contact behaves the same for ruxpa.
                            value.vexqz = mailboxSerializer.vynbh(reader.ReadSubtree());
                            fpeku(reader, "Mailbox");
                            break;
                        case "Contact":
                            contactSerializer = zuclf.lvpdu("Contact");
                            value.ruxpa = contactSerializer.vynbh(reader.ReadSubtree());
                            fpeku(reader, "Contact");
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Fills a yczjo: a Token child is read through gnphe, and every other element or attribute is
    /// passed with the same object to the hydjj reader.
    /// </summary>
    internal class oqqdw : zfvls<yczjo> {
        private hydjj baseSerializer;
        private gnphe tokenSerializer;

        public static oqqdw fifxd(string name) {
            oqqdw instance = ldtsy.mchvn<oqqdw>(name);
            if (instance == null) {
                instance = new oqqdw(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public oqqdw(string name) : base(name) {
            // The shared hydjj reader is obtained once, with a null name, when the instance is
            // built; nested readers such as gnphe are looked up by element name each time their
            // element appears.
            baseSerializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader reader, yczjo value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    // Only Token is handled here; the else branch means any other name, including
                    // ones hydjj does not know, goes to baseSerializer.sblzi with the same reader
                    // position.
                    if (reader.LocalName == "Token") {
                        tokenSerializer = gnphe.rpnnd("Token");
                        value.sczem = tokenSerializer.vynbh(reader.ReadSubtree());
                        fpeku(reader, "Token");
                    }
                    else baseSerializer.sblzi(reader, value);
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Fills a yzyum from four text children: Id, TokenValue and TTL are kept as raw strings, and
    /// TokenType is converted through ocugm.rttse.
    /// </summary>
    internal class gnphe : zfvls<yzyum> {
        public static gnphe rpnnd(string name) {
            gnphe instance = ldtsy.mchvn<gnphe>(name);
            if (instance == null) {
                instance = new gnphe(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public gnphe(string name) : base(name) { }

        public override void sblzi(XmlReader reader, yzyum value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string tagname = reader.LocalName;
                    switch (tagname) {
                        case "Id":
                            // A self-closing element such as <Id/> has no text node, so the field
                            // is left as it was rather than overwritten.
                            if (reader.IsEmptyElement) break;
                            // Read moves to the element's first child, normally its text node,
                            // whose Value is the text; for <Id></Id> the next node is the end tag
                            // and Value is an empty string.
                            reader.Read();
                            string id = reader.Value;
                            value.xcsik = id;
                            break;
                        case "TokenType":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string tokenType = reader.Value;
                            // The raw TokenType text goes through ocugm.rttse before being stored,
                            // so whatever that method does with unknown or empty text decides what
                            // pfazm becomes.
                            value.pfazm = ocugm.rttse(tokenType);
                            break;
                        case "TokenValue":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string tokenValue = reader.Value;
                            value.mcpkx = tokenValue;
                            break;
                        case "TTL":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string ttl = reader.Value;
                            // TTL is stored as text with no numeric or time conversion.
                            value.qezqh = ttl;
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Fills a ytkdx: RootFolder is read through xnyao, HighlightTerms becomes an array of lcfsx
    /// read through wrpru, and all other names go to the hydjj reader with the same object.
    /// </summary>
    internal class jyvxq : zfvls<ytkdx> {
        private hydjj baseSerializer;
        private xnyao rootFolderSerializer;
        private wrpru termSerializer;

        public static jyvxq ggxdd(string name) {
            jyvxq instance = ldtsy.mchvn<jyvxq>(name);
            if (instance == null) {
                instance = new jyvxq(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public jyvxq(string name) : base(name) {
            baseSerializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader reader, ytkdx value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string tagname = reader.LocalName;
                    switch (tagname) {
                        case "RootFolder":
                            rootFolderSerializer = xnyao.ayeyq("RootFolder");
                            value.mjlph = rootFolderSerializer.vynbh(reader.ReadSubtree());
                            fpeku(reader, "RootFolder");
                            break;
                        case "HighlightTerms":
                            // The HighlightTerms element gets its own subtree reader, which an
                            // inner loop drives with ugqqb and dspjo, so only nodes inside this
                            // element are visited when collecting Term children.
                            XmlReader _reader = reader.ReadSubtree();
                            List<lcfsx> terms = new List<lcfsx>();
                            while (ugqqb(_reader)) {
                                if (reader.NodeType == XmlNodeType.Element && _reader.LocalName == "Term") {
                                    termSerializer = wrpru.cwork("Term");
                                    // Each Term child is read from a further subtree of _reader,
                                    // and results keep document order.
                                    terms.Add(termSerializer.vynbh(_reader.ReadSubtree()));
                                    fpeku(reader, "Term");
                                }
                                dspjo(_reader);
                            }
                            // Unlike the merged arrays elsewhere in this file, this list starts
                            // empty, so a second HighlightTerms element replaces the terms of the
                            // first rather than adding to them.
                            value.qqsdh = terms.ToArray();
                            break;
                        default:
                            // Names other than RootFolder and HighlightTerms, including the paging
                            // and count fields of the base shape, are filled by hydjj on the same
                            // object.
                            baseSerializer.sblzi(reader, value);
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Fills an rynwu from Groups (through wqhce), Items (through qxxjq) and the same five paging
    /// values seen in jbnzx, each of which sets a companion boolean to true when read.
    /// </summary>
    internal class xnyao : zfvls<rynwu> {
        private wqhce groupsSerializer;
        private qxxjq itemsSerializer;

        public static xnyao ayeyq(string name) {
            xnyao instance = ldtsy.mchvn<xnyao>(name);
            if (instance == null) {
                instance = new xnyao(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public xnyao(string name) : base(name) { }

        public override void sblzi(XmlReader reader, rynwu value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Groups":
                            groupsSerializer = wqhce.gddpv("Groups");
                            // Groups and Items both assign jdjvi, so when both occur the one later
                            // in document order is what remains.
                            value.jdjvi = groupsSerializer.vynbh(reader.ReadSubtree());
                            fpeku(reader, "Groups");
                            break;
                        case "Items":
                            itemsSerializer = qxxjq.zkvxt("Items");
                            value.jdjvi = itemsSerializer.vynbh(reader.ReadSubtree());
                            fpeku(reader, "Items");
                            break;
                        case "IndexedPagingOffset":
                            // As in jbnzx, ReadContentAsInt succeeds where the reader is on an
                            // attribute or text node; the companion flag is set only after the
                            // conversion returns.
                            value.cowzk = reader.ReadContentAsInt();
                            value.tsggq = true;
                            break;
                        case "NumeratorOffset":
                            value.tjmty = reader.ReadContentAsInt();
                            value.ykvpg = true;
                            break;
                        case "AbsoluteDenominator":
                            value.mfsfo = reader.ReadContentAsInt();
                            value.larsu = true;
                            break;
                        case "IncludesLastItemInRange":
                            value.wkhka = reader.ReadContentAsBoolean();
                            value.yesmw = true;
                            break;
                        case "TotalItemsInView":
                            value.lwpfp = reader.ReadContentAsInt();
                            value.nnuoe = true;
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Fills an mbref by collecting every GroupedItems child, read through turlv, into oksld.
    /// </summary>
    internal class wqhce : zfvls<mbref> {
        private turlv groupedItemsSerializer;

        public static wqhce gddpv(string name) {
            wqhce instance = ldtsy.mchvn<wqhce>(name);
            if (instance == null) {
                instance = new wqhce(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public wqhce(string name) : base(name) { }

        public override void sblzi(XmlReader reader, mbref value) {
            if (qlyhz(reader)) dspjo(reader);
            List<tspwz> groups;
            // Existing oksld entries are copied first, so repeated calls on one mbref accumulate
            // groups instead of replacing them.
            if (value.oksld == null) groups = new List<tspwz>();
            else groups = new List<tspwz>(value.oksld);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "GroupedItems") {
                        groupedItemsSerializer = turlv.gzmjg("GroupedItems");
                        // Each GroupedItems element yields one tspwz; elements with any other name
                        // inside the group list are skipped.
                        groups.Add(groupedItemsSerializer.vynbh(reader.ReadSubtree()));
                        fpeku(reader, "GroupedItems");
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
            // Written back only after the loop completes; an exception while reading leaves the
            // earlier array in place.
            value.oksld = groups.ToArray();
        }
    }

    /// <summary>
    /// Fills a tspwz from GroupIndex, stored as raw text, and an Items child, read through qxxjq
    /// into rzdhq.
    /// </summary>
    internal class turlv : zfvls<tspwz> {
        private qxxjq itemsSerializer;

        public static turlv gzmjg(string name) {
            turlv instance = ldtsy.mchvn<turlv>(name);
            if (instance == null) {
                instance = new turlv(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public turlv(string name) : base(name) { }

        public override void sblzi(XmlReader reader, tspwz value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string tagname = reader.LocalName;
                    switch (tagname) {
                        case "GroupIndex":
                            // A self-closing GroupIndex leaves yyjkw unchanged; otherwise the
                            // following node's Value is stored without any numeric conversion.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string groupIndex = reader.Value;
                            value.yyjkw = groupIndex;
                            break;
                        case "Items":
                            itemsSerializer = qxxjq.zkvxt("Items");
                            // qxxjq returns an lqeno holding every item under this group, so a
                            // group carries its items as one nested object.
                            value.rzdhq = itemsSerializer.vynbh(reader.ReadSubtree());
                            fpeku(reader, "Items");
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Fills an lqeno by turning each of eleven item element kinds into a dudxb through its own
    /// reader and appending them all to one array, in the order they occur; unknown names are
    /// ignored.
    /// </summary>
    internal class qxxjq : zfvls<lqeno> {
        /// <summary>
        /// Each of these fields is reassigned from its factory whenever its element kind appears
        /// and is only used on the next line, so none carries state from one element to the next.
        /// </summary>
        private qsbmg messageSerializer;
        private zgasf distributionListSerializer;
        private zqzxb meetingRequestSerializer;
        private wzobo meetingMessageSerializer;
        private fzndd calendarItemSerializer;
        private igybd meetingCancellationSerializer;
        private pdgfy postItemSerializer;
        private ttjuq taskSerializer;
        private zuclf contactSerializer;
        private ddgab itemSerializer;
        private rhqje meetingResponseSerializer;

        public static qxxjq zkvxt(string name) {
            qxxjq instance = ldtsy.mchvn<qxxjq>(name);
            if (instance == null) {
                instance = new qxxjq(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public qxxjq(string name) : base(name) { }

        public override void sblzi(XmlReader reader, lqeno value) {
            if (qlyhz(reader)) dspjo(reader);
            // Existing items are kept and new ones follow them: with one item already in diyti and
            // input holding a Message then a Task, the result is the old item, the message, then
            // the task.
            List<dudxb> items;
            if (value.diyti == null) items = new List<dudxb>();
            else items = new List<dudxb>(value.diyti);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Message":
                            messageSerializer = qsbmg.tottu("Message");
                            // Every case below follows the same three steps: look up the reader by
                            // element name, deserialize the element's subtree and append the
                            // result, then call fpeku with the same name.
                            items.Add(messageSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "Message");
                            break;
                        case "DistributionList":
                            distributionListSerializer = zgasf.tfwyc("DistributionList");
                            items.Add(distributionListSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "DistributionList");
                            break;
                        case "MeetingRequest":
                            meetingRequestSerializer = zqzxb.xprsj("MeetingRequest");
                            items.Add(meetingRequestSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "MeetingRequest");
                            break;
                        case "MeetingMessage":
                            meetingMessageSerializer = wzobo.hrbzx("MeetingMessage");
                            items.Add(meetingMessageSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "MeetingMessage");
                            break;
                        case "CalendarItem":
                            calendarItemSerializer = fzndd.glydl("CalendarItem");
                            items.Add(calendarItemSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "CalendarItem");
                            break;
                        case "MeetingCancellation":
                            meetingCancellationSerializer = igybd.jcsyw("MeetingCancellation");
                            items.Add(meetingCancellationSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "MeetingCancellation");
                            break;
                        case "PostItem":
                            postItemSerializer = pdgfy.ideuv("PostItem");
                            items.Add(postItemSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "PostItem");
                            break;
                        case "Task":
                            taskSerializer = ttjuq.cnntw("Task");
                            items.Add(taskSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "Task");
                            break;
                        case "Contact":
                            contactSerializer = zuclf.lvpdu("Contact");
                            items.Add(contactSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "Contact");
                            break;
                        case "Item":
                            itemSerializer = ddgab.mgszp("Item");
                            items.Add(itemSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "Item");
                            break;
                        case "MeetingResponse":
                            meetingResponseSerializer = rhqje.fdtjh("MeetingResponse");
                            items.Add(meetingResponseSerializer.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "MeetingResponse");
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
            // Since all kinds land in one dudxb array, callers tell items apart by their runtime
            // type rather than by position.
            value.diyti = items.ToArray();
        }
    }

    /// <summary>
    /// Fills an lcfsx from two text children, Scope and Value, both stored as raw strings.
    /// </summary>
    internal class wrpru : zfvls<lcfsx> {
        public static wrpru cwork(string name) {
            wrpru instance = ldtsy.mchvn<wrpru>(name);
            if (instance == null) {
                instance = new wrpru(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public wrpru(string name) : base(name) { }

        public override void sblzi(XmlReader reader, lcfsx value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string tagname = reader.LocalName;
                    switch (tagname) {
                        case "Scope":
                            // Self-closing Scope or Value elements leave their field as it was; an
                            // open-and-close pair with no text stores an empty string.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string scope = reader.Value;
                            value.azovl = scope;
                            break;
                        case "Value":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string termValue = reader.Value;
                            value.nvrgz = termValue;
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Fills a momwn: Groups becomes an array of qdgxx read through qdrnm, PhotoUrl is stored as
    /// text, and all other names go to the hydjj reader with the same object.
    /// </summary>
    internal class duyfw : zfvls<momwn> {
        private hydjj baseSerializer;
        private qdrnm groupSerializer;

        public static duyfw slrlj(string name) {
            duyfw instance = ldtsy.mchvn<duyfw>(name);
            if (instance == null) {
                instance = new duyfw(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public duyfw(string name) : base(name) {
            baseSerializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader reader, momwn value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string tagname = reader.LocalName;
                    switch (tagname) {
                        case "Groups":
                            // As with HighlightTerms above, a subtree reader limits the inner
                            // ugqqb/dspjo loop to this Groups element while Group children are
                            // collected.
                            XmlReader _reader = reader.ReadSubtree();
                            List<qdgxx> groups = new List<qdgxx>();
                            while (ugqqb(_reader)) {
                                if (reader.NodeType == XmlNodeType.Element && _reader.LocalName == "Group") {
                                    groupSerializer = qdrnm.huakx("Group");
                                    groups.Add(groupSerializer.vynbh(_reader.ReadSubtree()));
                                    fpeku(reader, "Group");
                                }
                                dspjo(_reader);
                            }
                            // A fresh list is used, so each Groups element replaces wpgmi rather
                            // than extending it.
                            value.wpgmi = groups.ToArray();
                            break;
                        case "PhotoUrl":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string photoUrl = reader.Value;
                            value.aarnm = photoUrl;
                            break;
                        default:
                            // Everything not named Groups or PhotoUrl is delegated, so fields
                            // shared with the base shape are filled by hydjj on this same momwn.
                            baseSerializer.sblzi(reader, value);
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Fills a qdgxx from a flat set of text children: most are stored as strings, GroupType goes
    /// through jjzhp.fbmvl, IsMember and IsPinned become booleans, and JoinDate becomes a DateTime,
    /// each converted value also setting a companion flag.
    /// </summary>
    internal class qdrnm : zfvls<qdgxx> {
        public static qdrnm huakx(string name) {
            qdrnm instance = ldtsy.mchvn<qdrnm>(name);
            if (instance == null) {
                instance = new qdrnm(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public qdrnm(string name) : base(name) { }

        public override void sblzi(XmlReader reader, qdgxx value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string tagname = reader.LocalName;
                    switch (tagname) {
                        case "Alias":
                            // Each case skips self-closing elements, then steps to the child node
                            // and reads its Value; the pattern repeats for every field below.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string alias = reader.Value;
                            value.ekdfh = alias;
                            break;
                        case "CalendarUrl":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string calendarUrl = reader.Value;
                            value.hkfqh = calendarUrl;
                            break;
                        case "DisplayName":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string displayName = reader.Value;
                            value.hluzk = displayName;
                            break;
                        case "ExternalDirectoryObjectId":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string externalDirectoryObjectId = reader.Value;
                            value.gjqfn = externalDirectoryObjectId;
                            break;
                        case "GroupType":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string groupType = reader.Value;
                            // The flag is assigned after the conversion call, so if jjzhp.fbmvl
                            // throws, ztqwz stays as it was.
                            value.govuy = jjzhp.fbmvl(groupType);
                            value.ztqwz = true;
                            break;
                        case "InboxUrl":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string inboxUrl = reader.Value;
                            value.vvtzw = inboxUrl;
                            break;
                        case "IsMember":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string isMember = reader.Value;
                            // Convert.ToBoolean on a string accepts True or False in any letter
                            // case, with surrounding spaces allowed; 1, 0 or an empty string throw
                            // FormatException before the flag is set.
                            value.tbzyj = Convert.ToBoolean(isMember);
                            value.trojj = true;
                            break;
                        case "IsPinned":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string isPinned = reader.Value;
                            value.azzlz = Convert.ToBoolean(isPinned);
                            value.zuofu = true;
                            break;
                        case "JoinDate":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string joinDate = reader.Value;
                            // Convert.ToDateTime parses with the current culture's formats, so the
                            // same text can give different results or fail on machines with
                            // different culture settings.
                            value.zmaiw = Convert.ToDateTime(joinDate);
                            value.ipseg = true;
                            break;
                        case "LegacyDn":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string legacyDn = reader.Value;
                            value.lgdwn = legacyDn;
                            break;
                        case "PeopleUrl":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string peopleUrl = reader.Value;
                            value.biwrq = peopleUrl;
                            break;
                        case "PhotoUrl":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string photoUrl = reader.Value;
                            value.sllxj = photoUrl;
                            break;
                        case "SmtpAddress":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string smtpAddress = reader.Value;
                            value.hpndk = smtpAddress;
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Fills a jsoxp: a single Persona child is read through pgzef into leuyf, and any other name
    /// goes to the hydjj reader with the same object.
    /// </summary>
    internal class jhmqh : zfvls<jsoxp> {
        private hydjj baseSerializer;
        private pgzef personaSerializer;

        public static jhmqh rtqky(string name) {
            jhmqh instance = ldtsy.mchvn<jhmqh>(name);
            if (instance == null) {
                instance = new jhmqh(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public jhmqh(string name) : base(name) {
            baseSerializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader reader, jsoxp value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "Persona") {
                        personaSerializer = pgzef.oatue("Persona");
                        // Plain assignment, so with several Persona elements only the last one
                        // read is kept.
                        value.leuyf = personaSerializer.vynbh(reader.ReadSubtree());
                        fpeku(reader, "Persona");
                    }
                    else baseSerializer.sblzi(reader, value);
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Fills an njzcq: People becomes an array of bmfbt read through pgzef, three integer counts
    /// are stored with companion flags, and other names go to the hydjj reader.
    /// </summary>
    internal class tjxnx : zfvls<njzcq> {
        private hydjj baseSerializer;
        private pgzef personaSerializer;

        public static tjxnx vrgxa(string name) {
            tjxnx instance = ldtsy.mchvn<tjxnx>(name);
            if (instance == null) {
                instance = new tjxnx(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public tjxnx(string name) : base(name) {
            baseSerializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader reader, njzcq value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string tagname = reader.LocalName;
                    switch (tagname) {
                        case "People":
                            // The subtree reader keeps the inner loop inside People, where each
                            // Persona child is read from its own nested subtree and added in
                            // document order.
                            XmlReader _reader = reader.ReadSubtree();
                            List<bmfbt> people = new List<bmfbt>();
                            while (ugqqb(_reader)) {
                                if (reader.NodeType == XmlNodeType.Element && _reader.LocalName == "Persona") {
                                    personaSerializer = pgzef.oatue("Persona");
                                    people.Add(personaSerializer.vynbh(_reader.ReadSubtree()));
                                    fpeku(reader, "Persona");
                                }
                                dspjo(_reader);
                            }
                            // A fresh list each time, so a later People element replaces the
                            // earlier array.
                            value.uqgxd = people.ToArray();
                            break;
                        case "TotalNumberOfPeopleInView":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string totalNumberOfPeople = reader.Value;
                            // Convert.ToInt32 turns text such as 25 into 25 and -1 into -1;
                            // non-numeric text throws FormatException and values outside the int
                            // range throw OverflowException, in both cases before maihx is set.
                            value.vtwhi = Convert.ToInt32(totalNumberOfPeople);
                            value.maihx = true;
                            break;
                        case "FirstMatchingRowIndex":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string firstMatchingRowIndex = reader.Value;
                            value.udypv = Convert.ToInt32(firstMatchingRowIndex);
                            value.osbbh = true;
                            break;
                        case "FirstLoadedRowIndex":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string firstLoadedRowIndex = reader.Value;
                            value.kfglg = Convert.ToInt32(firstLoadedRowIndex);
                            value.fcioe = true;
                            break;
                        default:
                            // Anything other than People and the three counts falls through to
                            // hydjj, which receives the same njzcq.
                            baseSerializer.sblzi(reader, value);
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Fills an ifrut: Conversations becomes an array of rjrff read through tbvty, HighlightTerms
    /// an array of lcfsx read through wrpru, TotalConversationsInView and IndexedOffset integers
    /// with companion flags, and everything else goes to the hydjj reader.
    /// </summary>
    internal class afwih : zfvls<ifrut> {
        private hydjj baseSerializer;
        private tbvty conversationSerializer;
        private wrpru termSerializer;

        public static afwih glwaj(string name) {
            afwih instance = ldtsy.mchvn<afwih>(name);
            if (instance == null) {
                instance = new afwih(name);
                ldtsy.pqxye(instance);
            }
            return instance;
        }

        public afwih(string name) : base(name) {
            baseSerializer = hydjj.tseml(null);
        }

        public override void sblzi(XmlReader reader, ifrut value) {
            if (qlyhz(reader)) dspjo(reader);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    string tagname = reader.LocalName;
                    switch (tagname) {
                        case "Conversations":
                            // The subtree reader limits the inner loop to this Conversations
                            // element; each Conversation child is read from its own nested
                            // subtree.
                            XmlReader _reader = reader.ReadSubtree();
                            List<rjrff> conversations = new List<rjrff>();
                            while (ugqqb(_reader)) {
                                if (reader.NodeType == XmlNodeType.Element && _reader.LocalName == "Conversation") {
                                    conversationSerializer = tbvty.xorus("Conversation");
                                    conversations.Add(conversationSerializer.vynbh(_reader.ReadSubtree()));
                                    fpeku(reader, "Conversation");
                                }
                                dspjo(_reader);
                            }
                            // Built from an empty list, so a second Conversations element replaces
                            // the first array.
                            value.gpbwx = conversations.ToArray();
                            break;
                        case "HighlightTerms":
                            // A separate name is needed because locals declared in different
                            // switch sections share one scope, so declaring _reader again here
                            // would not compile.
                            XmlReader __reader = reader.ReadSubtree();
                            List<lcfsx> terms = new List<lcfsx>();
                            while (ugqqb(__reader)) {
                                if (reader.NodeType == XmlNodeType.Element && __reader.LocalName == "Term") {
                                    termSerializer = wrpru.cwork("Term");
                                    terms.Add(termSerializer.vynbh(__reader.ReadSubtree()));
                                    fpeku(reader, "Term");
                                }
                                dspjo(__reader);
                            }
                            // Like the conversations array, kcxve is replaced rather than extended
                            // when HighlightTerms repeats.
                            value.kcxve = terms.ToArray();
                            break;
                        case "TotalConversationsInView":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string totalConversations = reader.Value;
                            // Convert.ToInt32 throws on empty, non-numeric or out-of-range text,
                            // leaving both djmsi and svejv unchanged; IndexedOffset below follows
                            // the same rule.
                            value.djmsi = Convert.ToInt32(totalConversations);
                            value.svejv = true;
                            break;
                        case "IndexedOffset":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string indexedOffset = reader.Value;
                            value.tizbh = Convert.ToInt32(indexedOffset);
                            value.upabe = true;
                            break;
                        default:
                            // Delegation passes this same ifrut, so fields shared with the base
                            // shape are filled in place by hydjj.
                            baseSerializer.sblzi(reader, value);
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }
    }

}
