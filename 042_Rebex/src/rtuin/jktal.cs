/*
 * Fills a kbvgt from an XML element. ParentFolderId is parsed into vlwfx by an rqawg reader, the
 * children of RelativeFolderPath are collected into the xkwiw array, and every other element or
 * attribute node goes to the nphgb reader's bfrjh. Each pass of the do-while loop handles the
 * current node, calls kauyc when tmjpg is true, and repeats while xjgse returns true.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    internal class jktal : dlzjm<kbvgt>
    {
        /// <summary>
        /// Set once in the constructor; the other reader fields are replaced each time their
        /// element is met.
        /// </summary>
        private nphgb baseReader;
        private rqawg parentFolderIdReader;
        private rodit calendarFolderReader;
        private rjstg folderReader;
        private bmtzz tasksFolderReader;
        private ajbti contactsFolderReader;
        private hgnti searchFolderReader;
        
        /// <summary>
        /// Returns what tjugs.dcvcu yields for elementName; only on null is a new jktal built and
        /// passed to tjugs.bxkbt.
        /// </summary>
        public static jktal srbsr(string elementName)
        {
            jktal cached = tjugs.dcvcu<jktal>(elementName);
            jktal instance = cached == null ? null : cached;
            
            if ( instance == null)
            {
                instance = new jktal(elementName);
                tjugs.bxkbt(instance);
            }
            
            return instance;
        }

        public jktal(string elementName) : base(elementName)
        {
            baseReader = nphgb.bewki(null);
        }
        
        public override void pnnag(System.Xml.XmlReader reader, kbvgt target)
        {
            // lbfyj is checked once before the loop; when it returns true, kauyc runs before the
            // first node is examined.
            if (lbfyj(reader) == true)
            {
                kauyc(reader);
            }
            
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                    case "ParentFolderId":
                        {
                            // rqawg.uqdpa is called on every occurrence, wfwje parses the
                            // ReadSubtree reader covering just this element and its descendants,
                            // and bhzob is then called on the outer reader with the same element
                            // name.
                            parentFolderIdReader = rqawg.uqdpa("ParentFolderId");
                            target.vlwfx = parentFolderIdReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ParentFolderId");
                        }
                        break;
                    case "RelativeFolderPath":
                        {
                            // The children of RelativeFolderPath are walked through this subtree
                            // reader and appended in document order, so Folder followed by
                            // CalendarFolder gives a two-element xkwiw with the Folder result
                            // first.
                            System.Xml.XmlReader pathReader = reader.ReadSubtree();
                            List<yikib> folders = new List<yikib>();
                            while (rzhry(pathReader) == true)
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    // Child names other than the five folder kinds match no case
                                    // and add nothing to the list.
                                    switch (pathReader.LocalName)
                                    {
                                    case "CalendarFolder":
                                        {
                                            calendarFolderReader = rodit.utwdr("CalendarFolder");
                                            // Each folder reader's result is cast to yikib so that
                                            // all five kinds can go into the same list.
                                            folders.Add((yikib)calendarFolderReader.wfwje(pathReader.ReadSubtree()));
                                            bhzob(reader, "CalendarFolder");
                                        }
                                       
                                        break;
                                    case "Folder":
                                        {
                                            folderReader = rjstg.mneke("Folder");
                                            folders.Add((yikib)folderReader.wfwje(pathReader.ReadSubtree()));
                                            bhzob(reader, "Folder");
                                        }
                                       
                                        break;
                                    case "TasksFolder":
                                        {
                                            tasksFolderReader = bmtzz.uhrsg("TasksFolder");
                                            folders.Add((yikib)tasksFolderReader.wfwje(pathReader.ReadSubtree()));
                                            bhzob(reader, "TasksFolder");
                                        }
                                       
                                        break;
                                    case "ContactsFolder":
                                        {
                                            contactsFolderReader = ajbti.knulf("ContactsFolder");
                                            folders.Add((yikib)contactsFolderReader.wfwje(pathReader.ReadSubtree()));
                                            bhzob(reader, "ContactsFolder");
                                        }
                                       
                                        break;
                                    case "SearchFolder":
                                        {
                                            searchFolderReader = hgnti.gevpv("SearchFolder");
                                            folders.Add((yikib)searchFolderReader.wfwje(pathReader.ReadSubtree()));
                                            bhzob(reader, "SearchFolder");
                                        }
                                       
                                        break;
                                    }
                                }
                                
                                kauyc(pathReader);
                            }
                            // ToArray runs even when no child matched, so xkwiw then gets a
                            // zero-length array rather than null.
                            target.xkwiw = folders.ToArray();
                        }
                       
                        break;
                    default:
                        {
                            // Nodes with any other local name are handed to nphgb.bfrjh with the
                            // same target.
                            baseReader.bfrjh(reader, target);
                        }
                       
                        break;
                    }
                }
                
                // tmjpg is read at the end of each pass, after whichever case ran.
                if (tmjpg == true)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader) == true);
        }
    }
}
