/*
 * Reads XML into two nested output objects. ajbti fills an hjjrf from SharingEffectiveRights and
 * PermissionSet elements. lxsmr fills a ggqie with an array of xxfld entries from Permissions and
 * an array of strings from UnknownEntries. Each reader comes from a static factory that first asks
 * tjugs.dcvcu for an existing instance and only builds and registers a new one on a miss. Nested
 * elements go to other readers on a subtree: PermissionSet to lxsmr and each Permission to zuipf.
 * Elements that ajbti does not recognise go to an ocarj reader, which writes into the same output
 * object.
 */
namespace rtuin {
    
    
    /// <summary>YDP_SHARING_PERMISSION</summary>
    internal class ajbti: dlzjm<hjjrf> {

        /// <summary>Gets the cached instance of the Rtuin.YDP_SHARING_PERMISSION_XmlRead class or creates a new one.</summary>
        /// <param name="elementName">XML element or attribute name pointing to the class</param>
        /// <returns>Instance of the YDP_SHARING_PERMISSION_XmlRead class.</returns>
        public static ajbti knulf(string elementName) {
            // The factory first asks tjugs.dcvcu for a reader of this type under elementName, so
            // repeated calls can return one shared instance instead of building a new one each
            // time.
            ajbti ret = tjugs.dcvcu<ajbti>(elementName);
            if ((ret != null)) {
                return ret;
            }
            // On a miss a reader is constructed and passed to tjugs.bxkbt before it is returned,
            // so tjugs and the caller receive the same object.
            ret = new ajbti(elementName);
            tjugs.bxkbt(ret);
            return ret;
        }
        /// <summary>
        /// Receives every child element that pnnag's switch does not name. It is created once per
        /// instance, in the constructor.
        /// </summary>
        private ocarj baseReader;
        /// <summary>
        /// Reassigned from lxsmr.sgeiz each time a PermissionSet element is met, so it holds
        /// whatever the factory last returned.
        /// </summary>
        private lxsmr permissionSetReader;

        /// <summary>The constructor method of the YDP_SHARING_PERMISSION class.</summary>
        public ajbti(string elementName) : 
                base(elementName) {
            // Requested with a null element name. It is not bound to one element, because the
            // default case hands it whatever name was unmatched.
            this.baseReader = ocarj.skffx(null);
        }

