/*
 * Turns XML elements into objects. Each reader class here binds one target type and walks the
 * child nodes of the current element with an XmlReader. A recognized child is copied into a field
 * of the target in one of two ways: as text, an Int32, bytes or a boolean, or by handing that
 * child's subtree to another reader obtained from its static factory. Each reader's static factory
 * works through ldtsy, keyed by XML namespace, and registers a new instance there when none is
 * found. Any child name that no case matches goes to a znoru reader through caxkj, together with
 * the same target object. Positioning and advancing rely on the zfvls helpers qlyhz, dspjo, rvymr
 * and kqgdt.
 */
using System;

using System.Collections.Generic;

using System.Xml;



namespace gnyis
{

/// <summary>
/// Reads an xxirt. A Mailbox child is parsed by an oxxxt reader into fhnjm, and a UserOofSettings
/// child by a kdyrh reader into gflwp. Every other element or attribute is passed to the base
/// reader.
/// </summary>
internal class ojaau : zfvls<xxirt>
{
    /// <summary>
    /// Fallback for names no case matches. It is built once in the constructor from
    /// znoru.zyxdh(null) and kept for the life of the instance, which may be reused through the
    /// namespace registry.
    /// </summary>
    private znoru baseReader;
    /// <summary>
    /// Holds the oxxxt reader fetched for the most recent Mailbox child. It is obtained again from
    /// the factory on every match, not in the constructor.
    /// </summary>
    private oxxxt mailboxReader;
    private kdyrh oofSettingsReader;

