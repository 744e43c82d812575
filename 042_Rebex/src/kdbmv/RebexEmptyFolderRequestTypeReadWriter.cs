/*
 * Reads an empty-folder request from XML into an xjyyd instance. Inside FolderIds,
 * DistinguishedFolderId children (eqaob reader) and FolderId children (tnusa reader) are cast to
 * awrnc and gathered in document order into gkvvu. DeleteType text is converted through
 * zegwr.qpxvs into vgmbg, and every other element or attribute node goes to the rppgk base reader.
 */
using System.Collections.Generic;
using System;
using System.Xml;

namespace kdbmv
{
    
    internal class RebexEmptyFolderRequestTypeReadWriter : wmkpm<xjyyd>
    {
        private rppgk baseReadWriter;
        private eqaob distinguishedFolderIdReadWriter;
        private tnusa folderIdReadWriter;
        
        /// <summary>
        /// When kyvmi.pzgoh has nothing for elementName, a fresh instance is created, passed to
        /// kyvmi.dzxae and returned.
        /// </summary>
        public static RebexEmptyFolderRequestTypeReadWriter GetOrCreate(string elementName)
        {
            RebexEmptyFolderRequestTypeReadWriter rebexEmptyFolderRequestTypeReadWriter = kyvmi.pzgoh<RebexEmptyFolderRequestTypeReadWriter>(elementName);
            if (rebexEmptyFolderRequestTypeReadWriter == null)
            {
                rebexEmptyFolderRequestTypeReadWriter = new RebexEmptyFolderRequestTypeReadWriter(elementName);
                kyvmi.dzxae(rebexEmptyFolderRequestTypeReadWriter);
            }
            return rebexEmptyFolderRequestTypeReadWriter;
        }
        
        public RebexEmptyFolderRequestTypeReadWriter(string elementName) : 
                base(elementName)
        {
            // The base reader is obtained from rppgk.gsdkd(null) once per instance.
            this.baseReadWriter = kdbmv.rppgk.gsdkd(null);
        }
        
        public override void acrsd(System.Xml.XmlReader reader, xjyyd s)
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
                        // Mixed identifier kinds share this list; DistinguishedFolderId then
                        // FolderId gives index 0 from the eqaob reader and index 1 from the tnusa
                        // reader.
                        List<awrnc> folderIds = new List<awrnc>();
                        while (this.biwiw(reader2))
                        {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                            {
                                string fname2 = reader2.LocalName;
                                if ((fname2 == "DistinguishedFolderId"))
                                {
                                    this.distinguishedFolderIdReadWriter = eqaob.gxvfu("DistinguishedFolderId");
                                    // The cast to awrnc lets both kinds share one list; a value of
                                    // an unrelated type would raise InvalidCastException.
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
                            // Children named neither DistinguishedFolderId nor FolderId add
                            // nothing.
                            yvdwq(reader2);
                        }
                        // Replaces any earlier array; an empty FolderIds element gives a
                        // zero-length array, not null.
                        s.gkvvu = folderIds.ToArray();
                    }
                    else if ((fname == "DeleteType"))
                    {
                        string valueString = reader.ReadContentAsString();
                        // Uses the same zegwr.qpxvs conversion as the delete-folder reader, so
                        // both requests accept the same DeleteType strings.
                        s.vgmbg = kdbmv.zegwr.qpxvs(valueString);
                    }
                    else
                    {
                        // Any unmatched element or attribute is passed with the same target s to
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