        /// <summary>
        /// Walks the child nodes of the current element and copies recognised values into the
        /// output object. Fields whose elements never appear are left exactly as the caller passed
        /// them.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader YDP_SHARING_PERMISSION_XmlReaderParameter, hjjrf YDP_SHARING_PERMISSION_XmlReaderOut) {
            // The result of lbfyj decides whether kauyc runs once before the loop. The loop is
            // entered either way.
            bool emptyRoot = this.lbfyj(YDP_SHARING_PERMISSION_XmlReaderParameter);
            if (emptyRoot) {
                this.kauyc(YDP_SHARING_PERMISSION_XmlReaderParameter);
            }
            for (; ; ) {
                // Only element and attribute nodes are dispatched by name. Text, whitespace,
                // comments and end tags go straight to the tmjpg and xjgse steps at the bottom.
                if ((YDP_SHARING_PERMISSION_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Element) || (YDP_SHARING_PERMISSION_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (YDP_SHARING_PERMISSION_XmlReaderParameter.LocalName) {
                        case "SharingEffectiveRights":
                            // A self-closing element such as <SharingEffectiveRights/> has no
                            // child text node, so nfvop and vmcit keep their earlier values.
                            if(!YDP_SHARING_PERMISSION_XmlReaderParameter.IsEmptyElement) {
                                // Read moves from the start tag onto the child node, and that
                                // node's Value is the element's text.
                                YDP_SHARING_PERMISSION_XmlReaderParameter.Read();
                                string rawData = YDP_SHARING_PERMISSION_XmlReaderParameter.Value;
                                // The text is converted by uhsvd.nfksk before vmcit is set. If the
                                // conversion throws, the presence flag is never raised.
                                YDP_SHARING_PERMISSION_XmlReaderOut.nfvop = uhsvd.nfksk(rawData);
                                YDP_SHARING_PERMISSION_XmlReaderOut.vmcit = true;
                            }
                            break;
                        
                        case "PermissionSet":
                            this.permissionSetReader = lxsmr.sgeiz("PermissionSet");
                            // ReadSubtree gives the nested reader a view limited to this
                            // PermissionSet element and its descendants. The result replaces
                            // ofpzv, so if PermissionSet appears twice, the last one wins.
                            YDP_SHARING_PERMISSION_XmlReaderOut.ofpzv = this.permissionSetReader.wfwje(YDP_SHARING_PERMISSION_XmlReaderParameter.ReadSubtree());
                            this.bhzob(YDP_SHARING_PERMISSION_XmlReaderParameter, "PermissionSet");
                            break;
                        
                        default:
                            // Any other name is forwarded to the ocarj reader together with the
                            // same hjjrf, so fields that reader knows about land in this output
                            // object too.
                            this.baseReader.quozg(YDP_SHARING_PERMISSION_XmlReaderParameter, YDP_SHARING_PERMISSION_XmlReaderOut);
                            break;
                    }
                }
                // tmjpg is checked after every node. When it is set, kauyc runs on the reader
                // before xjgse decides whether to go on.
                if (this.tmjpg) {
                    this.kauyc(YDP_SHARING_PERMISSION_XmlReaderParameter);
                }
                // This is the loop's only exit: it ends when xjgse returns false.
                if (!this.xjgse(YDP_SHARING_PERMISSION_XmlReaderParameter)) {
                    break;
                }
            }
        }
    }
    
    
    /// <summary>YDP_PERMISSION_SET</summary>
    internal class lxsmr: dlzjm<ggqie> {

        /// <summary>Gets the cached instance of the Rtuin.YDP_PERMISSION_SET_XmlRead class or creates a new one.</summary>
        /// <param name="elementName">XML element or attribute name pointing to the class</param>
        /// <returns>Instance of the YDP_PERMISSION_SET_XmlRead class.</returns>
        public static lxsmr sgeiz(string elementName) {
            lxsmr ret = tjugs.dcvcu<lxsmr>(elementName);
            if ((ret != null)) {
                return ret;
            }
            ret = new lxsmr(elementName);
            tjugs.bxkbt(ret);
            return ret;
        }
        /// <summary>
        /// Parses each Permission entry. It is refreshed through zuipf.pmruo for every Permission
        /// element.
        /// </summary>
        private zuipf permissionReader;

