namespace rtuin {
    
    
    /// <summary>YDP_SEARCH_RESULT</summary>
    internal class rjstg: dlzjm<kvcix> {

        /// <summary>Gets the cached instance of the Rtuin.YDP_SEARCH_RESULT_XmlRead class or creates a new one.</summary>
        /// <param name="elementName">XML element or attribute name pointing to the class</param>
        /// <returns>Instance of the YDP_SEARCH_RESULT_XmlRead class.</returns>
        public static rjstg mneke(string elementName) {
            rjstg ret = tjugs.dcvcu<rjstg>(elementName);
            if ((ret != null)) {
                return ret;
            }
            ret = new rjstg(elementName);
            tjugs.bxkbt(ret);
            return ret;
        }
        private ocarj baseReader;
        private lxsmr permissionSetReader;

        /// <summary>The constructor method of the YDP_SEARCH_RESULT class.</summary>
        public rjstg(string elementName) : 
                base(elementName) {
            this.baseReader = ocarj.skffx(null);
        }

        /// <summary>
        /// Reads the search-result fields PermissionSet and UnreadCount, and passes every other
        /// element to the base reader.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader YDP_SEARCH_RESULT_XmlReaderParameter, kvcix YDP_SEARCH_RESULT_XmlReaderOut) {
            bool emptyRoot = this.lbfyj(YDP_SEARCH_RESULT_XmlReaderParameter);
            if (emptyRoot) {
                this.kauyc(YDP_SEARCH_RESULT_XmlReaderParameter);
            }
            for (; ; ) {
                if ((YDP_SEARCH_RESULT_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Element) || (YDP_SEARCH_RESULT_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (YDP_SEARCH_RESULT_XmlReaderParameter.LocalName) {
                        case "PermissionSet":
                            this.permissionSetReader = lxsmr.sgeiz("PermissionSet");
                            YDP_SEARCH_RESULT_XmlReaderOut.iavtu = this.permissionSetReader.wfwje(YDP_SEARCH_RESULT_XmlReaderParameter.ReadSubtree());
                            this.bhzob(YDP_SEARCH_RESULT_XmlReaderParameter, "PermissionSet");
                            break;
                        
                        case "UnreadCount":
                            if(!YDP_SEARCH_RESULT_XmlReaderParameter.IsEmptyElement) {
                                YDP_SEARCH_RESULT_XmlReaderParameter.Read();
                                string rawData = YDP_SEARCH_RESULT_XmlReaderParameter.Value;
                                // UnreadCount must be a decimal Int32. Any other text throws, and
                                // the whole parse fails.
                                YDP_SEARCH_RESULT_XmlReaderOut.sszjr = System.Convert.ToInt32(rawData);
                                YDP_SEARCH_RESULT_XmlReaderOut.xjwwn = true;
                            }
                            break;
                        
                        default:
                            this.baseReader.quozg(YDP_SEARCH_RESULT_XmlReaderParameter, YDP_SEARCH_RESULT_XmlReaderOut);
                            break;
                    }
                }
                if (this.tmjpg) {
                    this.kauyc(YDP_SEARCH_RESULT_XmlReaderParameter);
                }
                if (!this.xjgse(YDP_SEARCH_RESULT_XmlReaderParameter)) {
                    break;
                }
            }
        }
    }
    
    
    /// <summary>YDP_SEARCH_FOLDER_RESULT</summary>
    internal class bmtzz: dlzjm<hjjjh> {

        /// <summary>Gets the cached instance of the Rtuin.YDP_SEARCH_FOLDER_RESULT_XmlRead class or creates a new one.</summary>
        /// <param name="elementName">XML element or attribute name pointing to the class</param>
        /// <returns>Instance of the YDP_SEARCH_FOLDER_RESULT_XmlRead class.</returns>
        public static bmtzz uhrsg(string elementName) {
            bmtzz ret = tjugs.dcvcu<bmtzz>(elementName);
            if ((ret != null)) {
                return ret;
            }
            ret = new bmtzz(elementName);
            tjugs.bxkbt(ret);
            return ret;
        }
        private rjstg searchResultReader;