    /// <summary>
    /// Lookup-or-create keyed by XmlNamespace. ldtsy.mchvn is asked first, and only when it returns
    /// null is a new reader built and handed to pqxye for registration. Later calls with the same
    /// namespace can then get the registered object back instead of constructing another.
    /// </summary>
    public static ojaau chqxn(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<ojaau>(XmlNamespace);
        if (xs == null)
        {
            xs = new ojaau(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    /// <summary>
    /// Gives the namespace to zfvls and prepares only the fallback reader. Sub-reader fields stay
    /// null until their element appears.
    /// </summary>
    public ojaau(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// Fills obj from the children of the current element. qlyhz decides whether dspjo must first
    /// move the reader. Each pass then looks at one node, and the loop repeats while kqgdt returns
    /// true. Only element and attribute nodes can change obj; other node types just pass through to
    /// the advance step.
    /// </summary>
    public override void sblzi(XmlReader r, xxirt obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            // Matching uses LocalName only, so the prefix and namespace of a child play no part in
            // which case runs.
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    case "Mailbox":
                        mailboxReader = oxxxt.fdzev("Mailbox");
                        // ReadSubtree gives the child reader a view bounded by this Mailbox
                        // element, so it cannot consume siblings. fpeku is called with the same
                        // name only after vynbh has returned.
                        obj.fhnjm = mailboxReader.vynbh(r.ReadSubtree());
                        fpeku(r, "Mailbox");
                        break;

                    case "UserOofSettings":
                        oofSettingsReader = kdyrh.qrnyq("UserOofSettings");
                        obj.gflwp = oofSettingsReader.vynbh(r.ReadSubtree());
                        fpeku(r, "UserOofSettings");
                        break;

                    // Unknown names reach the base reader with the same obj, so fields that case
                    // does not set can still be filled there.
                    default:
                        baseReader.caxkj(r, obj);
                        break;
                }
            }

            // rvymr is tested after every node. When it is set, dspjo advances the reader before
            // kqgdt decides whether another pass follows.
            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads an erodt whose only own child is Mailbox, parsed by oxxxt into elsnv. It uses the same
/// loop as ojaau, with an if in place of the switch.
/// </summary>
internal class ymeli : zfvls<erodt>
{
    private znoru baseReader;
    private oxxxt mailboxReader;

    /// <summary>
    /// Same namespace-keyed lookup-or-create as the other factories here, returning a ymeli.
    /// </summary>
    public static ymeli pxhci(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<ymeli>(XmlNamespace);
        if (xs == null)
        {
            xs = new ymeli(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public ymeli(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// On each element or attribute node, either the Mailbox path runs or the base reader gets the
    /// node, never both.
    /// </summary>
    public override void sblzi(XmlReader r, erodt obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                if (r.LocalName == "Mailbox")
                {
                    mailboxReader = oxxxt.fdzev("Mailbox");
                    obj.elsnv = mailboxReader.vynbh(r.ReadSubtree());
                    fpeku(r, "Mailbox");
                }
                else
                {
                    this.baseReader.caxkj(r, obj);
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a yoxlu. TimeZone goes through imymu into bvaxo, MailboxDataArray becomes an array of
/// pprbw in ooqop, FreeBusyViewOptions goes through iwyof into rgcqx, and SuggestionsViewOptions
/// through qnxcw into unfua.
/// </summary>
internal class upvcg : zfvls<yoxlu>
{
    private znoru baseReader;
    private imymu timeZoneReader;
    /// <summary>
    /// Reassigned once per MailboxData item inside the array loop, so after parsing it holds the
    /// reader used for the last item.
    /// </summary>
    private sblnt mailboxDataReader;
    private iwyof freeBusyOptionsReader;
    private qnxcw suggestionsOptionsReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning a registered upvcg when one exists.
    /// </summary>
    public static upvcg bjkbc(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<upvcg>(XmlNamespace);
        if (xs == null)
        {
            xs = new upvcg(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public upvcg(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// Four named children are handled here; all other names fall to the base reader.
    /// </summary>
    public override void sblzi(XmlReader r, yoxlu obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    case "TimeZone":
                        timeZoneReader = imymu.diigq("TimeZone");
                        obj.bvaxo = timeZoneReader.vynbh(r.ReadSubtree());
                        fpeku(r, "TimeZone");
                        break;

                    // The wrapper element is read through its own subtree reader, which ugqqb
                    // steps through. Each MailboxData element is parsed from a further nested
                    // subtree and appended, and dspjo then moves the subtree reader on.
                    case "MailboxDataArray":
                        var subtree = r.ReadSubtree();

                        // Items keep document order. For example, two MailboxData children give an
                        // array of length 2, with the first child at index 0.
                        var items = new List<pprbw>();

                        while (ugqqb(subtree))
                        {
                            if (r.NodeType == XmlNodeType.Element && subtree.LocalName == "MailboxData")
                            {
                                mailboxDataReader = sblnt.godhn("MailboxData");
                                items.Add(mailboxDataReader.vynbh(subtree.ReadSubtree()));
                                fpeku(r, "MailboxData");
                            }
                            dspjo(subtree);
                        }
                        // Assigned even when the list is empty, so a wrapper with no MailboxData
                        // children leaves ooqop as an empty array rather than null.
                        obj.ooqop = items.ToArray();
                        break;

                    case "FreeBusyViewOptions":
                        freeBusyOptionsReader = iwyof.ahqjt("FreeBusyViewOptions");
                        obj.rgcqx = freeBusyOptionsReader.vynbh(r.ReadSubtree());
                        fpeku(r, "FreeBusyViewOptions");
                        break;

                    case "SuggestionsViewOptions":
                        suggestionsOptionsReader = qnxcw.keeyh("SuggestionsViewOptions");
                        obj.unfua = suggestionsOptionsReader.vynbh(r.ReadSubtree());
                        fpeku(r, "SuggestionsViewOptions");
                        break;

                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a zosgq. ItemShape (via ylhhq) and SyncFolderId (via dbqdo) are nested objects. SyncState
/// is text, Ignore is a list of ItemId objects, MaxChangesReturned is an int, and SyncScope is
/// converted by rfkil.
/// </summary>
internal class snyzv : zfvls<zosgq>
{
    private znoru baseReader;
    private ylhhq itemShapeReader;
    private dbqdo syncFolderIdReader;
    private pdglg itemIdReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning a snyzv.
    /// </summary>
    public static snyzv efzsn(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<snyzv>(XmlNamespace);
        if (xs == null)
        {
            xs = new snyzv(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public snyzv(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// Besides nested readers, this loop reads text values in place with r.Read().
    /// </summary>
    public override void sblzi(XmlReader r, zosgq obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    case "ItemShape":
                        itemShapeReader = ylhhq.sogzz("ItemShape");
                        obj.ychgv = itemShapeReader.vynbh(r.ReadSubtree());
                        fpeku(r, "ItemShape");
                        break;

                    case "SyncFolderId":
                        syncFolderIdReader = dbqdo.cwsev("SyncFolderId");
                        obj.ahjis = syncFolderIdReader.vynbh(r.ReadSubtree());
                        fpeku(r, "SyncFolderId");
                        break;

                    // An empty element such as <SyncState/> is skipped and leaves vnmnn unchanged.
                    // Otherwise Read moves onto the content node and its Value is stored
                    // untrimmed.
                    case "SyncState":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var syncState = r.Value;

                        obj.vnmnn = syncState;
                        break;

                    // Same list pattern as a wrapper of repeated items: each ItemId child is
                    // parsed by pdglg from a nested subtree, and the results go into hizmc in
                    // document order.
                    case "Ignore":
                        var subtree = r.ReadSubtree();

                        var items = new List<mnrru>();

                        while (ugqqb(subtree))
                        {
                            if (r.NodeType == XmlNodeType.Element && subtree.LocalName == "ItemId")
                            {
                                itemIdReader = pdglg.gkopz("ItemId");
                                items.Add(itemIdReader.vynbh(subtree.ReadSubtree()));
                                fpeku(r, "ItemId");
                            }
                            dspjo(subtree);
                        }
                        // An Ignore wrapper without ItemId children still sets hizmc, to an empty
                        // array.
                        obj.hizmc = items.ToArray();
                        break;

                    // Convert.ToInt32 parses with the current culture, so "512" gives 512. Text
                    // that is not a number throws FormatException, and a value such as 3000000000
                    // throws OverflowException; neither is caught here, so the whole parse stops.
                    case "MaxChangesReturned":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var maxChanges = r.Value;

                        obj.kkzcg = System.Convert.ToInt32(maxChanges);
                        break;

                    // rfkil.epsuw converts the text for hchpl, and ivamv is set to true beside it
                    // so that a SyncScope that was present can be told apart from the field's
                    // default. An empty SyncScope element leaves both fields untouched.
                    case "SyncScope":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var syncScope = r.Value;

                        obj.hchpl = rfkil.epsuw(syncScope);
                        obj.ivamv = true;
                        break;

                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a qpfca. FolderShape goes through jvwpr into niueu, SyncFolderId through dbqdo into ozdnr,
/// and SyncState text into toubb. Names handled only by snyzv, such as Ignore or SyncScope, reach
/// the base reader here.
/// </summary>
internal class tbyst : zfvls<qpfca>
{
    private znoru baseReader;
    private jvwpr folderShapeReader;
    private dbqdo syncFolderIdReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning a tbyst.
    /// </summary>
    public static tbyst xtesx(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<tbyst>(XmlNamespace);
        if (xs == null)
        {
            xs = new tbyst(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public tbyst(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// Three named children, with the same empty-element rule for SyncState as in snyzv.
    /// </summary>
    public override void sblzi(XmlReader r, qpfca obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    case "FolderShape":
                        folderShapeReader = jvwpr.eylhj("FolderShape");
                        obj.niueu = folderShapeReader.vynbh(r.ReadSubtree());
                        fpeku(r, "FolderShape");
                        break;

                    case "SyncFolderId":
                        syncFolderIdReader = dbqdo.cwsev("SyncFolderId");
                        obj.ozdnr = syncFolderIdReader.vynbh(r.ReadSubtree());
                        fpeku(r, "SyncFolderId");
                        break;

                    case "SyncState":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var syncState = r.Value;

                        obj.toubb = syncState;
                        break;
                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a dbbfi. The SubscriptionIds wrapper becomes a string array in qcapj, and
/// ConnectionTimeout becomes an int in kkpmf.
/// </summary>
internal class fjqzt : zfvls<dbbfi>
{
    private znoru baseReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning a fjqzt.
    /// </summary>
    public static fjqzt qvzsm(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<fjqzt>(XmlNamespace);
        if (xs == null)
        {
            xs = new fjqzt(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public fjqzt(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// Has no nested readers; both cases read text directly from the document.
    /// </summary>
    public override void sblzi(XmlReader r, dbbfi obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    // Each SubscriptionId contributes the Value of the node one Read past its
                    // start tag, stored untrimmed and in document order. A wrapper with no
                    // SubscriptionId children gives an empty array.
                    case "SubscriptionIds":
                        var subtree = r.ReadSubtree();

                        var items = new List<string>();

                        while (ugqqb(subtree))
                        {
                            if (r.NodeType == XmlNodeType.Element && subtree.LocalName == "SubscriptionId")
                            {
                                subtree.Read();
                                var subscriptionId = subtree.Value;

                                items.Add(subscriptionId);
                            }
                            dspjo(subtree);
                        }
                        obj.qcapj = items.ToArray();
                        break;

                    // Parsed with Convert.ToInt32 like MaxChangesReturned, so bad or out-of-range
                    // text throws. An empty element leaves kkpmf unchanged.
                    case "ConnectionTimeout":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var timeout = r.Value;

                        obj.kkpmf = System.Convert.ToInt32(timeout);
                        break;

                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a uimze with two text children: SubscriptionId into rkmlk and Watermark into fjmoj.
/// </summary>
internal class ixgcr : zfvls<uimze>
{
    private znoru baseReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning an ixgcr.
    /// </summary>
    public static ixgcr zwkzz(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<ixgcr>(XmlNamespace);
        if (xs == null)
        {
            xs = new ixgcr(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public ixgcr(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// Both cases skip empty elements, so a missing or empty child leaves its field at whatever it
    /// held before.
    /// </summary>
    public override void sblzi(XmlReader r, uimze obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    case "SubscriptionId":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var subscriptionId = r.Value;

                        obj.rkmlk = subscriptionId;
                        break;

                    case "Watermark":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var watermark = r.Value;

                        obj.fjmoj = watermark;
                        break;

                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads an oldky whose only own child is SubscriptionId, a text value stored in jlain.
/// </summary>
internal class scfln : zfvls<oldky>
{
    private znoru baseReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning an scfln.
    /// </summary>
    public static scfln fpahw(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<scfln>(XmlNamespace);
        if (xs == null)
        {
            xs = new scfln(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public scfln(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// The empty check is nested inside the name test, so an empty SubscriptionId is still consumed
    /// here and never reaches the base reader.
    /// </summary>
    public override void sblzi(XmlReader r, oldky obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                if (r.LocalName == "SubscriptionId")
                {
                    if (!r.IsEmptyElement)
                    {
                        r.Read();
                        var subscriptionId = r.Value;

                        obj.jlain = subscriptionId;
                    }
                }
                else
                {
                    this.baseReader.caxkj(r, obj);
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a ggdnq whose request is one of three variants, parsed by yufoh, oqcil or fdjxz.
/// </summary>
internal class cuewr : zfvls<ggdnq>
{
    private znoru baseReader;
    private yufoh pushRequestReader;
    private oqcil pullRequestReader;
    private fdjxz streamingRequestReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning a cuewr.
    /// </summary>
    public static cuewr ecgmk(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<cuewr>(XmlNamespace);
        if (xs == null)
        {
            xs = new cuewr(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public cuewr(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// All three request cases write the same field, uakam. When several appear, the one latest in
    /// the document is the one kept.
    /// </summary>
    public override void sblzi(XmlReader r, ggdnq obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    // Each variant has its own reader type and factory, but the result lands in
                    // one shared slot.
                    case "PushSubscriptionRequest":
                        pushRequestReader = yufoh.iniov("PushSubscriptionRequest");
                        obj.uakam = pushRequestReader.vynbh(r.ReadSubtree());
                        fpeku(r, "PushSubscriptionRequest");
                        break;

                    case "PullSubscriptionRequest":
                        pullRequestReader = oqcil.tzceh("PullSubscriptionRequest");
                        obj.uakam = pullRequestReader.vynbh(r.ReadSubtree());
                        fpeku(r, "PullSubscriptionRequest");
                        break;

                    case "StreamingSubscriptionRequest":
                        streamingRequestReader = fdjxz.pottm("StreamingSubscriptionRequest");
                        obj.uakam = streamingRequestReader.vynbh(r.ReadSubtree());
                        fpeku(r, "StreamingSubscriptionRequest");
                        break;

                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads an ovxlu. The FolderNames wrapper becomes a string array in wdgev, and Mailbox is parsed
/// by an fdtya reader, not oxxxt, into kfqeh.
/// </summary>
internal class ojxjk : zfvls<ovxlu>
{
    private znoru baseReader;
    private fdtya mailboxReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning an ojxjk.
    /// </summary>
    public static ojxjk qybzc(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<ojxjk>(XmlNamespace);
        if (xs == null)
        {
            xs = new ojxjk(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public ojxjk(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// One list case and one nested-object case, with the base reader for everything else.
    /// </summary>
    public override void sblzi(XmlReader r, ovxlu obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    // Each FolderName's text is taken one Read past its start tag and added in
                    // document order. The array replaces wdgev even when no names were found.
                    case "FolderNames":
                        var subtree = r.ReadSubtree();

                        var items = new List<string>();

                        while (ugqqb(subtree))
                        {
                            if (r.NodeType == XmlNodeType.Element && subtree.LocalName == "FolderName")
                            {
                                subtree.Read();
                                var folderName = subtree.Value;

                                items.Add(folderName);
                            }
                            dspjo(subtree);
                        }
                        obj.wdgev = items.ToArray();
                        break;

                    case "Mailbox":
                        mailboxReader = fdtya.csgpj("Mailbox");
                        obj.kfqeh = mailboxReader.vynbh(r.ReadSubtree());
                        fpeku(r, "Mailbox");
                        break;

                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a pudsw. The Ids wrapper becomes a string array in risxk, and ReturnFullTimeZoneData
/// becomes a boolean in ghmah.
/// </summary>
internal class wqdrv : zfvls<pudsw>
{
    private znoru baseReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning a wqdrv.
    /// </summary>
    public static wqdrv ljoly(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<wqdrv>(XmlNamespace);
        if (xs == null)
        {
            xs = new wqdrv(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public wqdrv(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// The list case follows the same subtree pattern as the other string lists here. The boolean
    /// case reads content directly from r.
    /// </summary>
    public override void sblzi(XmlReader r, pudsw obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    case "Ids":
                        var subtree = r.ReadSubtree();

                        var items = new List<string>();

                        while (ugqqb(subtree))
                        {
                            if (r.NodeType == XmlNodeType.Element && subtree.LocalName == "Id")
                            {
                                subtree.Read();
                                var id = subtree.Value;

                                items.Add(id);
                            }
                            dspjo(subtree);
                        }
                        obj.risxk = items.ToArray();
                        break;

                    // ReadContentAsBoolean uses XML Schema boolean text, so "true" or "1" give
                    // true and "false" or "0" give false. juwid is set alongside ghmah to record
                    // that the element appeared, since false is also the default.
                    case "ReturnFullTimeZoneData":
                        obj.ghmah = r.ReadContentAsBoolean();
                        obj.juwid = true;
                        break;

                    default:
                        baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a dhilo whose only own child is Mailbox, parsed by fdtya into apzmo.
/// </summary>
internal class aisvs : zfvls<dhilo>
{
    private znoru baseReader;
    private fdtya mailboxReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning an aisvs.
    /// </summary>
    public static aisvs wnwyu(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<aisvs>(XmlNamespace);
        if (xs == null)
        {
            xs = new aisvs(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public aisvs(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// An if replaces the switch because there is a single named child.
    /// </summary>
    public override void sblzi(XmlReader r, dhilo obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                if (r.LocalName == "Mailbox")
                {
                    mailboxReader = fdtya.csgpj("Mailbox");
                    obj.apzmo = mailboxReader.vynbh(r.ReadSubtree());
                    fpeku(r, "Mailbox");
                }
                else
                {
                    this.baseReader.caxkj(r, obj);
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a vhocz with two text children: ConfigurationObject into mxgoj and PromptName into rcosd.
/// </summary>
internal class lgxyn : zfvls<vhocz>
{
    private znoru baseReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning an lgxyn.
    /// </summary>
    public static lgxyn lrqji(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<lgxyn>(XmlNamespace);
        if (xs == null)
        {
            xs = new lgxyn(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public lgxyn(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// Both cases skip empty elements and store text untrimmed.
    /// </summary>
    public override void sblzi(XmlReader r, vhocz obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    case "ConfigurationObject":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var configurationObject = r.Value;

                        obj.mxgoj = configurationObject;
                        break;

                    case "PromptName":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var promptName = r.Value;

                        obj.rcosd = promptName;
                        break;

                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a uhyxz. ConfigurationObject is text in xzleh, and HoursElapsedSinceLastModified is an int
/// in lykrs.
/// </summary>
internal class vwlnr : zfvls<uhyxz>
{
    private znoru baseReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning a vwlnr.
    /// </summary>
    public static vwlnr agjtt(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<vwlnr>(XmlNamespace);
        if (xs == null)
        {
            xs = new vwlnr(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public vwlnr(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    public override void sblzi(XmlReader r, uhyxz obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    case "ConfigurationObject":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var configurationObject = r.Value;

                        obj.xzleh = configurationObject;
                        break;

                    // Convert.ToInt32 turns "48" into 48. A value with a fraction, such as "1.5",
                    // throws FormatException instead of being rounded.
                    case "HoursElapsedSinceLastModified":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var hoursElapsed = r.Value;

                        obj.lykrs = System.Convert.ToInt32(hoursElapsed);
                        break;

                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads an exipc with ConfigurationObject and PromptName as text, and AudioData decoded from
/// Base64 into a byte array.
/// </summary>
internal class aorox : zfvls<exipc>
{
    private znoru baseReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning an aorox.
    /// </summary>
    public static aorox pxshm(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<aorox>(XmlNamespace);
        if (xs == null)
        {
            xs = new aorox(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public aorox(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// Three cases read text from the document. Only AudioData converts it.
    /// </summary>
    public override void sblzi(XmlReader r, exipc obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    case "ConfigurationObject":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var configurationObject = r.Value;

                        obj.gbcdn = configurationObject;
                        break;

                    case "PromptName":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var promptName = r.Value;

                        obj.gsgtn = promptName;
                        break;

                    // Convert.FromBase64String turns "AQID" into the three bytes 1, 2, 3. Text
                    // that is not valid Base64 throws FormatException, which is not caught here.
                    case "AudioData":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var audioData = r.Value;

                        obj.ehrbl = System.Convert.FromBase64String(audioData);
                        break;

                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a glhhd. ConfigurationObject is text in acpwq, and the PromptNames wrapper of String
/// children becomes a string array in hfzwx.
/// </summary>
internal class mohiq : zfvls<glhhd>
{
    private znoru baseReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning a mohiq.
    /// </summary>
    public static mohiq wckph(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<mohiq>(XmlNamespace);
        if (xs == null)
        {
            xs = new mohiq(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public mohiq(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    public override void sblzi(XmlReader r, glhhd obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    case "ConfigurationObject":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var configurationObject = r.Value;

                        obj.acpwq = configurationObject;
                        break;

                    // Only children with the local name String are collected, each from the node
                    // one Read past its start tag. Any other children are stepped over by dspjo.
                    case "PromptNames":
                        var subtree = r.ReadSubtree();

                        var items = new List<string>();

                        while (ugqqb(subtree))
                        {
                            if (r.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
                            {
                                subtree.Read();
                                var promptName = subtree.Value;

                                items.Add(promptName);
                            }
                            dspjo(subtree);
                        }
                        obj.hfzwx = items.ToArray();
                        break;

                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads an iyesh whose only own child is PhoneCallId, parsed by a grhha reader into fjikk.
/// </summary>
internal class nppzn : zfvls<iyesh>
{
    private znoru baseReader;
    private grhha phoneCallIdReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning an nppzn.
    /// </summary>
    public static nppzn nsizi(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<nppzn>(XmlNamespace);
        if (xs == null)
        {
            xs = new nppzn(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public nppzn(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    /// <summary>
    /// Same single-child shape as klimp, but it writes fjikk instead of ystqg.
    /// </summary>
    public override void sblzi(XmlReader r, iyesh obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                if (r.LocalName == "PhoneCallId")
                {
                    phoneCallIdReader = grhha.jdhtc("PhoneCallId");
                    obj.fjikk = phoneCallIdReader.vynbh(r.ReadSubtree());
                    fpeku(r, "PhoneCallId");
                }
                else
                {
                    this.baseReader.caxkj(r, obj);
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads an rhwmq whose only own child is PhoneCallId, parsed by grhha into ystqg.
/// </summary>
internal class klimp : zfvls<rhwmq>
{
    private znoru baseReader;
    private grhha phoneCallIdReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning a klimp.
    /// </summary>
    public static klimp qgyeo(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<klimp>(XmlNamespace);
        if (xs == null)
        {
            xs = new klimp(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public klimp(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    public override void sblzi(XmlReader r, rhwmq obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                if (r.LocalName == "PhoneCallId")
                {
                    phoneCallIdReader = grhha.jdhtc("PhoneCallId");
                    obj.ystqg = phoneCallIdReader.vynbh(r.ReadSubtree());
                    fpeku(r, "PhoneCallId");
                }
                else
                {
                    this.baseReader.caxkj(r, obj);
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

/// <summary>
/// Reads a jtntv. ItemId is parsed by pdglg into brhdh, and DialString is text stored in aaccg.
/// </summary>
internal class wdlgt : zfvls<jtntv>
{
    private znoru baseReader;
    private pdglg itemIdReader;

    /// <summary>
    /// Namespace-keyed lookup-or-create, returning a wdlgt.
    /// </summary>
    public static wdlgt ddlae(string XmlNamespace)
    {
        var xs = ldtsy.mchvn<wdlgt>(XmlNamespace);
        if (xs == null)
        {
            xs = new wdlgt(XmlNamespace);
            ldtsy.pqxye(xs);
        }
        return xs;
    }

    public wdlgt(string XmlNamespace) : base(XmlNamespace)
    {
        this.baseReader = znoru.zyxdh(null);
    }

    public override void sblzi(XmlReader r, jtntv obj)
    {
        if (qlyhz(r)) { dspjo(r); }

        do
        {
            if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
            {
                switch (r.LocalName)
                {
                    case "ItemId":
                        itemIdReader = pdglg.gkopz("ItemId");
                        obj.brhdh = itemIdReader.vynbh(r.ReadSubtree());
                        fpeku(r, "ItemId");
                        break;

                    // An empty DialString element leaves aaccg unchanged. Otherwise the content
                    // node's Value is stored exactly as written.
                    case "DialString":
                        if (r.IsEmptyElement) { break; }
                        r.Read();
                        var dialString = r.Value;

                        obj.aaccg = dialString;
                        break;

                    default:
                        this.baseReader.caxkj(r, obj);
                        break;
                }
            }

            if (rvymr) { dspjo(r); }
        } while (kqgdt(r));
    }
}

}
