/*
 * Reads a get-folder request from XML into an azbhj instance. A FolderShape element is parsed on
 * its own subtree by an rgpmg reader into abfml. DistinguishedFolderId and FolderId children of
 * FolderIds are cast to awrnc and collected in document order into agslh. Every other element or
 * attribute node is forwarded to the rppgk base reader.
 */
using System.Collections.Generic;
using System;
using System.Xml;

namespace kdbmv
{
    
    internal class RebexGetFolderRequestTypeReadWriter : wmkpm<azbhj>
    {
        private rppgk baseReadWriter;
        private rgpmg folderShapeReadWriter;
        private eqaob distinguishedFolderIdReadWriter;
        private tnusa folderIdReadWriter;
        
        /// <summary>
        /// When kyvmi.pzgoh yields null for elementName, a new instance is constructed, handed to
        /// kyvmi.dzxae and returned.
        /// </summary>
        public static RebexGetFolderRequestTypeReadWriter GetOrCreate(string elementName)
        {
            RebexGetFolderRequestTypeReadWriter rebexGetFolderRequestTypeReadWriter = kyvmi.pzgoh<RebexGetFolderRequestTypeReadWriter>(elementName);
            if (rebexGetFolderRequestTypeReadWriter == null)
            {
                rebexGetFolderRequestTypeReadWriter = new RebexGetFolderRequestTypeReadWriter(elementName);
                kyvmi.dzxae(rebexGetFolderRequestTypeReadWriter);
            }
            return rebexGetFolderRequestTypeReadWriter;
        }
        
        public RebexGetFolderRequestTypeReadWriter(string elementName) : 
                base(elementName)
        {
            // The base reader is created from rppgk.gsdkd(null) and reused for every unmatched
            // node.
            this.baseReadWriter = kdbmv.rppgk.gsdkd(null);
        }
        
        public override void acrsd(System.Xml.XmlReader reader, azbhj s)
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
                        // The shape reader sees only the FolderShape subtree, and its result
                        // replaces any earlier abfml.
                        s.abfml = this.folderShapeReadWriter.weocm(reader.ReadSubtree());
                        fwmup(reader, "FolderShape");
                    }
                    else if ((fname == "FolderIds"))
                    {
                        System.Xml.XmlReader reader2 = reader.ReadSubtree();
                        // Entries are added in document order; a FolderId after a
                        // DistinguishedFolderId lands at index 1.
                        List<awrnc> folderIds = new List<awrnc>();
                        while (this.biwiw(reader2))
                        {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                            {
                                string fname2 = reader2.LocalName;
                                if ((fname2 == "DistinguishedFolderId"))
                                {
                                    this.distinguishedFolderIdReadWriter = eqaob.gxvfu("DistinguishedFolderId");
                                    // The cast to awrnc lets both identifier kinds share one list;
                                    // a value of an unrelated type raises InvalidCastException.
                                    folderIds.Add(((awrnc)(this.distinguishedFolderIdReadWriter.weocm(reader2.ReadSubtree()))));
                                    fwmup(reader, "DistinguishedFolderId");
                                }
                                else if ((fname2 == "FolderId"))
                                {
                                    this.folderIdReadWriter = tnusa.tnqhv("FolderId");
                                    folderIds.Add(((awrnc)(this.folderIdReadWriter.weocm(reader2.ReadSubtree()))));
                                    fwmup(reader, "FolderId");
                                }
                            }
                            // Children that match neither name add nothing to the list.
                            yvdwq(reader2);
                        }
                        // Overwrites any earlier array; an empty FolderIds element yields a
                        // zero-length array, not null.
                        s.agslh = folderIds.ToArray();
                    }
                    else
                    {
                        // The same target s goes to the base reader's wxkqc for every other
                        // element or attribute.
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
