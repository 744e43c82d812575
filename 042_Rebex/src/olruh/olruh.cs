/*
 * Reads XML into request and header objects. Each class derives from olruh.zbjej<T> and overrides
 * wkzpt, which walks the reader and fills fields of the given value by the LocalName of each
 * Element or Attribute node. A nested element is passed as a ReadSubtree reader to another
 * serializer's yfujs, and the result is stored; repeated children are gathered in a List and
 * stored as an array. Each class also has a static GetSerializer that asks ydzdb.hoeuw<T> for an
 * instance under the given path and, only when that yields null, builds one and passes it to
 * ydzdb.rfvip. MoveFolderSerializer and CopyFolderSerializer forward every node to
 * BaseMoveCopyFolderSerializer, while most others send unmatched names to a qlqmm base serializer
 * or drop them.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace olruh {
/// <summary>
/// Fills an olruh.hgjyo with a destination folder in exizx and a list of source folders in ktigw.
/// Any other name is handed to the qlqmm serializer returned by qlqmm.eixhl(null).
/// MoveFolderSerializer and CopyFolderSerializer both use this class as their base.
/// </summary>
internal class BaseMoveCopyFolderSerializer : olruh.zbjej<olruh.hgjyo>
{
    /// <summary>
    /// Looks up an instance for cpath first. On null, a new instance is created with the same cpath
    /// and handed to ydzdb.rfvip before it is returned, so this method never returns null. Every
    /// GetSerializer in this file follows the same two steps.
    /// </summary>
    public static BaseMoveCopyFolderSerializer GetSerializer(string cpath) {
        BaseMoveCopyFolderSerializer serializer = olruh.ydzdb.hoeuw<BaseMoveCopyFolderSerializer>(cpath);
        if (serializer == null) {
            serializer = new BaseMoveCopyFolderSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public BaseMoveCopyFolderSerializer(string cpath) : base(cpath) {
        // The base reader is fetched with a null path, not this instance's cpath, so every
        // instance of this class passes unmatched names to the same kind of base.
        this.baseSerializer = olruh.qlqmm.eixhl(null);
    }

    /// <summary>
    /// Fills value in place. When dhxbx is true for the starting position, egilg runs once before
    /// the loop. Being a do–while, the body handles the current node at least once. After each
    /// pass, egilg runs again when kbqdb is set, and the loop repeats while clyfc returns true.
    /// Only Element and Attribute nodes are matched by name, so text, whitespace and end nodes fall
    /// through without changing value.
    /// </summary>
    public override void wkzpt(System.Xml.XmlReader reader, olruh.hgjyo value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "ToFolderId":
                        // The reader for this element is fetched from bcmml.oqrcv each time
                        // ToFolderId appears, and its yfujs result replaces exizx. If ToFolderId
                        // occurs twice, the later one is kept.
                        this.toFolderIdSerializer = olruh.bcmml.oqrcv("ToFolderId");
                        value.exizx = this.toFolderIdSerializer.yfujs(reader.ReadSubtree());
                        // thsfv is given the outer reader and the element name once the subtree
                        // has been read. Every nested read in this file ends with the same call.
                        this.thsfv(reader, "ToFolderId");
                        break;
                    case "FolderIds": {
                        // The FolderIds subtree is walked with ffiou. FolderId and
                        // DistinguishedFolderId children are both read as olruh.uqold and kept in
                        // document order, and other child names are passed over. For example,
                        // FolderId then DistinguishedFolderId then FolderId gives a three-element
                        // array in that order.
                        System.Xml.XmlReader cselect = reader.ReadSubtree();
                        List<olruh.uqold> cresult = new List<olruh.uqold>();
                        while (this.ffiou(cselect))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (cselect.LocalName) {
                                    case "FolderId":
                                        this.folderIdSerializer = olruh.iexif.wnnao("FolderId");
                                        cresult.Add(this.folderIdSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "FolderId");
                                        break;
                                    case "DistinguishedFolderId":
                                        this.distinguishedFolderIdSerializer = olruh.hasbx.omupd("DistinguishedFolderId");
                                        cresult.Add(this.distinguishedFolderIdSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "DistinguishedFolderId");
                                        break;
                                     default:
                                        break;
                                }
                            }

                            // egilg is applied to the subtree reader after every child, matched or
                            // not, before ffiou is tried again.
                            this.egilg(cselect);
                        };
                        // The array replaces ktigw outright rather than appending. A FolderIds
                        // element with no recognised children stores an empty array, not null.
                        value.ktigw = cresult.ToArray();
                        break;
                    }
                    default:
                        // Every other name, including attributes, goes to jbmic on the base
                        // serializer with the same reader and value, so fields outside this class
                        // are still filled.
                        this.baseSerializer.jbmic(reader, value);
                        break;
                }
            }
            // kbqdb is read on every pass; when it is set, egilg runs before clyfc decides whether
            // the loop continues.
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    /// <summary>
    /// The base reader is set once in the constructor. The three child-reader fields below are
    /// reassigned each time their element appears, so they only hold the last one used.
    /// </summary>
    private olruh.qlqmm baseSerializer;
    private olruh.bcmml toFolderIdSerializer;
    private olruh.iexif folderIdSerializer;
    private olruh.hasbx distinguishedFolderIdSerializer;
}

/// <summary>
/// Reads an olruh.yeqva. It matches no names of its own: every Element or Attribute node is passed
/// to BaseMoveCopyFolderSerializer.wkzpt. That call compiles only because yeqva converts to hgjyo.
/// </summary>
internal class MoveFolderSerializer : olruh.zbjej<olruh.yeqva>
{
    /// <summary>
    /// Same lookup-then-create steps as the other GetSerializer methods, keyed by cpath.
    /// </summary>
    public static MoveFolderSerializer GetSerializer(string cpath) {
        MoveFolderSerializer serializer = olruh.ydzdb.hoeuw<MoveFolderSerializer>(cpath);
        if (serializer == null) {
            serializer = new MoveFolderSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public MoveFolderSerializer(string cpath) : base(cpath) {
        // The shared base is obtained through BaseMoveCopyFolderSerializer.GetSerializer with a
        // null path, the same call CopyFolderSerializer makes, so both can end up with the same
        // base instance from ydzdb.
        this.baseSerializer = olruh.BaseMoveCopyFolderSerializer.GetSerializer(null);
    }

    /// <summary>
    /// Runs the same outer loop shape as the base. The only work per node is the hand-off below.
    /// </summary>
    public override void wkzpt(System.Xml.XmlReader reader, olruh.yeqva value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    default:
                        // Unlike serializers that call jbmic on a qlqmm base, this calls the
                        // base's full wkzpt. That runs its own dhxbx check and do–while loop over
                        // the same reader, so the reader has already moved by the time this loop
                        // tests kbqdb and clyfc.
                        this.baseSerializer.wkzpt(reader, value);
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    /// <summary>
    /// Set once in the constructor and never reassigned.
    /// </summary>
    private olruh.BaseMoveCopyFolderSerializer baseSerializer;
}

/// <summary>
/// Reads an olruh.ofept by forwarding every Element or Attribute node to
/// BaseMoveCopyFolderSerializer.wkzpt, the same way MoveFolderSerializer does. This relies on ofept
/// converting to hgjyo.
/// </summary>
internal class CopyFolderSerializer : olruh.zbjej<olruh.ofept>
{
    public static CopyFolderSerializer GetSerializer(string cpath) {
        CopyFolderSerializer serializer = olruh.ydzdb.hoeuw<CopyFolderSerializer>(cpath);
        if (serializer == null) {
            serializer = new CopyFolderSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public CopyFolderSerializer(string cpath) : base(cpath) {
        // Uses the same null-path lookup of the base as MoveFolderSerializer.
        this.baseSerializer = olruh.BaseMoveCopyFolderSerializer.GetSerializer(null);
    }

    public override void wkzpt(System.Xml.XmlReader reader, olruh.ofept value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    default:
                        // The base's wkzpt runs its own loop over the shared reader, so it may
                        // consume several nodes before control returns here.
                        this.baseSerializer.wkzpt(reader, value);
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    private olruh.BaseMoveCopyFolderSerializer baseSerializer;
}

/// <summary>
/// Reads an olruh.sqnvw. The folder list goes into pppsg, DeleteType into ofpgc and
/// DeleteSubFolders into lbzzh. Remaining names go to the qlqmm base.
/// </summary>
internal class EmptyFolderSerializer : olruh.zbjej<olruh.sqnvw>
{
    public static EmptyFolderSerializer GetSerializer(string cpath) {
        EmptyFolderSerializer serializer = olruh.ydzdb.hoeuw<EmptyFolderSerializer>(cpath);
        if (serializer == null) {
            serializer = new EmptyFolderSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public EmptyFolderSerializer(string cpath) : base(cpath) {
        this.baseSerializer = olruh.qlqmm.eixhl(null);
    }

    /// <summary>
    /// Same loop shape as the other readers. Three names are handled here, and the rest go to
    /// jbmic.
    /// </summary>
    public override void wkzpt(System.Xml.XmlReader reader, olruh.sqnvw value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "FolderIds": {
                        // Builds the folder list the same way as BaseMoveCopyFolderSerializer.
                        // Both FolderId and DistinguishedFolderId become olruh.uqold entries, in
                        // document order.
                        System.Xml.XmlReader cselect = reader.ReadSubtree();
                        List<olruh.uqold> cresult = new List<olruh.uqold>();
                        while (this.ffiou(cselect))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (cselect.LocalName) {
                                    case "FolderId":
                                        this.folderIdSerializer = olruh.iexif.wnnao("FolderId");
                                        cresult.Add(this.folderIdSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "FolderId");
                                        break;
                                    case "DistinguishedFolderId":
                                        this.distinguishedFolderIdSerializer = olruh.hasbx.omupd("DistinguishedFolderId");
                                        cresult.Add(this.distinguishedFolderIdSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "DistinguishedFolderId");
                                        break;
                                     default:
                                        break;
                                }
                            }

                            // egilg moves the subtree reader on after each child, whether or not
                            // it was recognised.
                            this.egilg(cselect);
                        };
                        // Stored as a new array each time FolderIds is read. An empty list gives
                        // an empty array.
                        value.pppsg = cresult.ToArray();
                        break;
                    }
                    case "DeleteType":
                        // The text content is read as a string and converted by ilayn.niclw, the
                        // same converter DeleteFolderSerializer uses for its DeleteType.
                        value.ofpgc = olruh.ilayn.niclw(reader.ReadContentAsString());
                        break;
                    case "DeleteSubFolders":
                        // Parsed with xs:boolean rules: "true", "false", "1" and "0" are accepted,
                        // and other text makes the read fail with an exception before lbzzh is
                        // assigned.
                        value.lbzzh = reader.ReadContentAsBoolean();
                        break;
                    default:
                        this.baseSerializer.jbmic(reader, value);
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    /// <summary>
    /// Only the base reader is fixed in the constructor. The two id readers are refreshed on each
    /// matching child.
    /// </summary>
    private olruh.qlqmm baseSerializer;
    private olruh.iexif folderIdSerializer;
    private olruh.hasbx distinguishedFolderIdSerializer;
}

/// <summary>
/// Reads an olruh.ubkjs with a folder list in rcfcr and a DeleteType in nbeaf. Unlike
/// EmptyFolderSerializer, there is no DeleteSubFolders case, so that name reaches the qlqmm base.
/// </summary>
internal class DeleteFolderSerializer : olruh.zbjej<olruh.ubkjs>
{
    public static DeleteFolderSerializer GetSerializer(string cpath) {
        DeleteFolderSerializer serializer = olruh.ydzdb.hoeuw<DeleteFolderSerializer>(cpath);
        if (serializer == null) {
            serializer = new DeleteFolderSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public DeleteFolderSerializer(string cpath) : base(cpath) {
        this.baseSerializer = olruh.qlqmm.eixhl(null);
    }

    /// <summary>
    /// Same loop shape as EmptyFolderSerializer, with one fewer named case.
    /// </summary>
    public override void wkzpt(System.Xml.XmlReader reader, olruh.ubkjs value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "FolderIds": {
                        // The two id cases are listed in the opposite order from the other folder
                        // lists. Since a switch matches by name, the order of cases does not
                        // change the result, and entries still follow document order.
                        System.Xml.XmlReader cselect = reader.ReadSubtree();
                        List<olruh.uqold> cresult = new List<olruh.uqold>();
                        while (this.ffiou(cselect))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (cselect.LocalName) {
                                    case "DistinguishedFolderId":
                                        this.distinguishedFolderIdSerializer = olruh.hasbx.omupd("DistinguishedFolderId");
                                        cresult.Add(this.distinguishedFolderIdSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "DistinguishedFolderId");
                                        break;
                                    case "FolderId":
                                        this.folderIdSerializer = olruh.iexif.wnnao("FolderId");
                                        cresult.Add(this.folderIdSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "FolderId");
                                        break;
                                     default:
                                        break;
                                }
                            }

                            // Called after every child of FolderIds so that ffiou starts from the
                            // next position.
                            this.egilg(cselect);
                        };
                        // Replaces rcfcr with the collected ids. When no recognised children are
                        // present, the array is empty.
                        value.rcfcr = cresult.ToArray();
                        break;
                    }
                    case "DeleteType":
                        // Converted with ilayn.niclw from the string content, as in
                        // EmptyFolderSerializer.
                        value.nbeaf = olruh.ilayn.niclw(reader.ReadContentAsString());
                        break;
                    default:
                        this.baseSerializer.jbmic(reader, value);
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    private olruh.qlqmm baseSerializer;
    private olruh.hasbx distinguishedFolderIdSerializer;
    private olruh.iexif folderIdSerializer;
}

/// <summary>
/// Reads an olruh.mrwzn for a folder search: shape, paging view, restriction, parent folders and
/// traversal.
/// </summary>
internal class FindFolderSerializer : olruh.zbjej<olruh.mrwzn>
{
    public static FindFolderSerializer GetSerializer(string cpath) {
        FindFolderSerializer serializer = olruh.ydzdb.hoeuw<FindFolderSerializer>(cpath);
        if (serializer == null) {
            serializer = new FindFolderSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public FindFolderSerializer(string cpath) : base(cpath) {
        this.baseSerializer = olruh.qlqmm.eixhl(null);
    }

    /// <summary>
    /// Handles six names directly. Anything else is passed to jbmic on the qlqmm base with the same
    /// value.
    /// </summary>
    public override void wkzpt(System.Xml.XmlReader reader, olruh.mrwzn value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "FolderShape":
                        this.folderShapeSerializer = olruh.thssm.cuuek("FolderShape");
                        // The FolderShape result from thssm's yfujs is stored in nnpwu.
                        // GetFolderSerializer uses the same thssm reader for its own FolderShape.
                        value.nnpwu = this.folderShapeSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "FolderShape");
                        break;
                    case "FractionalPageFolderView":
                        this.fractionalPageViewSerializer = olruh.fxvic.zeitm("FractionalPageFolderView");
                        // FractionalPageFolderView and IndexedPageFolderView both write bijra,
                        // each through its own reader. If both appear, whichever comes later in
                        // the document replaces the earlier one.
                        value.bijra = this.fractionalPageViewSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "FractionalPageFolderView");
                        break;
                    case "IndexedPageFolderView":
                        this.indexedPageViewSerializer = olruh.hxzah.xkhwc("IndexedPageFolderView");
                        value.bijra = this.indexedPageViewSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "IndexedPageFolderView");
                        break;
                    case "Restriction":
                        this.restrictionSerializer = olruh.djtwr.wdujl("Restriction");
                        // The Restriction subtree is read by djtwr's yfujs into uikqf, replacing
                        // any earlier value.
                        value.uikqf = this.restrictionSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "Restriction");
                        break;
                    case "ParentFolderIds": {
                        // ParentFolderIds is collected like the other folder lists: FolderId and
                        // DistinguishedFolderId children become olruh.uqold entries in document
                        // order, and other names are passed over.
                        System.Xml.XmlReader cselect = reader.ReadSubtree();
                        List<olruh.uqold> cresult = new List<olruh.uqold>();
                        while (this.ffiou(cselect))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (cselect.LocalName) {
                                    case "FolderId":
                                        this.folderIdSerializer = olruh.iexif.wnnao("FolderId");
                                        cresult.Add(this.folderIdSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "FolderId");
                                        break;
                                    case "DistinguishedFolderId":
                                        this.distinguishedFolderIdSerializer = olruh.hasbx.omupd("DistinguishedFolderId");
                                        cresult.Add(this.distinguishedFolderIdSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "DistinguishedFolderId");
                                        break;
                                     default:
                                        break;
                                }
                            }

                            // egilg advances the subtree reader after each child, matched or not.
                            this.egilg(cselect);
                        };
                        // Stored as a new array in mfwto. An element with no recognised children
                        // yields an empty array.
                        value.mfwto = cresult.ToArray();
                        break;
                    }
                    case "Traversal":
                        // Traversal text is converted by eieuf.riluy into ghbgt.
                        value.ghbgt = olruh.eieuf.riluy(reader.ReadContentAsString());
                        break;
                    default:
                        this.baseSerializer.jbmic(reader, value);
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    /// <summary>
    /// The base reader is fixed in the constructor. The other six fields are reassigned each time
    /// their element is read, so each holds only the last reader used.
    /// </summary>
    private olruh.qlqmm baseSerializer;
    private olruh.thssm folderShapeSerializer;
    private olruh.fxvic fractionalPageViewSerializer;
    private olruh.hxzah indexedPageViewSerializer;
    private olruh.djtwr restrictionSerializer;
    private olruh.iexif folderIdSerializer;
    private olruh.hasbx distinguishedFolderIdSerializer;
}

/// <summary>
/// Reads an olruh.pflsj: the parent folder into dglvl and the folders to create into agmsz.
/// </summary>
internal class CreateFolderSerializer : olruh.zbjej<olruh.pflsj>
{
    public static CreateFolderSerializer GetSerializer(string cpath) {
        CreateFolderSerializer serializer = olruh.ydzdb.hoeuw<CreateFolderSerializer>(cpath);
        if (serializer == null) {
            serializer = new CreateFolderSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public CreateFolderSerializer(string cpath) : base(cpath) {
        this.baseSerializer = olruh.qlqmm.eixhl(null);
    }

    public override void wkzpt(System.Xml.XmlReader reader, olruh.pflsj value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "ParentFolderId":
                        this.parentFolderIdSerializer = olruh.bcmml.oqrcv("ParentFolderId");
                        // ParentFolderId is read with bcmml.oqrcv, the same reader
                        // BaseMoveCopyFolderSerializer uses for ToFolderId, so both ids have the
                        // same shape.
                        value.dglvl = this.parentFolderIdSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "ParentFolderId");
                        break;
                    case "Folders": {
                        // The Folders subtree can mix five folder element kinds. Each is read by
                        // its own serializer, but all results are added to one List of olruh.sxsmy
                        // in document order. For example, Folder then CalendarFolder gives two
                        // entries.
                        System.Xml.XmlReader cselect = reader.ReadSubtree();
                        List<olruh.sxsmy> cresult = new List<olruh.sxsmy>();
                        while (this.ffiou(cselect))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (cselect.LocalName) {
                                    case "Folder":
                                        this.folderSerializer = olruh.wwrcj.gcdev("Folder");
                                        cresult.Add(this.folderSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "Folder");
                                        break;
                                    case "ContactsFolder":
                                        this.contactsFolderSerializer = olruh.hwoaa.nhvaa("ContactsFolder");
                                        cresult.Add(this.contactsFolderSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "ContactsFolder");
                                        break;
                                    case "CalendarFolder":
                                        this.calendarFolderSerializer = olruh.orkwo.utuzo("CalendarFolder");
                                        cresult.Add(this.calendarFolderSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "CalendarFolder");
                                        break;
                                    case "SearchFolder":
                                        this.searchFolderSerializer = olruh.uebjo.mghzo("SearchFolder");
                                        cresult.Add(this.searchFolderSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "SearchFolder");
                                        break;
                                    case "TasksFolder":
                                        this.tasksFolderSerializer = olruh.yflhk.wvehy("TasksFolder");
                                        cresult.Add(this.tasksFolderSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "TasksFolder");
                                        break;
                                     default:
                                        break;
                                }
                            }

                            // egilg moves the subtree reader on after each child, including
                            // unrecognised ones that were skipped.
                            this.egilg(cselect);
                        };
                        // Replaces agmsz with the collected folders. With no recognised children,
                        // the array is empty.
                        value.agmsz = cresult.ToArray();
                        break;
                    }
                    default:
                        // Any other name is handed to jbmic on the qlqmm base serializer.
                        this.baseSerializer.jbmic(reader, value);
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    private olruh.qlqmm baseSerializer;
    private olruh.bcmml parentFolderIdSerializer;
    private olruh.wwrcj folderSerializer;
    private olruh.hwoaa contactsFolderSerializer;
    private olruh.orkwo calendarFolderSerializer;
    private olruh.uebjo searchFolderSerializer;
    private olruh.yflhk tasksFolderSerializer;
}

/// <summary>
/// Reads an olruh.zetvu whose only own field is the list of item ids in hbxai.
/// </summary>
internal class ItemIdListSerializer : olruh.zbjej<olruh.zetvu>
{
    public static ItemIdListSerializer GetSerializer(string cpath) {
        ItemIdListSerializer serializer = olruh.ydzdb.hoeuw<ItemIdListSerializer>(cpath);
        if (serializer == null) {
            serializer = new ItemIdListSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public ItemIdListSerializer(string cpath) : base(cpath) {
        this.baseSerializer = olruh.qlqmm.eixhl(null);
    }

    /// <summary>
    /// Same loop as the other readers. ItemIds is the only name handled here.
    /// </summary>
    public override void wkzpt(System.Xml.XmlReader reader, olruh.zetvu value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "ItemIds": {
                        // Only children named ItemId are read. Each is passed through
                        // hcwhs.exnik's yfujs and added in document order, and all other children
                        // are skipped.
                        System.Xml.XmlReader cselect = reader.ReadSubtree();
                        List<olruh.pxsct> cresult = new List<olruh.pxsct>();
                        while (this.ffiou(cselect))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && cselect.LocalName == "ItemId") {
                                this.itemIdSerializer = olruh.hcwhs.exnik("ItemId");
                                cresult.Add(this.itemIdSerializer.yfujs(cselect.ReadSubtree()));
                                this.thsfv(reader, "ItemId");
                            }

                            // Applied after every child so ffiou resumes at the next node.
                            this.egilg(cselect);
                        };
                        // Stores a new array, which is empty when ItemIds has no ItemId children.
                        value.hbxai = cresult.ToArray();
                        break;
                    }
                    default:
                        this.baseSerializer.jbmic(reader, value);
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    private olruh.qlqmm baseSerializer;
    private olruh.hcwhs itemIdSerializer;
}

/// <summary>
/// Reads an olruh.dtllv whose own field piftp holds the items of the Items element.
/// </summary>
internal class ItemListSerializer : olruh.zbjej<olruh.dtllv>
{
    public static ItemListSerializer GetSerializer(string cpath) {
        ItemListSerializer serializer = olruh.ydzdb.hoeuw<ItemListSerializer>(cpath);
        if (serializer == null) {
            serializer = new ItemListSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public ItemListSerializer(string cpath) : base(cpath) {
        this.baseSerializer = olruh.qlqmm.eixhl(null);
    }

    public override void wkzpt(System.Xml.XmlReader reader, olruh.dtllv value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "Items": {
                        // Only Item children are read, each through xvrcv.dhomu's yfujs, and
                        // collected as olruh.thkii in document order. Other child names are
                        // skipped.
                        System.Xml.XmlReader cselect = reader.ReadSubtree();
                        List<olruh.thkii> cresult = new List<olruh.thkii>();
                        while (this.ffiou(cselect))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && cselect.LocalName == "Item") {
                                this.itemSerializer = olruh.xvrcv.dhomu("Item");
                                cresult.Add(this.itemSerializer.yfujs(cselect.ReadSubtree()));
                                this.thsfv(reader, "Item");
                            }

                            // egilg runs after each child, matched or not.
                            this.egilg(cselect);
                        };
                        // Replaces piftp with the collected items. An Items element with no Item
                        // children leaves an empty array.
                        value.piftp = cresult.ToArray();
                        break;
                    }
                    default:
                        this.baseSerializer.jbmic(reader, value);
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    private olruh.qlqmm baseSerializer;
    private olruh.xvrcv itemSerializer;
}

/// <summary>
/// Reads an olruh.fpnkr: the folder shape into vnylx and the requested folder ids into vgtnf.
/// </summary>
internal class GetFolderSerializer : olruh.zbjej<olruh.fpnkr>
{
    public static GetFolderSerializer GetSerializer(string cpath) {
        GetFolderSerializer serializer = olruh.ydzdb.hoeuw<GetFolderSerializer>(cpath);
        if (serializer == null) {
            serializer = new GetFolderSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public GetFolderSerializer(string cpath) : base(cpath) {
        this.baseSerializer = olruh.qlqmm.eixhl(null);
    }

    public override void wkzpt(System.Xml.XmlReader reader, olruh.fpnkr value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "FolderShape":
                        this.folderShapeSerializer = olruh.thssm.cuuek("FolderShape");
                        // Read with thssm.cuuek's serializer, the same one FindFolderSerializer
                        // uses for its FolderShape.
                        value.vnylx = this.folderShapeSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "FolderShape");
                        break;
                    case "FolderIds": {
                        // Gathers FolderId and DistinguishedFolderId children as olruh.uqold
                        // entries in document order, and skips other names.
                        System.Xml.XmlReader cselect = reader.ReadSubtree();
                        List<olruh.uqold> cresult = new List<olruh.uqold>();
                        while (this.ffiou(cselect))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (cselect.LocalName) {
                                    case "DistinguishedFolderId":
                                        this.distinguishedFolderIdSerializer = olruh.hasbx.omupd("DistinguishedFolderId");
                                        cresult.Add(this.distinguishedFolderIdSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "DistinguishedFolderId");
                                        break;
                                    case "FolderId":
                                        this.folderIdSerializer = olruh.iexif.wnnao("FolderId");
                                        cresult.Add(this.folderIdSerializer.yfujs(cselect.ReadSubtree()));
                                        this.thsfv(reader, "FolderId");
                                        break;
                                     default:
                                        break;
                                }
                            }

                            // egilg moves the subtree reader on after every child before ffiou is
                            // tried again.
                            this.egilg(cselect);
                        };
                        // Stored as a new array in vgtnf, empty when no recognised ids were found.
                        value.vgtnf = cresult.ToArray();
                        break;
                    }
                    default:
                        // Names not matched above go to jbmic on the qlqmm base.
                        this.baseSerializer.jbmic(reader, value);
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    private olruh.qlqmm baseSerializer;
    private olruh.thssm folderShapeSerializer;
    private olruh.hasbx distinguishedFolderIdSerializer;
    private olruh.iexif folderIdSerializer;
}

/// <summary>
/// Reads an olruh.sijxf that holds only text: the text of the element ends up in ynwkn. There is no
/// base serializer, so child elements and attributes are ignored.
/// </summary>
internal class SmtpAddressSerializer : olruh.zbjej<olruh.sijxf>
{
    public static SmtpAddressSerializer GetSerializer(string cpath) {
        SmtpAddressSerializer serializer = olruh.ydzdb.hoeuw<SmtpAddressSerializer>(cpath);
        if (serializer == null) {
            serializer = new SmtpAddressSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public SmtpAddressSerializer(string cpath) : base(cpath) {
    }

    /// <summary>
    /// The name switch has only a default, so Element and Attribute nodes do nothing. The work is
    /// done by the Text check that follows.
    /// </summary>
    public override void wkzpt(System.Xml.XmlReader reader, olruh.sijxf value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    default:
                        break;
                }
            }
            // Tested for every node, outside the name switch. If the content is split into several
            // Text nodes, each overwrites ynwkn, so only the last piece is kept. An element with
            // no Text node leaves ynwkn unchanged.
            if (reader.NodeType == System.Xml.XmlNodeType.Text)
            {
                value.ynwkn = reader.Value;
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }
}

/// <summary>
/// Reads an olruh.pkipo the same way as SmtpAddressSerializer, storing the element's text in ffarc.
/// </summary>
internal class PrimarySmtpAddressSerializer : olruh.zbjej<olruh.pkipo>
{
    public static PrimarySmtpAddressSerializer GetSerializer(string cpath) {
        PrimarySmtpAddressSerializer serializer = olruh.ydzdb.hoeuw<PrimarySmtpAddressSerializer>(cpath);
        if (serializer == null) {
            serializer = new PrimarySmtpAddressSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public PrimarySmtpAddressSerializer(string cpath) : base(cpath) {
    }

    public override void wkzpt(System.Xml.XmlReader reader, olruh.pkipo value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    default:
                        break;
                }
            }
            // Each Text node overwrites ffarc, so the last one read wins. An empty element leaves
            // the field as it was.
            if (reader.NodeType == System.Xml.XmlNodeType.Text)
            {
                value.ffarc = reader.Value;
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }
}

/// <summary>
/// Reads an olruh.ramfk by copying the element's text into yefhc. Names of child elements or
/// attributes are ignored.
/// </summary>
internal class SidSerializer : olruh.zbjej<olruh.ramfk>
{
    public static SidSerializer GetSerializer(string cpath) {
        SidSerializer serializer = olruh.ydzdb.hoeuw<SidSerializer>(cpath);
        if (serializer == null) {
            serializer = new SidSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public SidSerializer(string cpath) : base(cpath) {
    }

    public override void wkzpt(System.Xml.XmlReader reader, olruh.ramfk value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    default:
                        break;
                }
            }
            // Each Text node replaces yefhc. Without any text, yefhc is not assigned.
            if (reader.NodeType == System.Xml.XmlNodeType.Text)
            {
                value.yefhc = reader.Value;
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }
}

/// <summary>
/// Reads an olruh.xrwkd by copying the element's text into hkbvc, with no base serializer for other
/// names.
/// </summary>
internal class PrincipalNameSerializer : olruh.zbjej<olruh.xrwkd>
{
    public static PrincipalNameSerializer GetSerializer(string cpath) {
        PrincipalNameSerializer serializer = olruh.ydzdb.hoeuw<PrincipalNameSerializer>(cpath);
        if (serializer == null) {
            serializer = new PrincipalNameSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public PrincipalNameSerializer(string cpath) : base(cpath) {
    }

    public override void wkzpt(System.Xml.XmlReader reader, olruh.xrwkd value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    default:
                        break;
                }
            }
            // The last Text node seen decides hkbvc. No text leaves it untouched.
            if (reader.NodeType == System.Xml.XmlNodeType.Text)
            {
                value.hkbvc = reader.Value;
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }
}

/// <summary>
/// Reads an olruh.nzcgh whose single field ggxlr takes one of four identity forms, each read by one
/// of the text-only serializers in this file.
/// </summary>
internal class ConnectingSidSerializer : olruh.zbjej<olruh.nzcgh>
{
    public static ConnectingSidSerializer GetSerializer(string cpath) {
        ConnectingSidSerializer serializer = olruh.ydzdb.hoeuw<ConnectingSidSerializer>(cpath);
        if (serializer == null) {
            serializer = new ConnectingSidSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public ConnectingSidSerializer(string cpath) : base(cpath) {
    }

    /// <summary>
    /// There is no base serializer here, so names other than the four below are dropped.
    /// </summary>
    public override void wkzpt(System.Xml.XmlReader reader, olruh.nzcgh value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "PrincipalName":
                        // The text-only readers are obtained through their public GetSerializer
                        // with the element name as path. Each of the four cases writes the same
                        // field ggxlr, so if the input has more than one, the last one read is
                        // kept.
                        this.principalNameSerializer = olruh.PrincipalNameSerializer.GetSerializer("PrincipalName");
                        value.ggxlr = this.principalNameSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "PrincipalName");
                        break;
                    case "SID":
                        this.sidSerializer = olruh.SidSerializer.GetSerializer("SID");
                        value.ggxlr = this.sidSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "SID");
                        break;
                    case "PrimarySmtpAddress":
                        this.primarySmtpAddressSerializer = olruh.PrimarySmtpAddressSerializer.GetSerializer("PrimarySmtpAddress");
                        value.ggxlr = this.primarySmtpAddressSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "PrimarySmtpAddress");
                        break;
                    case "SmtpAddress":
                        this.smtpAddressSerializer = olruh.SmtpAddressSerializer.GetSerializer("SmtpAddress");
                        value.ggxlr = this.smtpAddressSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "SmtpAddress");
                        break;
                     default:
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    /// <summary>
    /// Reassigned whenever the matching element is read, so each field holds only the most recent
    /// lookup.
    /// </summary>
    private olruh.PrincipalNameSerializer principalNameSerializer;
    private olruh.SidSerializer sidSerializer;
    private olruh.PrimarySmtpAddressSerializer primarySmtpAddressSerializer;
    private olruh.SmtpAddressSerializer smtpAddressSerializer;
}

/// <summary>
/// Reads an olruh.bgahv made of four integer parts, each with a companion flag, and a Version
/// string.
/// </summary>
internal class ServerVersionInfoSerializer : olruh.zbjej<olruh.bgahv>
{
    public static ServerVersionInfoSerializer GetSerializer(string cpath) {
        ServerVersionInfoSerializer serializer = olruh.ydzdb.hoeuw<ServerVersionInfoSerializer>(cpath);
        if (serializer == null) {
            serializer = new ServerVersionInfoSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public ServerVersionInfoSerializer(string cpath) : base(cpath) {
    }

    /// <summary>
    /// No base serializer is used. Unknown names fall to the empty default and leave value
    /// unchanged.
    /// </summary>
    public override void wkzpt(System.Xml.XmlReader reader, olruh.bgahv value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "MajorVersion":
                        // Each integer is paired with a flag set to true only after the read
                        // succeeds. For example, content "15" gives ahozi = 15 and xhvfc = true.
                        // Non-numeric content makes ReadContentAsInt throw before the flag is set,
                        // and a missing element leaves both as they were.
                        value.ahozi = reader.ReadContentAsInt();
                        value.xhvfc = true;
                        break;
                    case "MinorVersion":
                        value.nlzdk = reader.ReadContentAsInt();
                        value.qvssb = true;
                        break;
                    case "MajorBuildNumber":
                        value.kvbhn = reader.ReadContentAsInt();
                        value.vavud = true;
                        break;
                    case "MinorBuildNumber":
                        value.oolgz = reader.ReadContentAsInt();
                        value.llfnj = true;
                        break;
                    case "Version":
                        // Version is kept as the raw string and has no companion flag.
                        value.ppfvj = reader.ReadContentAsString();
                        break;
                    default:
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }
}

/// <summary>
/// Reads an olruh.sfria whose only field, xplll, comes from the TimeZoneDefinition element. Other
/// names are ignored.
/// </summary>
internal class TimeZoneContextSerializer : olruh.zbjej<olruh.sfria>
{
    public static TimeZoneContextSerializer GetSerializer(string cpath) {
        TimeZoneContextSerializer serializer = olruh.ydzdb.hoeuw<TimeZoneContextSerializer>(cpath);
        if (serializer == null) {
            serializer = new TimeZoneContextSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public TimeZoneContextSerializer(string cpath) : base(cpath) {
    }

    public override void wkzpt(System.Xml.XmlReader reader, olruh.sfria value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "TimeZoneDefinition":
                        this.timeZoneDefinitionSerializer = olruh.zkrhr.qrkvf("TimeZoneDefinition");
                        // zkrhr.qrkvf supplies the reader for the subtree, and its yfujs result
                        // replaces xplll, so a repeated element keeps the later one.
                        value.xplll = this.timeZoneDefinitionSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "TimeZoneDefinition");
                        break;
                    default:
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    /// <summary>
    /// Reassigned each time TimeZoneDefinition is read.
    /// </summary>
    private olruh.zkrhr timeZoneDefinitionSerializer;
}

/// <summary>
/// Reads an olruh.xvuvx whose only field, fcsui, is filled from the ConnectingSID element. Other
/// names are dropped.
/// </summary>
internal class ExchangeImpersonationSerializer : olruh.zbjej<olruh.xvuvx>
{
    public static ExchangeImpersonationSerializer GetSerializer(string cpath) {
        ExchangeImpersonationSerializer serializer = olruh.ydzdb.hoeuw<ExchangeImpersonationSerializer>(cpath);
        if (serializer == null) {
            serializer = new ExchangeImpersonationSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public ExchangeImpersonationSerializer(string cpath) : base(cpath) {
    }

    public override void wkzpt(System.Xml.XmlReader reader, olruh.xvuvx value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "ConnectingSID":
                        this.connectingSidSerializer = olruh.ConnectingSidSerializer.GetSerializer("ConnectingSID");
                        // Uses ConnectingSidSerializer from this file with "ConnectingSID" as
                        // path. That serializer in turn chooses among its four identity forms.
                        value.fcsui = this.connectingSidSerializer.yfujs(reader.ReadSubtree());
                        this.thsfv(reader, "ConnectingSID");
                        break;
                    default:
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }

    /// <summary>
    /// Refreshed through GetSerializer each time ConnectingSID appears.
    /// </summary>
    private olruh.ConnectingSidSerializer connectingSidSerializer;
}

/// <summary>
/// Reads an olruh.ltkau from its Version name alone, with no base serializer for anything else.
/// </summary>
internal class RequestServerVersionSerializer : olruh.zbjej<olruh.ltkau>
{
    public static RequestServerVersionSerializer GetSerializer(string cpath) {
        RequestServerVersionSerializer serializer = olruh.ydzdb.hoeuw<RequestServerVersionSerializer>(cpath);
        if (serializer == null) {
            serializer = new RequestServerVersionSerializer(cpath);
            ydzdb.rfvip(serializer);
        }
        return serializer;
    }

    public RequestServerVersionSerializer(string cpath) : base(cpath) {
    }

    public override void wkzpt(System.Xml.XmlReader reader, olruh.ltkau value)
    {
        // element content
        if (this.dhxbx(reader)) this.egilg(reader);
        do {
            if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                switch (reader.LocalName) {
                    case "Version":
                        // Unlike ServerVersionInfoSerializer, which keeps Version as a string,
                        // here the string content is converted by xxlny.bzoik before it is stored
                        // in lluzw.
                        value.lluzw = olruh.xxlny.bzoik(reader.ReadContentAsString());
                        break;
                    default:
                        break;
                }
            }
            if (this.kbqdb) this.egilg(reader);
        } while(this.clyfc(reader));
    }
}
}
