/*
 * Fills a qrwga request from XML. ToFolderId is parsed by a futtj reader into fxukv, and the
 * FolderId and DistinguishedFolderId children of FolderIds become one xyjsa array in rbkff. Every
 * other element or attribute goes to the shared szlxy reader. CopyFolderRequestReader and
 * MoveFolderRequestReader each hold the instance returned by GetInstance(null) and hand it every
 * element or attribute node they meet, with their own request.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
    internal class MoveCopyFolderRequestReader : qcrqy<qrwga>
    {

        private szlxy baseReader;
        private futtj toFolderIdReader;
        private alszd folderIdReader;
        private ihfuj distinguishedFolderIdReader;

        /// <summary>
        /// Looks up elementName with ishkr.iscur, which may be null as the copy and move readers
        /// pass it. A new instance is created and given to ishkr.tznpd only when the lookup yields
        /// null.
        /// </summary>
        public static MoveCopyFolderRequestReader GetInstance(string elementName)
        {
            MoveCopyFolderRequestReader instance = ishkr.iscur<MoveCopyFolderRequestReader>(elementName);
            if (instance == null) {
                instance = new MoveCopyFolderRequestReader(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }
        public MoveCopyFolderRequestReader(string elementName) : base (elementName)
        {


            // The szlxy reader, obtained with a null name, handles all unmatched nodes for every
            // request routed here.
            baseReader = szlxy.lyuhc(null);                    
        }

        public override void mtkvd(XmlReader reader, qrwga request)
        {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

                    var localName = reader.LocalName;
                    if (localName == "ToFolderId") {
                        toFolderIdReader = futtj.pbarn("ToFolderId");
                        // The futtj reader parses only the ToFolderId subtree; a repeated
                        // ToFolderId overwrites fxukv.
                        request.fxukv = toFolderIdReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "ToFolderId");
                    } else if (localName == "FolderIds") {
                        // ReadSubtree needs an element node and bounds the inner loop to
                        // FolderIds.
                        XmlReader folderIdsReader = reader.ReadSubtree();
                        var folderIds = new List<xyjsa>();
                        while (qrwkp(folderIdsReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                // Both id kinds share one list in document order. Unknown child
                                // names are skipped.
                                switch (folderIdsReader.LocalName) {
                                    
                                    case "FolderId":
                                        {
                                            folderIdReader = alszd.jozcq("FolderId");
                                            folderIds.Add(folderIdReader.psqsz(folderIdsReader.ReadSubtree()));
                                            jkkwj(reader, "FolderId");
                                            break;
                                        }
                                    
                                    case "DistinguishedFolderId":
                                        {
                                            distinguishedFolderIdReader = ihfuj.lpdne("DistinguishedFolderId");
                                            folderIds.Add(distinguishedFolderIdReader.psqsz(folderIdsReader.ReadSubtree()));
                                            jkkwj(reader, "DistinguishedFolderId");
                                            break;
                                        }
                                }
                            }

                            mpjoc(folderIdsReader);
                        }

                        // Set only when FolderIds is present; an empty element yields a
                        // zero-length array.
                        request.rbkff = folderIds.ToArray();
                    } else {
                        // Remaining names go to szlxy.frfzl with the request.
                        baseReader.frfzl(reader, request);;
                    }
                }
                // When the inherited nkzhl is true, mpjoc runs on reader before tlkha is checked.
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

}
