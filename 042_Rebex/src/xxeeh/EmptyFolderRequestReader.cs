/*
 * Fills an hfuru request from XML. FolderId and DistinguishedFolderId children of FolderIds are
 * gathered into one xyjsa array in jyqsj. DeleteType is converted by peyoh.prnez into kaghk, and
 * DeleteSubFolders is parsed as a boolean into tqxon. Any other element or attribute is forwarded
 * to the shared szlxy reader. Instances are looked up through ishkr and created only when absent.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
    internal class EmptyFolderRequestReader : qcrqy<hfuru>
    {

        private szlxy baseReader;
        private alszd folderIdReader;
        private ihfuj distinguishedFolderIdReader;

        /// <summary>
        /// A new reader is built and given to ishkr.tznpd only when ishkr.iscur returns null for
        /// elementName.
        /// </summary>
        public static EmptyFolderRequestReader GetInstance(string elementName)
        {
            EmptyFolderRequestReader instance = ishkr.iscur<EmptyFolderRequestReader>(elementName);
            if (instance == null) {
                instance = new EmptyFolderRequestReader(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }
        public EmptyFolderRequestReader(string elementName) : base (elementName)
        {


            // The szlxy reader, fetched with a null name, is kept for the life of this instance
            // and handles all unmatched names.
            baseReader = szlxy.lyuhc(null);                    
        }

        public override void mtkvd(XmlReader reader, hfuru request)
        {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

                    var localName = reader.LocalName;
                    if (localName == "FolderIds") {
                        // ReadSubtree requires an element node and returns a reader bounded to
                        // FolderIds, keeping the inner loop inside that element.
                        XmlReader folderIdsReader = reader.ReadSubtree();
                        var folderIds = new List<xyjsa>();
                        while (qrwkp(folderIdsReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                // Ids are appended in document order regardless of kind. Unknown
                                // child names leave the list unchanged.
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

                        // An empty FolderIds produces a zero-length array. A repeated FolderIds
                        // replaces the earlier one.
                        request.jyqsj = folderIds.ToArray();
                    } else if (localName == "DeleteType") {
                        // On an attribute node, ReadContentAsString returns that attribute's
                        // value. peyoh.prnez converts it, as in DeleteFolderRequestReader.
                        var deleteType = reader.ReadContentAsString();
                        request.kaghk = peyoh.prnez(deleteType);
                    } else if (localName == "DeleteSubFolders") {
                        // ReadContentAsBoolean follows XML Schema boolean rules: "true" and "1"
                        // give true, "false" and "0" give false, and other text makes XmlReader
                        // throw.
                        request.tqxon = reader.ReadContentAsBoolean();
                    } else {
                        // Every node name not handled above goes to szlxy.frfzl with the same
                        // request.
                        baseReader.frfzl(reader, request);;
                    }
                }
                // The inherited nkzhl flag decides whether mpjoc runs on reader before tlkha is
                // checked.
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

}
