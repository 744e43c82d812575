/*
 * Reads a create-folder request from XML into an mbklf instance. acrsd dispatches on the local
 * name of each element or attribute node it visits. A ParentFolderId element is parsed by an ewrvk
 * reader and stored in shqmf. The Folder, ContactsFolder, CalendarFolder, SearchFolder and
 * TasksFolder children of a Folders element each go to their own typed reader and are collected in
 * document order into xwszx. Every other element or attribute node is handed to an rppgk base
 * reader.
 */
using System.Collections.Generic;
using System;
using System.Xml;

namespace kdbmv
{
    
    internal class RebexCreateFolderRequestTypeReadWriter : wmkpm<mbklf>
    {
        /// <summary>
        /// Fallback reader, built once in the constructor, that receives every element or attribute
        /// node whose name matches no branch in acrsd.
        /// </summary>
        private rppgk baseReadWriter;
        /// <summary>
        /// Each child-reader field is reassigned from its factory on every matching element, so it
        /// holds only the reader used most recently.
        /// </summary>
        private ewrvk parentFolderIdReadWriter;
        private euzoy folderReadWriter;
        private rkkuh contactsFolderReadWriter;
        private lzunc calendarFolderReadWriter;
        private wsial searchFolderReadWriter;
        private wkvyh tasksFolderReadWriter;
        
        /// <summary>
        /// Returns the instance kyvmi.pzgoh finds for elementName; when that lookup yields null, a
        /// new instance is built, passed to kyvmi.dzxae and returned.
        /// </summary>
        public static RebexCreateFolderRequestTypeReadWriter GetOrCreate(string elementName)
        {
            RebexCreateFolderRequestTypeReadWriter rebexCreateFolderRequestTypeReadWriter = kyvmi.pzgoh<RebexCreateFolderRequestTypeReadWriter>(elementName);
            if (rebexCreateFolderRequestTypeReadWriter == null)
            {
                rebexCreateFolderRequestTypeReadWriter = new RebexCreateFolderRequestTypeReadWriter(elementName);
                kyvmi.dzxae(rebexCreateFolderRequestTypeReadWriter);
            }
            return rebexCreateFolderRequestTypeReadWriter;
        }
        
        public RebexCreateFolderRequestTypeReadWriter(string elementName) : 
                base(elementName)
        {
            // Called with a null argument; the result serves every unmatched node in acrsd for the
            // lifetime of this instance.
            this.baseReadWriter = kdbmv.rppgk.gsdkd(null);
        }
        
        /// <summary>
        /// The do-while runs its body before mnarx is first consulted, so the node the reader is on
        /// at entry is dispatched too.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader reader, mbklf s)
        {
            if (jxunj(reader))
            {
                yvdwq(reader);
            }
            do
            {
                // Only element and attribute nodes are dispatched; text, whitespace and other node
                // kinds fall straight through to the yqwke check.
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string fname = reader.LocalName;
                    if ((fname == "ParentFolderId"))
                    {
                        this.parentFolderIdReadWriter = ewrvk.sdsro("ParentFolderId");
                        // ReadSubtree gives the ewrvk reader a reader limited to the
                        // ParentFolderId element and its descendants, so it cannot read past that
                        // element.
                        s.shqmf = this.parentFolderIdReadWriter.weocm(reader.ReadSubtree());
                        fwmup(reader, "ParentFolderId");
                    }
                    else if ((fname == "Folders"))
                    {
                        // The Folders children are read through this subtree reader, which is
                        // scoped to the Folders element and ends with it.
                        System.Xml.XmlReader reader2 = reader.ReadSubtree();
                        // Each recognised child appends one entry, so order follows the document:
                        // Folder then CalendarFolder gives two entries, index 0 from the euzoy
                        // reader and index 1 from the lzunc reader.
                        List<btnxr> folders = new List<btnxr>();
                        while (this.biwiw(reader2))
                        {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                            {
                                string fname2 = reader2.LocalName;
                                if ((fname2 == "Folder"))
                                {
                                    this.folderReadWriter = euzoy.nqtig("Folder");
                                    // The cast lets all five folder kinds share one list of btnxr;
                                    // a parsed value of an unrelated type would raise
                                    // InvalidCastException.
                                    folders.Add(((btnxr)(this.folderReadWriter.weocm(reader2.ReadSubtree()))));
                                    fwmup(reader, "Folder");
                                }
                                else if ((fname2 == "ContactsFolder"))
                                {
                                    this.contactsFolderReadWriter = rkkuh.gkjap("ContactsFolder");
                                    folders.Add(((btnxr)(this.contactsFolderReadWriter.weocm(reader2.ReadSubtree()))));
                                    fwmup(reader, "ContactsFolder");
                                }
                                else if ((fname2 == "CalendarFolder"))
                                {
                                    this.calendarFolderReadWriter = lzunc.faknz("CalendarFolder");
                                    folders.Add(((btnxr)(this.calendarFolderReadWriter.weocm(reader2.ReadSubtree()))));
                                    fwmup(reader, "CalendarFolder");
                                }
                                else if ((fname2 == "SearchFolder"))
                                {
                                    this.searchFolderReadWriter = wsial.khfmo("SearchFolder");
                                    folders.Add(((btnxr)(this.searchFolderReadWriter.weocm(reader2.ReadSubtree()))));
                                    fwmup(reader, "SearchFolder");
                                }
                                else if ((fname2 == "TasksFolder"))
                                {
                                    this.tasksFolderReadWriter = wkvyh.bujre("TasksFolder");
                                    folders.Add(((btnxr)(this.tasksFolderReadWriter.weocm(reader2.ReadSubtree()))));
                                    fwmup(reader, "TasksFolder");
                                }
                            }
                            // Children whose names match none of the five branches add nothing to
                            // the list.
                            yvdwq(reader2);
                        }
                        // Assignment replaces any earlier value, so a second Folders element
                        // overwrites the first. A Folders element with no recognised children
                        // yields an empty array, not null.
                        s.xwszx = folders.ToArray();
                    }
                    else
                    {
                        // The same target s is passed along, so the base reader's wxkqc writes its
                        // fields into this request object.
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
