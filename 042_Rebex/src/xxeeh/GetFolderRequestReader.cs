/*
 * Fills an rqqdy request from XML. FolderShape is parsed by a ckqyr reader into owefu, and the
 * DistinguishedFolderId and FolderId children of FolderIds are collected into one xyjsa array in
 * cjlnu. Every other element or attribute is forwarded to the shared szlxy reader. The outer loop
 * and the ishkr-backed GetInstance match the other folder request readers.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
    internal class GetFolderRequestReader : qcrqy<rqqdy>
    {

        private szlxy baseReader;
        private ckqyr folderShapeReader;
        private ihfuj distinguishedFolderIdReader;
        private alszd folderIdReader;

        /// <summary>
        /// A new reader is constructed and handed to ishkr.tznpd only when ishkr.iscur finds
        /// nothing for elementName.
        /// </summary>
        public static GetFolderRequestReader GetInstance(string elementName)
        {
            GetFolderRequestReader instance = ishkr.iscur<GetFolderRequestReader>(elementName);
            if (instance == null) {
                instance = new GetFolderRequestReader(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }
        public GetFolderRequestReader(string elementName) : base (elementName)
        {


            // The szlxy reader is fetched once, with a null name, and reused for every node this
            // class does not match.
            baseReader = szlxy.lyuhc(null);                    
        }

        public override void mtkvd(XmlReader reader, rqqdy request)
        {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

                    var localName = reader.LocalName;
                    if (localName == "FolderShape") {
                        folderShapeReader = ckqyr.wnmki("FolderShape");
                        // ReadSubtree bounds the ckqyr reader to FolderShape. A repeated
                        // FolderShape overwrites owefu.
                        request.owefu = folderShapeReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "FolderShape");
                    } else if (localName == "FolderIds") {
                        // The subtree reader covers only FolderIds, so the inner loop cannot read
                        // beyond its end tag.
                        XmlReader folderIdsReader = reader.ReadSubtree();
                        var folderIds = new List<xyjsa>();
                        while (qrwkp(folderIdsReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                // Entries of both kinds are added in document order. Unrecognised
                                // child names add nothing.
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

                        // Set only when FolderIds is present. An empty FolderIds gives a
                        // zero-length array rather than null.
                        request.cjlnu = folderIds.ToArray();
                    } else {
                        // Names other than FolderShape and FolderIds, attributes included, go to
                        // szlxy.frfzl.
                        baseReader.frfzl(reader, request);;
                    }
                }
                // The inherited nkzhl flag decides whether mpjoc runs on reader before tlkha is
                // evaluated.
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

}