        /// <summary>The constructor method of the YDP_PERMISSION_SET class.</summary>
        public lxsmr(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// Fills a ggqie. Permissions becomes an array of xxfld in document order and
        /// UnknownEntries becomes an array of strings. Other child elements are passed over with no
        /// effect.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader YDP_PERMISSION_SET_XmlReaderParameter, ggqie YDP_PERMISSION_SET_XmlReaderOut) {
            bool emptyRoot = this.lbfyj(YDP_PERMISSION_SET_XmlReaderParameter);
            if (emptyRoot) {
                this.kauyc(YDP_PERMISSION_SET_XmlReaderParameter);
            }
            for (; ; ) {
                if ((YDP_PERMISSION_SET_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Element) || (YDP_PERMISSION_SET_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (YDP_PERMISSION_SET_XmlReaderParameter.LocalName) {
                        case "Permissions":
                            // The Permissions container is read through its own subtree reader, so
                            // the inner loop is bounded by that container element.
                            System.Xml.XmlReader readerPermissions = YDP_PERMISSION_SET_XmlReaderParameter.ReadSubtree();
                            // Entries are collected in a list and converted to an array only after
                            // the inner loop finishes, so ztddi is never assigned a partly filled
                            // array.
                            System.Collections.Generic.List<xxfld> YDP_PERMISSION_SET_XmlReaderOut__YDP_EXTENDED_FOLDER_PERMISSION__FOLDER_PERMISSIONS_List = new System.Collections.Generic.List<xxfld>();
                            // The inner loop continues while rzhry returns true for the subtree
                            // reader. kauyc is called on that reader at the end of every pass.
                            for (; this.rzhry(readerPermissions); ) {
                                switch (YDP_PERMISSION_SET_XmlReaderParameter.NodeType) {
                                    case System.Xml.XmlNodeType.Element:
                                        switch (readerPermissions.LocalName) {
                                            case "Permission":
                                                this.permissionReader = zuipf.pmruo("Permission");
                                                // Each Permission is parsed by zuipf on a further
                                                // nested subtree and appended. For example, three
                                                // Permission children yield a three-element array in
                                                // the same order.
                                                YDP_PERMISSION_SET_XmlReaderOut__YDP_EXTENDED_FOLDER_PERMISSION__FOLDER_PERMISSIONS_List.Add(this.permissionReader.wfwje(readerPermissions.ReadSubtree()));
                                                this.bhzob(YDP_PERMISSION_SET_XmlReaderParameter, "Permission");
                                                break;
                                            
                                            default:
                                                // Children of Permissions with any other name add
                                                // nothing to the array.
                                                break;
                                        }
                                        break;
                                    
                                    default:
                                        break;
                                }
                                this.kauyc(readerPermissions);
                            }
                            // Assigned even when no Permission was found, so an empty Permissions
                            // container replaces any earlier ztddi with a zero-length array rather
                            // than null.
                            YDP_PERMISSION_SET_XmlReaderOut.ztddi = YDP_PERMISSION_SET_XmlReaderOut__YDP_EXTENDED_FOLDER_PERMISSION__FOLDER_PERMISSIONS_List.ToArray();
                            break;
                        
                        case "UnknownEntries":
                            // UnknownEntries uses the same container pattern as Permissions but
                            // collects plain strings instead of parsed objects.
                            System.Xml.XmlReader readerUnknownEntries = YDP_PERMISSION_SET_XmlReaderParameter.ReadSubtree();
                            System.Collections.Generic.List<string> YDP_PERMISSION_SET_XmlReaderOut__String_List = new System.Collections.Generic.List<string>();
                            for (; this.rzhry(readerUnknownEntries); ) {
                                switch (YDP_PERMISSION_SET_XmlReaderParameter.NodeType) {
                                    case System.Xml.XmlNodeType.Element:
                                        switch (readerUnknownEntries.LocalName) {
                                            case "UnknownEntry":
                                                // Read steps onto the UnknownEntry text. Its Value
                                                // is stored as read, with no conversion.
                                                readerUnknownEntries.Read();
                                                string rawData = readerUnknownEntries.Value;
                                                YDP_PERMISSION_SET_XmlReaderOut__String_List.Add(rawData);
                                                break;
                                            
                                            default:
                                                break;
                                        }
                                        break;
                                    
                                    default:
                                        break;
                                }
                                this.kauyc(readerUnknownEntries);
                            }
                            // As with Permissions, a container without UnknownEntry children
                            // yields an empty array, and a second UnknownEntries element
                            // overwrites the first.
                            YDP_PERMISSION_SET_XmlReaderOut.kirtq = YDP_PERMISSION_SET_XmlReaderOut__String_List.ToArray();
                            break;
                        
                        default:
                            // Unlike ajbti, this reader forwards unmatched elements nowhere; they
                            // are skipped.
                            break;
                    }
                }
                // Same closing step as in ajbti: kauyc runs when tmjpg is set, and then xjgse
                // decides whether the loop continues.
                if (this.tmjpg) {
                    this.kauyc(YDP_PERMISSION_SET_XmlReaderParameter);
                }
                if (!this.xjgse(YDP_PERMISSION_SET_XmlReaderParameter)) {
                    break;
                }
            }
        }
    }
}
