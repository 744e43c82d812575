/*
 * Reads a delete-folder request from XML into an lqlbs instance. Inside FolderIds, FolderId
 * children (tnusa reader) and DistinguishedFolderId children (eqaob reader) are cast to the shared
 * type awrnc and collected in document order into fkuyr. DeleteType text is converted by
 * zegwr.qpxvs into fsbqq, and DeleteSubFolders is read as a boolean into nktwd. Anything else goes
 * to the rppgk base reader.
 */
using System.Collections.Generic;
using System;
using System.Xml;

namespace kdbmv
{
    
    internal class RebexDeleteFolderRequestTypeReadWriter : wmkpm<lqlbs>
    {
        private rppgk baseReadWriter;
        private tnusa folderIdReadWriter;
        private eqaob distinguishedFolderIdReadWriter;
        
        /// <summary>
        /// When kyvmi.pzgoh yields null for elementName, a new instance is built, handed to
        /// kyvmi.dzxae and returned.
        /// </summary>
        public static RebexDeleteFolderRequestTypeReadWriter GetOrCreate(string elementName)
        {
            RebexDeleteFolderRequestTypeReadWriter rebexDeleteFolderRequestTypeReadWriter = kyvmi.pzgoh<RebexDeleteFolderRequestTypeReadWriter>(elementName);
            if (rebexDeleteFolderRequestTypeReadWriter == null)
            {
                rebexDeleteFolderRequestTypeReadWriter = new RebexDeleteFolderRequestTypeReadWriter(elementName);
                kyvmi.dzxae(rebexDeleteFolderRequestTypeReadWriter);
            }
            return rebexDeleteFolderRequestTypeReadWriter;
        }
        
        public RebexDeleteFolderRequestTypeReadWriter(string elementName) : 
                base(elementName)
        {
            // The base reader comes from rppgk.gsdkd(null) and serves all unmatched nodes of this
            // instance.
            this.baseReadWriter = kdbmv.rppgk.gsdkd(null);
        }
        
        public override void acrsd(System.Xml.XmlReader reader, lqlbs s)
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
                    if ((fname == "FolderIds"))
                    {
                        System.Xml.XmlReader reader2 = reader.ReadSubtree();
                        // Both identifier kinds share one list, so FolderId,
                        // DistinguishedFolderId, FolderId yields three entries in that order.
                        List<awrnc> folderIds = new List<awrnc>();
                        while (this.biwiw(reader2))
                        {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                            {
                                string fname2 = reader2.LocalName;
                                if ((fname2 == "FolderId"))
                                {
                                    this.folderIdReadWriter = tnusa.tnqhv("FolderId");
                                    // Each child gets its own subtree reader, so the typed reader
                                    // sees only that FolderId element.
                                    folderIds.Add(((awrnc)(this.folderIdReadWriter.weocm(reader2.ReadSubtree()))));
                                    fwmup(reader, "FolderId");
                                }
                                else if ((fname2 == "DistinguishedFolderId"))
                                {
                                    this.distinguishedFolderIdReadWriter = eqaob.gxvfu("DistinguishedFolderId");
                                    folderIds.Add(((awrnc)(this.distinguishedFolderIdReadWriter.weocm(reader2.ReadSubtree()))));
                                    fwmup(reader, "DistinguishedFolderId");
                                }
                            }
                            yvdwq(reader2);
                        }
                        // Overwrites any earlier value; an empty FolderIds element yields a
                        // zero-length array rather than null.
                        s.fkuyr = folderIds.ToArray();
                    }
                    else if ((fname == "DeleteType"))
                    {
                        // The content read at the reader's current position is passed unchanged to
                        // zegwr.qpxvs, and its result becomes fsbqq.
                        string valueString = reader.ReadContentAsString();
                        s.fsbqq = kdbmv.zegwr.qpxvs(valueString);
                    }
                    else if ((fname == "DeleteSubFolders"))
                    {
                        // ReadContentAsBoolean accepts the XML Schema forms true, false, 1 and 0
                        // and throws FormatException for any other text.
                        s.nktwd = reader.ReadContentAsBoolean();
                    }
                    else
                    {
                        // Unmatched elements and attributes are passed with the same target s to
                        // the base reader's wxkqc.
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
