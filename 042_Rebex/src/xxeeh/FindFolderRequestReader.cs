/*
 * Fills a dnaeu request from XML. FolderShape and Restriction are parsed by their own readers into
 * tsdtj and gmene. Either page-view element is parsed into the shared field tygeb. FolderId and
 * DistinguishedFolderId children of ParentFolderIds are collected into hejqe, and Traversal is
 * converted by xueti.itssb into ekqie. Nodes not matched by name are forwarded to the shared szlxy
 * reader through frfzl. Instances come from the ishkr lookup in GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
    internal class FindFolderRequestReader : qcrqy<dnaeu>
    {

        private szlxy baseReader;
        private ckqyr folderShapeReader;
        private smavd fractionalPageViewReader;
        private haudk indexedPageViewReader;
        private owbpd restrictionReader;
        private alszd folderIdReader;
        private ihfuj distinguishedFolderIdReader;

        /// <summary>
        /// Looks up elementName with ishkr.iscur. Only a null result leads to constructing a new
        /// reader and passing it to ishkr.tznpd.
        /// </summary>
        public static FindFolderRequestReader GetInstance(string elementName)
        {
            FindFolderRequestReader instance = ishkr.iscur<FindFolderRequestReader>(elementName);
            if (instance == null) {
                instance = new FindFolderRequestReader(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }
        public FindFolderRequestReader(string elementName) : base (elementName)
        {


            // A single szlxy instance, fetched with a null name, is reused for every unmatched
            // node.
            baseReader = szlxy.lyuhc(null);                    
        }

        public override void mtkvd(XmlReader reader, dnaeu request)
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
                        // ReadSubtree limits the ckqyr reader to the FolderShape element. jkkwj
                        // runs only after psqsz has returned.
                        request.tsdtj = folderShapeReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "FolderShape");
                    } else if (localName == "FractionalPageFolderView") {
                        // FractionalPageFolderView and IndexedPageFolderView both write tygeb. If
                        // both appear, whichever comes later in the document is the one kept.
                        fractionalPageViewReader = smavd.tzoon("FractionalPageFolderView");
                        request.tygeb = fractionalPageViewReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "FractionalPageFolderView");
                    } else if (localName == "IndexedPageFolderView") {
                        indexedPageViewReader = haudk.fofxl("IndexedPageFolderView");
                        request.tygeb = indexedPageViewReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "IndexedPageFolderView");
                    } else if (localName == "Restriction") {
                        // The owbpd reader parses only the Restriction subtree, and its result is
                        // stored in gmene.
                        restrictionReader = owbpd.jizns("Restriction");
                        request.gmene = restrictionReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "Restriction");
                    } else if (localName == "ParentFolderIds") {
                        // The subtree reader is bounded to ParentFolderIds, so the inner loop ends
                        // at its end tag.
                        XmlReader folderIdsReader = reader.ReadSubtree();
                        var folderIds = new List<xyjsa>();
                        while (qrwkp(folderIdsReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                // Both id kinds feed one xyjsa list in document order. Other child
                                // names are skipped without an entry.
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

                        // An empty ParentFolderIds gives a zero-length array; hejqe is assigned
                        // only when this element is met.
                        request.hejqe = folderIds.ToArray();
                    } else if (localName == "Traversal") {
                        // ReadContentAsString yields the value at the current node, which for an
                        // attribute is its text. xueti.itssb then converts that text.
                        var traversal = reader.ReadContentAsString();
                        request.ekqie = xueti.itssb(traversal);
                    } else {
                        // All remaining element and attribute names go to szlxy.frfzl with this
                        // request.
                        baseReader.frfzl(reader, request);;
                    }
                }
                // If the inherited nkzhl is true, mpjoc runs on reader before tlkha decides
                // whether to loop again.
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

}