        /// <summary>The constructor method of the YDP_SEARCH_FOLDER_RESULT class.</summary>
        public bmtzz(string elementName) : 
                base(elementName) {
            this.searchResultReader = rjstg.mneke(null);
        }

        /// <summary>
        /// Adds no fields of its own. Every element goes to the search-result reader, which fills
        /// the same output object.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader YDP_SEARCH_FOLDER_RESULT_XmlReaderParameter, hjjjh YDP_SEARCH_FOLDER_RESULT_XmlReaderOut) {
            bool emptyRoot = this.lbfyj(YDP_SEARCH_FOLDER_RESULT_XmlReaderParameter);
            if (emptyRoot) {
                this.kauyc(YDP_SEARCH_FOLDER_RESULT_XmlReaderParameter);
            }
            for (; ; ) {
                if ((YDP_SEARCH_FOLDER_RESULT_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Element) || (YDP_SEARCH_FOLDER_RESULT_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    // The whole element is handed to the search-result reader, which runs its own
                    // loop over the current node and its following siblings.
                    this.searchResultReader.pnnag(YDP_SEARCH_FOLDER_RESULT_XmlReaderParameter, YDP_SEARCH_FOLDER_RESULT_XmlReaderOut);
                }
                if (this.tmjpg) {
                    this.kauyc(YDP_SEARCH_FOLDER_RESULT_XmlReaderParameter);
                }
                if (!this.xjgse(YDP_SEARCH_FOLDER_RESULT_XmlReaderParameter)) {
                    break;
                }
            }
        }
    }
    
    
    /// <summary>YDP_SEARCH_FOLDER</summary>
    internal class hgnti: dlzjm<wvkru> {

        /// <summary>Gets the cached instance of the Rtuin.YDP_SEARCH_FOLDER_XmlRead class or creates a new one.</summary>
        /// <param name="elementName">XML element or attribute name pointing to the class</param>
        /// <returns>Instance of the YDP_SEARCH_FOLDER_XmlRead class.</returns>
        public static hgnti gevpv(string elementName) {
            hgnti ret = tjugs.dcvcu<hgnti>(elementName);
            if ((ret != null)) {
                return ret;
            }
            ret = new hgnti(elementName);
            tjugs.bxkbt(ret);
            return ret;
        }
        private rjstg searchResultReader;
        private hqtbu searchParametersReader;

        /// <summary>The constructor method of the YDP_SEARCH_FOLDER class.</summary>
        public hgnti(string elementName) : 
                base(elementName) {
            this.searchResultReader = rjstg.mneke(null);
        }

        public override void pnnag(System.Xml.XmlReader YDP_SEARCH_FOLDER_XmlReaderParameter, wvkru YDP_SEARCH_FOLDER_XmlReaderOut) {
            bool emptyRoot = this.lbfyj(YDP_SEARCH_FOLDER_XmlReaderParameter);
            if (emptyRoot) {
                this.kauyc(YDP_SEARCH_FOLDER_XmlReaderParameter);
            }
            for (; ; ) {
                if ((YDP_SEARCH_FOLDER_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Element) || (YDP_SEARCH_FOLDER_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (YDP_SEARCH_FOLDER_XmlReaderParameter.LocalName) {
                        case "SearchParameters":
                            this.searchParametersReader = hqtbu.chkol("SearchParameters");
                            YDP_SEARCH_FOLDER_XmlReaderOut.zrgsl = this.searchParametersReader.wfwje(YDP_SEARCH_FOLDER_XmlReaderParameter.ReadSubtree());
                            this.bhzob(YDP_SEARCH_FOLDER_XmlReaderParameter, "SearchParameters");
                            break;
                        
                        default:
                            // Every element other than SearchParameters is handled by the
                            // search-result reader, including its base-reader fallback.
                            this.searchResultReader.pnnag(YDP_SEARCH_FOLDER_XmlReaderParameter, YDP_SEARCH_FOLDER_XmlReaderOut);
                            break;
                    }
                }
                if (this.tmjpg) {
                    this.kauyc(YDP_SEARCH_FOLDER_XmlReaderParameter);
                }
                if (!this.xjgse(YDP_SEARCH_FOLDER_XmlReaderParameter)) {
                    break;
                }
            }
        }
    }
}
