/*
 * Reads parts of an XML request into object graphs. Each class walks one element with an XmlReader
 * and matches nodes by local name, copying their values into fields of a target object. Child
 * elements go to other readers through reader.ReadSubtree() and that reader's weocm, and the outer
 * reader is then passed to fwmup with the same element name. Every class gets its instances
 * through a static Get: it asks kyvmi.pzgoh for one, and if that returns null it constructs one
 * and passes it to kyvmi.dzxae. BaseGroupByReader and ChangeDescriptionReader hold parsing shared
 * by several readers and are called on the caller's own XmlReader.
 */
namespace kdbmv {
using System;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// Fills an nqjex from three named boolean values and from the text content the loop reaches.
/// </summary>
internal class QueryStringReader : wmkpm<nqjex> {
    /// <summary>
    /// Returns the reader kyvmi.pzgoh finds for elementName; when that is null, it builds a new
    /// reader and hands it to kyvmi.dzxae before returning it.
    /// </summary>
    public static QueryStringReader Get (string elementName) {
        QueryStringReader reader = kyvmi.pzgoh<QueryStringReader>(elementName);
        if (reader == null) {
            reader = new QueryStringReader (elementName);
            kyvmi.dzxae (reader);
        }
        return reader;
    }
    public QueryStringReader (string elementName) : base (elementName) {
    }
    /// <summary>
    /// If jxunj reports true for the starting position, yvdwq runs once first, so the loop's first
    /// pass sees the node that step leaves the reader on.
    /// </summary>
    public override void acrsd (XmlReader reader, nqjex queryString) {
        if (jxunj (reader)) {
            yvdwq(reader);
        }
        do {
            // Both attribute and element nodes reach the switch, so each name is matched whichever
            // way it appears.
            if ( reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute ) {
                switch (reader.LocalName) {
                case "ResetCache":
                    // ReadContentAsBoolean uses the XML Schema boolean form: "true" or "1" give
                    // true, "false" or "0" give false, surrounding whitespace is ignored, and any
                    // other text makes it throw.
                    queryString.eolef= reader.ReadContentAsBoolean();
                    // knqgg is set to true only when ResetCache is read here, so it marks that the
                    // name appeared; when the name is absent it keeps its earlier value. The next
                    // two cases pair their values with flags in the same way.
                    queryString.knqgg= true;
                    break;
                case "ReturnHighlightTerms":
                    queryString.purxv= reader.ReadContentAsBoolean();
                    queryString.qmmuv= true;
                    break;
                case "ReturnDeletedItems":
                    queryString.hlwey= reader.ReadContentAsBoolean();
                    queryString.ypzml= true;
                    break;
                }
            }
            // Every text node the loop stops on overwrites zyact, so if several are seen only the
            // last one is kept.
            if ( reader.NodeType==XmlNodeType.Text ) {
                queryString.zyact= reader.Value;
            }
            // yqwke comes from the base reader; when it is true, yvdwq advances the reader after
            // each node and before mnarx decides whether to continue.
            if (yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills a buzdc with one field reference in khkgm and the converted Order value in dghec.
/// </summary>
internal class FieldOrderReader : wmkpm<buzdc> {
    /// <summary>
    /// These sub-reader fields are reassigned on each matching element and used only inside that
    /// case. Because they are instance fields, the last value stays set between calls.
    /// </summary>
    dvbfy extendedFieldUriReader;
    nbhel fieldUriReader;
    uxlxy indexedFieldUriReader;
    public static FieldOrderReader Get (string elementName) {
        FieldOrderReader reader = kyvmi.pzgoh<FieldOrderReader>(elementName);
        if (reader == null) {
            reader = new FieldOrderReader (elementName);
            kyvmi.dzxae (reader);
        }
        return reader;
    }
    public FieldOrderReader (string elementName) : base (elementName) {
    }
    public override void acrsd (XmlReader reader, buzdc fieldOrder) {
        if (jxunj (reader)) {
            yvdwq(reader);
        }
        do {
            if ( reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute ) {
                switch (reader.LocalName) {
                case "ExtendedFieldURI":
                    extendedFieldUriReader = dvbfy.nshkc ("ExtendedFieldURI");
                    // ReadSubtree gives weocm a reader limited to this element and its
                    // descendants. Once that reader is closed, XmlReader leaves the outer reader
                    // on this element's end tag. All three URI kinds write khkgm, so if more than
                    // one appears, only the last one read is kept.
                    fieldOrder.khkgm = extendedFieldUriReader.weocm (reader.ReadSubtree());
                    // Each subtree read is followed by fwmup on the outer reader with the same
                    // element name; every child-element case keeps this pairing.
                    fwmup(reader, "ExtendedFieldURI");
                    break;
                case "FieldURI":
                    fieldUriReader = nbhel.cxtvv ("FieldURI");
                    fieldOrder.khkgm = fieldUriReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "FieldURI");
                    break;
                case "IndexedFieldURI":
                    indexedFieldUriReader = uxlxy.pehzm ("IndexedFieldURI");
                    fieldOrder.khkgm = indexedFieldUriReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "IndexedFieldURI");
                    break;
                case "Order":
                    // The Order text goes to slbky.uswba exactly as read, with no trimming or case
                    // change here.
                    string order = reader.ReadContentAsString();
                    fieldOrder.dghec = slbky.uswba (order);
                    break;
                }
            }
            if (yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills an hxwgh with one field reference in dnsmw and the converted Aggregate value in lgcmv.
/// </summary>
internal class AggregateOnReader : wmkpm<hxwgh> {
    dvbfy extendedFieldUriReader;
    uxlxy indexedFieldUriReader;
    nbhel fieldUriReader;
    public static AggregateOnReader Get (string elementName) {
        AggregateOnReader reader = kyvmi.pzgoh<AggregateOnReader>(elementName);
        if (reader == null) {
            reader = new AggregateOnReader (elementName);
            kyvmi.dzxae (reader);
        }
        return reader;
    }
    public AggregateOnReader (string elementName) : base (elementName) {
    }
    public override void acrsd (XmlReader reader, hxwgh aggregateOn) {
        if (jxunj (reader)) {
            yvdwq(reader);
        }
        do {
            if ( reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute ) {
                switch (reader.LocalName) {
                case "ExtendedFieldURI":
                    extendedFieldUriReader = dvbfy.nshkc ("ExtendedFieldURI");
                    // As in FieldOrderReader, each URI kind overwrites dnsmw, so only the last one
                    // read remains.
                    aggregateOn.dnsmw = extendedFieldUriReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "ExtendedFieldURI");
                    break;
                case "IndexedFieldURI":
                    indexedFieldUriReader = uxlxy.pehzm ("IndexedFieldURI");
                    aggregateOn.dnsmw = indexedFieldUriReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "IndexedFieldURI");
                    break;
                case "FieldURI":
                    fieldUriReader = nbhel.cxtvv ("FieldURI");
                    aggregateOn.dnsmw = fieldUriReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "FieldURI");
                    break;
                case "Aggregate":
                    string aggregate = reader.ReadContentAsString();
                    // The Aggregate string is passed to infaa.pikyi with no checking beforehand.
                    aggregateOn.lgcmv = infaa.pikyi (aggregate);
                    break;
                }
            }
            if (yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Derives from vfxam instead of wmkpm, so it has no acrsd override. Other readers call
/// ReadGroupByBase directly with their own target, which must be usable as a brply.
/// </summary>
internal class BaseGroupByReader : vfxam {
    public static BaseGroupByReader Get (string elementName) {
        BaseGroupByReader reader = kyvmi.pzgoh<BaseGroupByReader>(elementName);
        if (reader == null) {
            reader = new BaseGroupByReader (elementName);
            kyvmi.dzxae (reader);
        }
        return reader;
    }
    public BaseGroupByReader (string elementName) : base (elementName) {
    }
    /// <summary>
    /// Acts only on an Order node; any other node is passed over and rtjdu stays unchanged. It runs
    /// its own read loop on the caller's reader, so the caller resumes from wherever this loop
    /// stops.
    /// </summary>
    public void ReadGroupByBase (XmlReader reader, brply groupBy) {
        if (jxunj (reader)) {
            yvdwq(reader);
        }
        do {
            if ( reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute ) {
                if (reader.LocalName=="Order" ) {
                    string order = reader.ReadContentAsString();
                    // Same conversion as Order in FieldOrderReader, but the result is stored in
                    // rtjdu of the shared group-by base.
                    groupBy.rtjdu = slbky.uswba (order);
                }
            }
            if (yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills an xootp. StandardGroupBy is handled here; every other element or attribute node goes to
/// the shared base reader, which acts only on Order.
/// </summary>
internal class DistinguishedGroupByReader : wmkpm<xootp> {
    BaseGroupByReader baseGroupByReader;
    public static DistinguishedGroupByReader Get (string elementName) {
        DistinguishedGroupByReader reader = kyvmi.pzgoh<DistinguishedGroupByReader>(elementName);
        if (reader == null) {
            reader = new DistinguishedGroupByReader (elementName);
            kyvmi.dzxae (reader);
        }
        return reader;
    }
    public DistinguishedGroupByReader (string elementName) : base (elementName) {
        // The base reader is fetched through Get with a null element name and is used only through
        // ReadGroupByBase.
        baseGroupByReader = BaseGroupByReader.Get (null);
    }
    public override void acrsd (XmlReader reader, xootp groupBy) {
        if (jxunj (reader)) {
            yvdwq(reader);
        }
        do {
            if ( reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute ) {
                if (reader.LocalName=="StandardGroupBy" ) {
                    // An empty element such as <StandardGroupBy/> has no content node, so hrnxp is
                    // left untouched. Otherwise Read moves to the first child node; for
                    // <StandardGroupBy>X</StandardGroupBy>, that is the text node, and xfxki.xspfa
                    // receives "X".
                    if ( !reader.IsEmptyElement ) {
                        reader.Read();
                        string value = reader.Value;
                        groupBy.hrnxp = xfxki.xspfa (value);
                    }
                } else {
                    // ReadGroupByBase runs a nested loop on this same reader, so this loop's yqwke
                    // and mnarx steps continue from the position that loop leaves.
                    baseGroupByReader.ReadGroupByBase (reader, groupBy);
                }
            }
            if (yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills an emeiq with a field reference in lxypl, an AggregateOn result in jlmcq, and, through the
/// base reader, the Order value.
/// </summary>
internal class GroupByReader : wmkpm<emeiq> {
    BaseGroupByReader baseGroupByReader;
    nbhel fieldUriReader;
    dvbfy extendedFieldUriReader;
    uxlxy indexedFieldUriReader;
    AggregateOnReader aggregateOnReader;
    public static GroupByReader Get (string elementName) {
        GroupByReader reader = kyvmi.pzgoh<GroupByReader>(elementName);
        if (reader == null) {
            reader = new GroupByReader (elementName);
            kyvmi.dzxae (reader);
        }
        return reader;
    }
    public GroupByReader (string elementName) : base (elementName) {
        // As in DistinguishedGroupByReader, the shared base reader is fetched once, when a new
        // instance is constructed.
        baseGroupByReader = BaseGroupByReader.Get (null);
    }
    public override void acrsd (XmlReader reader, emeiq groupBy) {
        if (jxunj (reader)) {
            yvdwq(reader);
        }
        do {
            if ( reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute ) {
                switch (reader.LocalName) {
                case "FieldURI":
                    fieldUriReader = nbhel.cxtvv ("FieldURI");
                    // The three URI kinds all write lxypl, so the last one read is kept.
                    groupBy.lxypl = fieldUriReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "FieldURI");
                    break;
                case "ExtendedFieldURI":
                    extendedFieldUriReader = dvbfy.nshkc ("ExtendedFieldURI");
                    groupBy.lxypl = extendedFieldUriReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "ExtendedFieldURI");
                    break;
                case "IndexedFieldURI":
                    indexedFieldUriReader = uxlxy.pehzm ("IndexedFieldURI");
                    groupBy.lxypl = indexedFieldUriReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "IndexedFieldURI");
                    break;
                case "AggregateOn":
                    // AggregateOnReader is fetched by name each time this element appears, the
                    // same way the URI readers are.
                    aggregateOnReader = AggregateOnReader.Get ("AggregateOn");
                    groupBy.jlmcq = aggregateOnReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "AggregateOn");
                    break;
                default:
                    // Names not listed above, including Order, go to the base reader. It acts only
                    // on Order, so any other unknown name sets nothing there.
                    baseGroupByReader.ReadGroupByBase (reader, groupBy);
                    break;
                }
            }
            if (yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills an fhwdy with one of three id kinds in hedsx and an array of update entries in yydtr.
/// </summary>
internal class ItemChangeReader : wmkpm<fhwdy> {
    czfdu itemIdReader;
    fjmyu recurringMasterItemIdReader;
    ixxjp occurrenceItemIdReader;
    zhovd setItemFieldReader;
    AppendToItemFieldReader appendToItemFieldReader;
    gblqo deleteItemFieldReader;
    public static ItemChangeReader Get (string elementName) {
        ItemChangeReader reader = kyvmi.pzgoh<ItemChangeReader>(elementName);
        if (reader == null) {
            reader = new ItemChangeReader (elementName);
            kyvmi.dzxae (reader);
        }
        return reader;
    }
    public ItemChangeReader (string elementName) : base (elementName) {
    }
    public override void acrsd (XmlReader reader, fhwdy itemChange) {
        if (jxunj (reader)) {
            yvdwq(reader);
        }
        do {
            if ( reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute ) {
                switch (reader.LocalName) {
                // ItemId, RecurringMasterItemId and OccurrenceItemId all write hedsx, so the last
                // id element read is the one kept.
                case "ItemId":
                    itemIdReader = czfdu.aflis ("ItemId");
                    itemChange.hedsx = itemIdReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "ItemId");
                    break;
                case "RecurringMasterItemId":
                    recurringMasterItemIdReader = fjmyu.hxmjk ("RecurringMasterItemId");
                    itemChange.hedsx = recurringMasterItemIdReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "RecurringMasterItemId");
                    break;
                case "OccurrenceItemId":
                    occurrenceItemIdReader = ixxjp.slzbf ("OccurrenceItemId");
                    itemChange.hedsx = occurrenceItemIdReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "OccurrenceItemId");
                    break;
                case "Updates": {
                    // Updates are read through their own subtree reader. biwiw controls that loop
                    // and yvdwq advances it at the end of each pass, so entries are collected in
                    // document order.
                    XmlReader updatesReader = reader.ReadSubtree();
                    // A new list is made for each Updates element, so a second Updates replaces
                    // the first array. With no recognised children the result is an empty array,
                    // not null, because ToArray always returns an array.
                    List<fdmli> changes = new List <fdmli> ();
                    while ( biwiw(updatesReader) ) {
                        if ( reader.NodeType==XmlNodeType.Element ) {
                            switch (updatesReader.LocalName) {
                            case "SetItemField":
                                setItemFieldReader = zhovd.krhia ("SetItemField");
                                // Each update result is cast to fdmli before it is added, so every
                                // entry in yydtr is typed as an fdmli whichever reader produced
                                // it. Unrecognised child names add nothing.
                                changes.Add ((fdmli) setItemFieldReader.weocm (updatesReader.ReadSubtree()));
                                fwmup(reader, "SetItemField");
                                break;
                            case "AppendToItemField":
                                // This update kind is fetched through AppendToItemFieldReader.Get;
                                // the other two come from static factories on zhovd and gblqo.
                                appendToItemFieldReader = AppendToItemFieldReader.Get ("AppendToItemField");
                                changes.Add ((fdmli) appendToItemFieldReader.weocm (updatesReader.ReadSubtree()));
                                fwmup(reader, "AppendToItemField");
                                break;
                            case "DeleteItemField":
                                deleteItemFieldReader = gblqo.jfrqn ("DeleteItemField");
                                changes.Add ((fdmli) deleteItemFieldReader.weocm (updatesReader.ReadSubtree()));
                                fwmup(reader, "DeleteItemField");
                                break;
                            }
                        }
                        yvdwq(updatesReader);
                    }
                    itemChange.yydtr = changes.ToArray();
                    break;
                }
                }
            }
            if (yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

internal class ChangeDescriptionReader : vfxam {
    uxlxy indexedFieldUriReader;
    dvbfy extendedFieldUriReader;
    nbhel fieldUriReader;
    public static ChangeDescriptionReader Get (string elementName) {
        ChangeDescriptionReader reader = kyvmi.pzgoh<ChangeDescriptionReader>(elementName);
        if (reader == null) {
            reader = new ChangeDescriptionReader (elementName);
            kyvmi.dzxae (reader);
        }
        return reader;
    }
    public ChangeDescriptionReader (string elementName) : base (elementName) {
    }
    /// <summary>
    /// Takes any target usable as a jubsy, which is how both fdmli and suxey objects reach it. All
    /// three URI kinds write apekx, so the last one read is kept.
    /// </summary>
    public void ReadChangeDescription (XmlReader reader, jubsy changeDescription) {
        if (jxunj (reader)) {
            yvdwq(reader);
        }
        do {
            if ( reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute ) {
                switch (reader.LocalName) {
                case "IndexedFieldURI":
                    indexedFieldUriReader = uxlxy.pehzm ("IndexedFieldURI");
                    changeDescription.apekx = indexedFieldUriReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "IndexedFieldURI");
                    break;
                case "ExtendedFieldURI":
                    extendedFieldUriReader = dvbfy.nshkc ("ExtendedFieldURI");
                    changeDescription.apekx = extendedFieldUriReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "ExtendedFieldURI");
                    break;
                case "FieldURI":
                    fieldUriReader = nbhel.cxtvv ("FieldURI");
                    changeDescription.apekx = fieldUriReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "FieldURI");
                    break;
                }
            }
            if (yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills an fdmli by passing every element or attribute node it stops on to the shared
/// ChangeDescriptionReader.
/// </summary>
internal class ItemChangeDescriptionReader : wmkpm<fdmli> {
    ChangeDescriptionReader changeDescriptionReader;
    public static ItemChangeDescriptionReader Get (string elementName) {
        ItemChangeDescriptionReader reader = kyvmi.pzgoh<ItemChangeDescriptionReader>(elementName);
        if (reader == null) {
            reader = new ItemChangeDescriptionReader (elementName);
            kyvmi.dzxae (reader);
        }
        return reader;
    }
    public ItemChangeDescriptionReader (string elementName) : base (elementName) {
        // The shared reader is obtained with a null element name, as the group-by readers do for
        // their base.
        changeDescriptionReader = ChangeDescriptionReader.Get (null);
    }
    public override void acrsd (XmlReader reader, fdmli changeDescription) {
        if (jxunj (reader)) {
            yvdwq(reader);
        }
        do {
            if ( reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute ) {
                // Each call runs a full nested loop on the same reader before control returns to
                // this loop's yqwke and mnarx steps.
                changeDescriptionReader.ReadChangeDescription (reader, changeDescription);
            }
            if (yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Fills an mzvlr with one item element in avtnd; any other name goes to the item
/// change-description reader, which records the field reference in apekx. The target must be usable
/// as an fdmli, because it is passed to that reader's acrsd.
/// </summary>
internal class AppendToItemFieldReader : wmkpm<mzvlr> {
    ItemChangeDescriptionReader itemChangeDescriptionReader;
    tgcgs taskReader;
    gtmyj postItemReader;
    pddrg itemReader;
    qtidj meetingCancellationReader;
    sibqm messageReader;
    zrixu calendarItemReader;
    rtmfr contactReader;
    htldj distributionListReader;
    xivpf meetingMessageReader;
    fzvmw meetingRequestReader;
    uctcd meetingResponseReader;
    public static AppendToItemFieldReader Get (string elementName) {
        AppendToItemFieldReader reader = kyvmi.pzgoh<AppendToItemFieldReader>(elementName);
        if (reader == null) {
            reader = new AppendToItemFieldReader (elementName);
            kyvmi.dzxae (reader);
        }
        return reader;
    }
    public AppendToItemFieldReader (string elementName) : base (elementName) {
        // This reader is fetched once, when a new instance is constructed; the item readers below
        // are fetched by name each time their element appears.
        itemChangeDescriptionReader = ItemChangeDescriptionReader.Get (null);
    }
    public override void acrsd (XmlReader reader, mzvlr appendToItemField) {
        if (jxunj (reader)) {
            yvdwq(reader);
        }
        do {
            if ( reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute ) {
                switch (reader.LocalName) {
                case "Task":
                    taskReader = tgcgs.ygzrz ("Task");
                    // Every item kind writes avtnd, so if more than one item element appears, only
                    // the last one is kept.
                    appendToItemField.avtnd = taskReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "Task");
                    break;
                case "PostItem":
                    postItemReader = gtmyj.cmqqt ("PostItem");
                    appendToItemField.avtnd = postItemReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "PostItem");
                    break;
                case "Item":
                    itemReader = pddrg.givjp ("Item");
                    appendToItemField.avtnd = itemReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "Item");
                    break;
                case "MeetingCancellation":
                    meetingCancellationReader = qtidj.mntqn ("MeetingCancellation");
                    appendToItemField.avtnd = meetingCancellationReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "MeetingCancellation");
                    break;
                case "Message":
                    messageReader = sibqm.vhbna ("Message");
                    appendToItemField.avtnd = messageReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "Message");
                    break;
                case "CalendarItem":
                    calendarItemReader = zrixu.piosj ("CalendarItem");
                    appendToItemField.avtnd = calendarItemReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "CalendarItem");
                    break;
                case "Contact":
                    contactReader = rtmfr.dqtrc ("Contact");
                    appendToItemField.avtnd = contactReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "Contact");
                    break;
                case "DistributionList":
                    distributionListReader = htldj.xbzdy ("DistributionList");
                    appendToItemField.avtnd = distributionListReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "DistributionList");
                    break;
                case "MeetingMessage":
                    meetingMessageReader = xivpf.ghunt ("MeetingMessage");
                    appendToItemField.avtnd = meetingMessageReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "MeetingMessage");
                    break;
                case "MeetingRequest":
                    meetingRequestReader = fzvmw.ahhzh ("MeetingRequest");
                    appendToItemField.avtnd = meetingRequestReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "MeetingRequest");
                    break;
                case "MeetingResponse":
                    meetingResponseReader = uctcd.kjevu ("MeetingResponse");
                    appendToItemField.avtnd = meetingResponseReader.weocm (reader.ReadSubtree());
                    fwmup(reader, "MeetingResponse");
                    break;
                default:
                    // Calling acrsd here starts that reader's own jxunj check and loop at the
                    // current node, nested inside this loop.
                    itemChangeDescriptionReader.acrsd (reader, appendToItemField);
                    break;
                }
            }
            if (yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}

/// <summary>
/// Does for suxey targets what ItemChangeDescriptionReader does for fdmli, sending every element or
/// attribute node to the same shared ChangeDescriptionReader.
/// </summary>
internal class FolderChangeDescriptionReader : wmkpm<suxey> {
    ChangeDescriptionReader changeDescriptionReader;
    public static FolderChangeDescriptionReader Get (string elementName) {
        FolderChangeDescriptionReader reader = kyvmi.pzgoh<FolderChangeDescriptionReader>(elementName);
        if (reader == null) {
            reader = new FolderChangeDescriptionReader (elementName);
            kyvmi.dzxae (reader);
        }
        return reader;
    }
    public FolderChangeDescriptionReader (string elementName) : base (elementName) {
        changeDescriptionReader = ChangeDescriptionReader.Get (null);
    }
    public override void acrsd (XmlReader reader, suxey changeDescription) {
        if (jxunj (reader)) {
            yvdwq(reader);
        }
        do {
            if ( reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute ) {
                // As in the item version, the nested loop decides where the reader stands when
                // this loop's yqwke and mnarx steps run.
                changeDescriptionReader.ReadChangeDescription (reader, changeDescription);
            }
            if (yqwke) {
                yvdwq(reader);
            }
        } while (mnarx(reader));
    }
}
}
