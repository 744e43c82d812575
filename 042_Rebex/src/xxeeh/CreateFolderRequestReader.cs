/*
 * Builds a gkqeo request from XML by walking the nodes of the current element. ParentFolderId is
 * read into vtobz, and the typed folder children of Folders are collected into the array iyimv.
 * Every other element or attribute is handed to the shared szlxy reader through frfzl. Each
 * recognised child element goes to its own reader type via ReadSubtree and that reader's psqsz,
 * whose return value is stored on the request. Instances come from GetInstance, which asks ishkr
 * for an existing one before constructing a new reader.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
    internal class CreateFolderRequestReader : qcrqy<gkqeo>
    {

        private szlxy baseReader;
        private futtj parentFolderIdReader;
        private qatqh folderReader;
        private oaokf contactsFolderReader;
        private czwoy calendarFolderReader;
        private ckvbb searchFolderReader;
        private hiwmw tasksFolderReader;

        /// <summary>
        /// Returns whatever ishkr.iscur yields for elementName. Only when that lookup gives null is
        /// a new reader built and passed to ishkr.tznpd before being returned.
        /// </summary>
        public static CreateFolderRequestReader GetInstance(string elementName)
        {
            CreateFolderRequestReader instance = ishkr.iscur<CreateFolderRequestReader>(elementName);
            if (instance == null) {
                instance = new CreateFolderRequestReader(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }
        public CreateFolderRequestReader(string elementName) : base (elementName)
        {


            // The szlxy reader is fetched once per instance, with a null name. It is reused for
            // every node this reader does not recognise by name.
            baseReader = szlxy.lyuhc(null);                    
        }

        public override void mtkvd(XmlReader reader, gkqeo request)
        {
            // When gzoxv reports true, mpjoc runs once before the loop, so the first iteration
            // sees the position mpjoc leaves.
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }
            // This is a do-while, so the body always runs at least once for the current node. Only
            // element and attribute nodes are dispatched, and tlkha(reader) decides whether
            // another iteration follows.
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

                    var localName = reader.LocalName;
                    if (localName == "ParentFolderId") {
                        // A fresh futtj reader is requested for every ParentFolderId occurrence.
                        // If the element appears twice, the later value overwrites vtobz.
                        parentFolderIdReader = futtj.pbarn("ParentFolderId");
                        request.vtobz = parentFolderIdReader.psqsz(reader.ReadSubtree());
                        // jkkwj receives the name of the element whose subtree was just parsed,
                        // and it is called only after psqsz has returned.
                        jkkwj(reader, "ParentFolderId");
                    } else if (localName == "Folders") {
                        // ReadSubtree needs reader positioned on an element node. The returned
                        // reader covers only Folders and its descendants, which bounds the inner
                        // loop to that element.
                        XmlReader foldersReader = reader.ReadSubtree();
                        // Folders are kept in document order. An empty Folders element leaves this
                        // list empty, so iyimv becomes a zero-length array rather than null.
                        var folders = new List<aqimh>();
                        while (qrwkp(foldersReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                // Five child names are recognised, and any other name falls
                                // through the switch without adding an entry. Every case's psqsz
                                // result is accepted into the same List<aqimh>.
                                switch (foldersReader.LocalName) {
                                    
                                    case "Folder":
                                        {
                                            folderReader = qatqh.zhwjo("Folder");
                                            folders.Add(folderReader.psqsz(foldersReader.ReadSubtree()));
                                            jkkwj(reader, "Folder");
                                            break;
                                        }
                                    
                                    case "ContactsFolder":
                                        {
                                            contactsFolderReader = oaokf.psnsh("ContactsFolder");
                                            folders.Add(contactsFolderReader.psqsz(foldersReader.ReadSubtree()));
                                            jkkwj(reader, "ContactsFolder");
                                            break;
                                        }
                                    
                                    case "CalendarFolder":
                                        {
                                            calendarFolderReader = czwoy.esbyt("CalendarFolder");
                                            folders.Add(calendarFolderReader.psqsz(foldersReader.ReadSubtree()));
                                            jkkwj(reader, "CalendarFolder");
                                            break;
                                        }
                                    
                                    case "SearchFolder":
                                        {
                                            searchFolderReader = ckvbb.bvprq("SearchFolder");
                                            folders.Add(searchFolderReader.psqsz(foldersReader.ReadSubtree()));
                                            jkkwj(reader, "SearchFolder");
                                            break;
                                        }
                                    
                                    case "TasksFolder":
                                        {
                                            tasksFolderReader = hiwmw.vhtmi("TasksFolder");
                                            folders.Add(tasksFolderReader.psqsz(foldersReader.ReadSubtree()));
                                            jkkwj(reader, "TasksFolder");
                                            break;
                                        }
                                }
                            }

                            // mpjoc runs on the subtree reader after every inner iteration,
                            // whether or not a case matched.
                            mpjoc(foldersReader);
                        }

                        // Assigned only when a Folders element is met. A second Folders element
                        // replaces the earlier array.
                        request.iyimv = folders.ToArray();
                    } else {
                        // Any node not named ParentFolderId or Folders, attributes included, goes
                        // to szlxy.frfzl with this request, which that method accepts as a gkqeo.
                        baseReader.frfzl(reader, request);;
                    }
                }
                // nkzhl is an inherited member checked after each node. When it is true, mpjoc
                // runs on reader before tlkha is evaluated.
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

}
