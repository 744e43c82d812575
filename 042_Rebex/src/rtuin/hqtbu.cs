/*
 * Reads a parameters element into a qijmn. It collects a Restriction parsed by mrvsq, a
 * BaseFolderIds list of folder identifiers and a Traversal value with its presence flag. A folder
 * identifier can appear as either DistinguishedFolderId or FolderId. Each form is parsed by its
 * own reader and cast to the common type htffo, so both can share one array in document order.
 * Readers for nested elements are fetched from their factories each time their element appears,
 * and other elements are ignored.
 */
namespace rtuin {
    
    
    /// <summary>YDP_PARAMETERS</summary>
    internal class hqtbu: dlzjm<qijmn> {

        /// <summary>Gets the cached instance of the Rtuin.YDP_PARAMETERS_XmlRead class or creates a new one.</summary>
        /// <param name="elementName">XML element or attribute name pointing to the class</param>
        /// <returns>Instance of the YDP_PARAMETERS_XmlRead class.</returns>
        public static hqtbu chkol(string elementName) {
            hqtbu ret = tjugs.dcvcu<hqtbu>(elementName);
            if ((ret != null)) {
                return ret;
            }
            ret = new hqtbu(elementName);
            tjugs.bxkbt(ret);
            return ret;
        }
        /// <summary>
        /// None of these three readers is set in the constructor. Each is assigned from its factory
        /// when its element is first met in pnnag.
        /// </summary>
        private mrvsq restrictionReader;
        private zvhwo distinguishedFolderIdReader;
        private dxyhv folderIdReader;

        /// <summary>The constructor method of the YDP_PARAMETERS class.</summary>
        public hqtbu(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// The structure matches the other readers: lbfyj and kauyc before the loop, dispatch on
        /// element and attribute names, then tmjpg and xjgse to advance or stop.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader YDP_PARAMETERS_XmlReaderParameter, qijmn YDP_PARAMETERS_XmlReaderOut) {
            bool emptyRoot = this.lbfyj(YDP_PARAMETERS_XmlReaderParameter);
            if (emptyRoot) {
                this.kauyc(YDP_PARAMETERS_XmlReaderParameter);
            }
            for (; ; ) {
                if ((YDP_PARAMETERS_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Element) || (YDP_PARAMETERS_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (YDP_PARAMETERS_XmlReaderParameter.LocalName) {
                        case "Restriction":
                            this.restrictionReader = mrvsq.bpghf("Restriction");
                            // The Restriction subtree is parsed by mrvsq's wfwje into ydkgw. A
                            // repeated Restriction keeps only the last one.
                            YDP_PARAMETERS_XmlReaderOut.ydkgw = this.restrictionReader.wfwje(YDP_PARAMETERS_XmlReaderParameter.ReadSubtree());
                            this.bhzob(YDP_PARAMETERS_XmlReaderParameter, "Restriction");
                            break;
                        
                        case "BaseFolderIds":
                            System.Xml.XmlReader readerBaseFolderIds = YDP_PARAMETERS_XmlReaderParameter.ReadSubtree();
                            // Both kinds of folder identifier are collected into one list of
                            // htffo, so their relative order in the XML is preserved.
                            System.Collections.Generic.List<htffo> YDP_PARAMETERS_XmlReaderOut__YDP_FOLDER_ID_List = new System.Collections.Generic.List<htffo>();
                            for (; this.rzhry(readerBaseFolderIds); ) {
                                switch (YDP_PARAMETERS_XmlReaderParameter.NodeType) {
                                    case System.Xml.XmlNodeType.Element:
                                        switch (readerBaseFolderIds.LocalName) {
                                            case "DistinguishedFolderId":
                                                this.distinguishedFolderIdReader = zvhwo.fwzyt("DistinguishedFolderId");
                                                // The DistinguishedFolderId result is cast to htffo
                                                // to share the list. The cast throws
                                                // InvalidCastException if wfwje returns an object of
                                                // another type.
                                                YDP_PARAMETERS_XmlReaderOut__YDP_FOLDER_ID_List.Add(((htffo)(this.distinguishedFolderIdReader.wfwje(readerBaseFolderIds.ReadSubtree()))));
                                                this.bhzob(YDP_PARAMETERS_XmlReaderParameter, "DistinguishedFolderId");
                                                break;
                                            
                                            case "FolderId":
                                                this.folderIdReader = dxyhv.mkjol("FolderId");
                                                // FolderId entries take the same path through their
                                                // own reader and the same cast.
                                                YDP_PARAMETERS_XmlReaderOut__YDP_FOLDER_ID_List.Add(((htffo)(this.folderIdReader.wfwje(readerBaseFolderIds.ReadSubtree()))));
                                                this.bhzob(YDP_PARAMETERS_XmlReaderParameter, "FolderId");
                                                break;
                                            
                                            default:
                                                break;
                                        }
                                        break;
                                    
                                    default:
                                        break;
                                }
                                this.kauyc(readerBaseFolderIds);
                            }
                            // For example, one DistinguishedFolderId followed by one FolderId
                            // gives xfxzy two entries in that order. A container holding neither
                            // gives an empty array rather than null.
                            YDP_PARAMETERS_XmlReaderOut.xfxzy = YDP_PARAMETERS_XmlReaderOut__YDP_FOLDER_ID_List.ToArray();
                            break;
                        
                        case "Traversal":
                            // Traversal is read with ReadContentAsString at the current node
                            // rather than by stepping onto a child with Read. The text is
                            // converted by tqchu.cbvbc into wxlaz, and wcsmr marks it as set.
                            string rawData = YDP_PARAMETERS_XmlReaderParameter.ReadContentAsString();
                            YDP_PARAMETERS_XmlReaderOut.wxlaz = tqchu.cbvbc(rawData);
                            YDP_PARAMETERS_XmlReaderOut.wcsmr = true;
                            break;
                        
                        default:
                            // Elements with other names are ignored and not forwarded to any other
                            // reader.
                            break;
                    }
                }
                if (this.tmjpg) {
                    this.kauyc(YDP_PARAMETERS_XmlReaderParameter);
                }
                if (!this.xjgse(YDP_PARAMETERS_XmlReaderParameter)) {
                    break;
                }
            }
        }
    }
}
