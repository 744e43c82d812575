/*
 * Fills a zhemt object from XML. ytmwp returns the instance nddso holds for a name, creating and
 * registering one on a miss. uyzam reads ParentFolderId through an xbsck serializer into oeylf. It
 * turns RelativeFolderPath into the ukggp array mgqcm, choosing among five folder serializers by
 * child name. Other element or attribute names go to the udmmu serializer's dlrkl.
 */
namespace alvodor
{
    using ewmod;
using System;
    using System.Xml;
    using System.Collections.Generic;
    
    
    internal class varhc : loqhh<zhemt> {
        
        public static varhc ytmwp(string name) {
            varhc instance = nddso.peips<varhc>(name);
            if ((instance == null)) {
                instance = new varhc(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        
        private udmmu baseSerializer;
        
        private xbsck parentFolderIdSerializer;
        
        private tqoys calendarFolderSerializer;
        
        private ktcnu folderSerializer;
        
        private jzgji tasksFolderSerializer;
        
        private tchqv contactsFolderSerializer;
        
        private lnsnt searchFolderSerializer;
        
        public varhc(string name) : 
                base(name) {
            this.baseSerializer = udmmu.nxekt(null);
        }
        
        public override void uyzam(XmlReader reader, zhemt target) {
            if (this.qqgqu(reader)) {
                this.uzcoh(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    XmlReader foldersReader;
                    List<ukggp> folders;
                    switch (reader.LocalName) {
                        case "ParentFolderId":
                            this.parentFolderIdSerializer = xbsck.hjvdj("ParentFolderId");
                            // xbsck reads from a reader limited to ParentFolderId. The same xbsck
                            // factory serves ToFolderId and SavedItemFolderId elsewhere, each
                            // fetched by its own element name.
                            target.oeylf = this.parentFolderIdSerializer.vccpr(reader.ReadSubtree());
                            this.uugem(reader, "ParentFolderId");
                            break;
                        case "RelativeFolderPath":
                            // ReadSubtree confines the inner loop to RelativeFolderPath and its
                            // descendants. The outer reader stays put until that reader is
                            // finished.
                            foldersReader = reader.ReadSubtree();
                            folders = new List<ukggp>();
                            for (
                            ; (this.stmtu(foldersReader) == true); 
                            ) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    string childName;
                                    if ((((childName = foldersReader.LocalName)) 
                                                != null)) {
                                        // Mixed folder kinds share one list in document order, so
                                        // Folder, CalendarFolder, Folder yields three entries with
                                        // the calendar folder second. Children with other names
                                        // are skipped and do not appear in mgqcm.
                                        switch (childName) {
                                            case "CalendarFolder":
                                                this.calendarFolderSerializer = tqoys.ulfcs("CalendarFolder");
                                                // Each result is cast to ukggp. An object of another
                                                // type throws InvalidCastException, and the
                                                // exception leaves uyzam.
                                                folders.Add(((ukggp)(this.calendarFolderSerializer.vccpr(foldersReader.ReadSubtree()))));
                                                this.uugem(reader, "CalendarFolder");
                                                break;
                                            case "Folder":
                                                this.folderSerializer = ktcnu.wyoea("Folder");
                                                folders.Add(((ukggp)(this.folderSerializer.vccpr(foldersReader.ReadSubtree()))));
                                                this.uugem(reader, "Folder");
                                                break;
                                            case "TasksFolder":
                                                this.tasksFolderSerializer = jzgji.lbowl("TasksFolder");
                                                folders.Add(((ukggp)(this.tasksFolderSerializer.vccpr(foldersReader.ReadSubtree()))));
                                                this.uugem(reader, "TasksFolder");
                                                break;
                                            case "ContactsFolder":
                                                this.contactsFolderSerializer = tchqv.pmkff("ContactsFolder");
                                                folders.Add(((ukggp)(this.contactsFolderSerializer.vccpr(foldersReader.ReadSubtree()))));
                                                this.uugem(reader, "ContactsFolder");
                                                break;
                                            case "SearchFolder":
                                                this.searchFolderSerializer = lnsnt.ohrrs("SearchFolder");
                                                folders.Add(((ukggp)(this.searchFolderSerializer.vccpr(foldersReader.ReadSubtree()))));
                                                this.uugem(reader, "SearchFolder");
                                                break;
                                        }
                                    }
                                }
                                this.uzcoh(foldersReader);
                            }
                            // The list is new for each RelativeFolderPath. An empty path stores a
                            // zero-length array, not null, and a repeated RelativeFolderPath
                            // replaces the earlier array.
                            target.mgqcm = folders.ToArray();
                            break;
                        default:
                            // Every unmatched name, attributes included, is passed to udmmu.dlrkl
                            // with the same target.
                            this.baseSerializer.dlrkl(reader, target);
                            break;
                    }
                }
                if (this.ibdvv) {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
        }
    }
}
