/*
 * Fills an xvbnr request from XML. DistinguishedFolderId and FolderId children of FolderIds are
 * parsed by ihfuj and alszd readers into one xyjsa array stored in jrbjt. DeleteType is read as
 * text, converted by peyoh.prnez and stored in eavbq. Every other element or attribute is passed
 * to the shared szlxy reader. The surrounding loop and the GetInstance lookup through ishkr follow
 * the same steps as the other request readers in this namespace.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
    internal class DeleteFolderRequestReader : qcrqy<xvbnr>
    {

        private szlxy baseReader;
        private ihfuj distinguishedFolderIdReader;
        private alszd folderIdReader;

        /// <summary>
        /// Returns the ishkr.iscur result for elementName. A new reader is constructed and handed
        /// to ishkr.tznpd only when that result is null.
        /// </summary>
        public static DeleteFolderRequestReader GetInstance(string elementName)
        {
            DeleteFolderRequestReader instance = ishkr.iscur<DeleteFolderRequestReader>(elementName);
            if (instance == null) {
                instance = new DeleteFolderRequestReader(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }
        public DeleteFolderRequestReader(string elementName) : base (elementName)
        {


            // One szlxy instance, fetched with a null name, serves all unmatched nodes for this
            // reader.
            baseReader = szlxy.lyuhc(null);                    
        }

        public override void mtkvd(XmlReader reader, xvbnr request)
        {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

                    var localName = reader.LocalName;
                    if (localName == "FolderIds") {
                        // The subtree reader is limited to FolderIds and its descendants, so the
                        // inner loop stops at its end tag.
                        XmlReader folderIdsReader = reader.ReadSubtree();
                        var folderIds = new List<xyjsa>();
                        while (qrwkp(folderIdsReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                // Both id kinds share one list, so mixed entries keep their
                                // relative document order. Child names other than these two add
                                // nothing.
                                switch (folderIdsReader.LocalName) {
                                    
                                    case "DistinguishedFolderId":
                                        {
                                            distinguishedFolderIdReader = ihfuj.lpdne("DistinguishedFolderId");
                                            folderIds.Add(distinguishedFolderIdReader.psqsz(folderIdsReader.ReadSubtree()));
                                            jkkwj(reader, "DistinguishedFolderId");
                                            break;
                                        }
                                    
                                    case "FolderId":
                                        {
                                            folderIdReader = alszd.jozcq("FolderId");
                                            folderIds.Add(folderIdReader.psqsz(folderIdsReader.ReadSubtree()));
                                            jkkwj(reader, "FolderId");
                                            break;
                                        }
                                }
                            }

                            mpjoc(folderIdsReader);
                        }

                        // An empty FolderIds yields a zero-length array. If FolderIds is absent,
                        // jrbjt is never assigned here.
                        request.jrbjt = folderIds.ToArray();
                    } else if (localName == "DeleteType") {
                        // ReadContentAsString returns the value at the current position; on an
                        // attribute node this is the attribute's text.
                        var deleteType = reader.ReadContentAsString();
                        request.eavbq = peyoh.prnez(deleteType);
                    } else {
                        // Unrecognised names, including attributes other than DeleteType, go to
                        // szlxy.frfzl with the same request.
                        baseReader.frfzl(reader, request);;
                    }
                }
                // When the inherited nkzhl is true, mpjoc runs on reader before tlkha decides
                // whether the loop continues.
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

}
