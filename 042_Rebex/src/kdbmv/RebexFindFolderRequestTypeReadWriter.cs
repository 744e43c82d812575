/*
 * Reads a find-folder request from XML into an saegw instance. acrsd dispatches on the local name
 * of each element or attribute node. FolderShape, the two page-view elements and Restriction are
 * each parsed by a typed reader on their own subtree. ParentFolderIds collects FolderId and
 * DistinguishedFolderId children into glleo, and Traversal text is converted by vubui.ckarc into
 * dkwbs. Every other node goes to the rppgk base reader.
 */
using System.Collections.Generic;
using System;
using System.Xml;

namespace kdbmv
{
    
    internal class RebexFindFolderRequestTypeReadWriter : wmkpm<saegw>
    {
        private rppgk baseReadWriter;
        /// <summary>
        /// Each typed-reader field is reassigned from its factory whenever a matching element is
        /// met, so it keeps only the last reader used.
        /// </summary>
        private rgpmg folderShapeReadWriter;
        private hgclb fractionalPageFolderViewReadWriter;
        private bvfou indexedPageFolderViewReadWriter;
        private pvrrj restrictionReadWriter;
        private tnusa folderIdReadWriter;
        private eqaob distinguishedFolderIdReadWriter;
        
        /// <summary>
        /// Looks up elementName with kyvmi.pzgoh; on null, builds a new instance, passes it to
        /// kyvmi.dzxae and returns it.
        /// </summary>
        public static RebexFindFolderRequestTypeReadWriter GetOrCreate(string elementName)
        {
            RebexFindFolderRequestTypeReadWriter rebexFindFolderRequestTypeReadWriter = kyvmi.pzgoh<RebexFindFolderRequestTypeReadWriter>(elementName);
            if (rebexFindFolderRequestTypeReadWriter == null)
            {
                rebexFindFolderRequestTypeReadWriter = new RebexFindFolderRequestTypeReadWriter(elementName);
                kyvmi.dzxae(rebexFindFolderRequestTypeReadWriter);
            }
            return rebexFindFolderRequestTypeReadWriter;
        }
        
        public RebexFindFolderRequestTypeReadWriter(string elementName) : 
                base(elementName)
        {
            this.baseReadWriter = kdbmv.rppgk.gsdkd(null);
        }
        
        public override void acrsd(System.Xml.XmlReader reader, saegw s)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string fname = reader.LocalName;
                    if ((fname == "FolderShape"))
                    {
                        this.folderShapeReadWriter = rgpmg.uqgpa("FolderShape");
                        // The FolderShape reader receives a reader bounded by the FolderShape
                        // element and its descendants.
                        s.rqsow = this.folderShapeReadWriter.weocm(reader.ReadSubtree());
                        fwmup(reader, "FolderShape");
                    }
                    else if ((fname == "FractionalPageFolderView"))
                    {
                        this.fractionalPageFolderViewReadWriter = hgclb.wwrlz("FractionalPageFolderView");
                        // FractionalPageFolderView and IndexedPageFolderView both write uyscp, so
                        // when both appear, the one later in the document wins.
                        s.uyscp = this.fractionalPageFolderViewReadWriter.weocm(reader.ReadSubtree());
                        fwmup(reader, "FractionalPageFolderView");
                    }
                    else if ((fname == "IndexedPageFolderView"))
                    {
                        this.indexedPageFolderViewReadWriter = bvfou.tzfyh("IndexedPageFolderView");
                        // The result of bvfou's weocm is stored in the same field as the
                        // fractional view, so uyscp holds a value from one of the two readers,
                        // never both.
                        s.uyscp = this.indexedPageFolderViewReadWriter.weocm(reader.ReadSubtree());
                        fwmup(reader, "IndexedPageFolderView");
                    }
                    else if ((fname == "Restriction"))
                    {
                        this.restrictionReadWriter = pvrrj.jhetg("Restriction");
                        // The Restriction reader parses its whole subtree, and the parsed result
                        // replaces any earlier gejmx.
                        s.gejmx = this.restrictionReadWriter.weocm(reader.ReadSubtree());
                        fwmup(reader, "Restriction");
                    }
                    else if ((fname == "ParentFolderIds"))
                    {
                        System.Xml.XmlReader reader2 = reader.ReadSubtree();
                        // FolderId and DistinguishedFolderId children share this list in document
                        // order; for example two FolderId elements followed by one
                        // DistinguishedFolderId give three entries.
                        List<awrnc> parentFolderIds = new List<awrnc>();
                        while (this.biwiw(reader2))
                        {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                            {
                                string fname2 = reader2.LocalName;
                                if ((fname2 == "FolderId"))
                                {
                                    this.folderIdReadWriter = tnusa.tnqhv("FolderId");
                                    parentFolderIds.Add(((awrnc)(this.folderIdReadWriter.weocm(reader2.ReadSubtree()))));
                                    fwmup(reader, "FolderId");
                                }
                                else if ((fname2 == "DistinguishedFolderId"))
                                {
                                    this.distinguishedFolderIdReadWriter = eqaob.gxvfu("DistinguishedFolderId");
                                    parentFolderIds.Add(((awrnc)(this.distinguishedFolderIdReadWriter.weocm(reader2.ReadSubtree()))));
                                    fwmup(reader, "DistinguishedFolderId");
                                }
                            }
                            // Children with other names are skipped without adding an entry.
                            yvdwq(reader2);
                        }
                        // A ParentFolderIds element without recognised children leaves a
                        // zero-length array, and a later ParentFolderIds element overwrites this
                        // one.
                        s.glleo = parentFolderIds.ToArray();
                    }
                    else if ((fname == "Traversal"))
                    {
                        string valueString = reader.ReadContentAsString();
                        // The string is converted by vubui.ckarc, not by the zegwr conversion used
                        // for DeleteType elsewhere.
                        s.dkwbs = kdbmv.vubui.ckarc(valueString);
                    }
                    else
                    {
                        // All other elements and attributes go to the base reader's wxkqc with the
                        // same target s.
                        this.baseReadWriter.wxkqc(reader, s);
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
