/*
 * Reads folder permission entries and folder class data from XML into output objects. yptpi reads
 * the fields shared by permission entries: UserId, four booleans, EditItems and DeleteItems.
 * Unlike the other readers, it is not a dlzjm subclass. fphyb and zuipf each read their own
 * ReadItems and level element and then pass every other element, together with their own output
 * object, to a yptpi obtained with a null name. The two differ only in which converters and fields
 * they use for those two elements. kaswf stands alone and reads folder class booleans, strings and
 * two 32-bit integers into a pnktm. Every reader comes from a factory that reuses an instance
 * through tjugs when one exists.
 */
namespace rtuin {
    
    
    /// <summary>YDP_PERMISSION_ROW</summary>
    internal class yptpi: jwizo {

        /// <summary>Gets the cached instance of the Rtuin.YDP_PERMISSION_ROW_XmlRead class or creates a new one.</summary>
        /// <param name="elementName">XML element or attribute name pointing to the class</param>
        /// <returns>Instance of the YDP_PERMISSION_ROW_XmlRead class.</returns>
        public static yptpi sdqul(string elementName) {
            // As in the other factories, tjugs.dcvcu is asked first, and a new yptpi is built and
            // passed to tjugs.bxkbt only when nothing is returned.
            yptpi ret = tjugs.dcvcu<yptpi>(elementName);
            if ((ret != null)) {
                return ret;
            }
            ret = new yptpi(elementName);
            tjugs.bxkbt(ret);
            return ret;
        }
        /// <summary>
        /// Reads UserId. It is replaced through rwuiq.hmyzg each time a UserId element appears.
        /// </summary>
        private rwuiq userIdReader;

        /// <summary>The constructor method of the YDP_PERMISSION_ROW class.</summary>
        public yptpi(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// Not an override. fphyb and zuipf call it directly from their default case and pass their
        /// own mowob or xxfld as the gffli to fill, so those types must be acceptable here.
        /// </summary>
        public void huwoq(System.Xml.XmlReader YDP_PERMISSION_ROW_XmlReaderParameter, gffli YDP_PERMISSION_ROW_XmlReaderOut) {
            // Uses the same opening step as the dlzjm readers: kauyc runs once before the loop
            // when lbfyj returns true.
            bool emptyRoot = this.lbfyj(YDP_PERMISSION_ROW_XmlReaderParameter);
            if (emptyRoot) {
                this.kauyc(YDP_PERMISSION_ROW_XmlReaderParameter);
            }
            for (; ; ) {
                // Only element and attribute nodes are matched by name. Every other node type goes
                // straight to the tmjpg and xjgse steps.
                if ((YDP_PERMISSION_ROW_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Element) || (YDP_PERMISSION_ROW_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (YDP_PERMISSION_ROW_XmlReaderParameter.LocalName) {
                        case "UserId":
                            this.userIdReader = rwuiq.hmyzg("UserId");
                            // The UserId subtree is parsed by rwuiq's wfwje, and the result
                            // replaces pdzpi. A repeated UserId keeps only the last value.
                            YDP_PERMISSION_ROW_XmlReaderOut.pdzpi = this.userIdReader.wfwje(YDP_PERMISSION_ROW_XmlReaderParameter.ReadSubtree());
                            this.bhzob(YDP_PERMISSION_ROW_XmlReaderParameter, "UserId");
                            break;
                        
                        case "CanCreateItems":
                            // A self-closing CanCreateItems element leaves gpups and ejcml
                            // unchanged.
                            if(!YDP_PERMISSION_ROW_XmlReaderParameter.IsEmptyElement) {
                                YDP_PERMISSION_ROW_XmlReaderParameter.Read();
                                string rawData = YDP_PERMISSION_ROW_XmlReaderParameter.Value;
                                // Convert.ToBoolean accepts true or false in any letter case, with
                                // surrounding whitespace ignored. Text such as 1 or yes throws
                                // FormatException, and ejcml is then not set.
                                YDP_PERMISSION_ROW_XmlReaderOut.gpups = System.Convert.ToBoolean(rawData);
                                YDP_PERMISSION_ROW_XmlReaderOut.ejcml = true;
                            }
                            break;
                        
                        case "CanCreateSubFolders":
                            // CanCreateSubFolders follows the same boolean pattern: vvela takes
                            // the parsed value and wuqbk marks that it was present.
                            if(!YDP_PERMISSION_ROW_XmlReaderParameter.IsEmptyElement) {
                                YDP_PERMISSION_ROW_XmlReaderParameter.Read();
                                string rawData0 = YDP_PERMISSION_ROW_XmlReaderParameter.Value;
                                YDP_PERMISSION_ROW_XmlReaderOut.vvela = System.Convert.ToBoolean(rawData0);
                                YDP_PERMISSION_ROW_XmlReaderOut.wuqbk = true;
                            }
                            break;
                        
                        case "IsFolderOwner":
                            if(!YDP_PERMISSION_ROW_XmlReaderParameter.IsEmptyElement) {
                                YDP_PERMISSION_ROW_XmlReaderParameter.Read();
                                string rawData1 = YDP_PERMISSION_ROW_XmlReaderParameter.Value;
                                // IsFolderOwner parses into nraje, and xoqpr records its presence
                                // only after a successful parse.
                                YDP_PERMISSION_ROW_XmlReaderOut.nraje = System.Convert.ToBoolean(rawData1);
                                YDP_PERMISSION_ROW_XmlReaderOut.xoqpr = true;
                            }
                            break;
                        
                        case "IsFolderVisible":
                            if(!YDP_PERMISSION_ROW_XmlReaderParameter.IsEmptyElement) {
                                YDP_PERMISSION_ROW_XmlReaderParameter.Read();
                                string rawData2 = YDP_PERMISSION_ROW_XmlReaderParameter.Value;
                                // IsFolderVisible stores into lgqwr with xpdsk as its flag. For
                                // example, the text False gives lgqwr false and xpdsk true.
                                YDP_PERMISSION_ROW_XmlReaderOut.lgqwr = System.Convert.ToBoolean(rawData2);
                                YDP_PERMISSION_ROW_XmlReaderOut.xpdsk = true;
                            }
                            break;
                        
                        case "IsFolderContact":
                            if(!YDP_PERMISSION_ROW_XmlReaderParameter.IsEmptyElement) {
                                YDP_PERMISSION_ROW_XmlReaderParameter.Read();
                                string rawData3 = YDP_PERMISSION_ROW_XmlReaderParameter.Value;
                                // IsFolderContact stores into djuiq, and ieblu is raised
                                // afterwards.
                                YDP_PERMISSION_ROW_XmlReaderOut.djuiq = System.Convert.ToBoolean(rawData3);
                                YDP_PERMISSION_ROW_XmlReaderOut.ieblu = true;
                            }
                            break;
                        
                        case "EditItems":
                            if(!YDP_PERMISSION_ROW_XmlReaderParameter.IsEmptyElement) {
                                YDP_PERMISSION_ROW_XmlReaderParameter.Read();
                                string rawData4 = YDP_PERMISSION_ROW_XmlReaderParameter.Value;
                                // EditItems is not a boolean. Its text goes through gsckp.zbgjv
                                // into ibiqr, and lqcjl marks it as read.
                                YDP_PERMISSION_ROW_XmlReaderOut.ibiqr = gsckp.zbgjv(rawData4);
                                YDP_PERMISSION_ROW_XmlReaderOut.lqcjl = true;
                            }
                            break;
                        
                        case "DeleteItems":
                            if(!YDP_PERMISSION_ROW_XmlReaderParameter.IsEmptyElement) {
                                YDP_PERMISSION_ROW_XmlReaderParameter.Read();
                                string rawData5 = YDP_PERMISSION_ROW_XmlReaderParameter.Value;
                                // DeleteItems uses the same gsckp.zbgjv converter as EditItems and
                                // stores into ryfsh, with nebdd as its flag.
                                YDP_PERMISSION_ROW_XmlReaderOut.ryfsh = gsckp.zbgjv(rawData5);
                                YDP_PERMISSION_ROW_XmlReaderOut.nebdd = true;
                            }
                            break;
                        
                        // Unknown names do nothing here, so extra elements inside a permission
                        // entry are ignored.
                        default:
                            break;
                    }
                }
                // Same closing step as the dlzjm readers: kauyc runs when tmjpg is set, and then
                // xjgse decides whether to continue.
                if (this.tmjpg) {
                    this.kauyc(YDP_PERMISSION_ROW_XmlReaderParameter);
                }
                if (!this.xjgse(YDP_PERMISSION_ROW_XmlReaderParameter)) {
                    break;
                }
            }
        }
    }
    
    
    /// <summary>YDP_FOLDER_PERMISSION</summary>
    internal class fphyb: dlzjm<mowob> {

        /// <summary>Gets the cached instance of the Rtuin.YDP_FOLDER_PERMISSION_XmlRead class or creates a new one.</summary>
        /// <param name="elementName">XML element or attribute name pointing to the class</param>
        /// <returns>Instance of the YDP_FOLDER_PERMISSION_XmlRead class.</returns>
        public static fphyb xquen(string elementName) {
            // Cached lookup first. On a miss a new fphyb is built, which also fetches its yptpi,
            // and then it is registered with tjugs.bxkbt.
            fphyb ret = tjugs.dcvcu<fphyb>(elementName);
            if ((ret != null)) {
                return ret;
            }
            ret = new fphyb(elementName);
            tjugs.bxkbt(ret);
            return ret;
        }
        /// <summary>
        /// Shared yptpi that fills the common permission fields into this reader's mowob. It is set
        /// once in the constructor.
        /// </summary>
        private yptpi permissionRowReader;

        /// <summary>The constructor method of the YDP_FOLDER_PERMISSION class.</summary>
        public fphyb(string elementName) : 
                base(elementName) {
            // A null element name is used because this reader handles whatever element the switch
            // in pnnag leaves unmatched, not one fixed name.
            this.permissionRowReader = yptpi.sdqul(null);
        }

        /// <summary>
        /// Reads ReadItems and CalendarPermissionLevel itself and passes every other element to the
        /// yptpi, so one mowob ends up holding both its own fields and the common ones.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader YDP_FOLDER_PERMISSION_XmlReaderParameter, mowob YDP_FOLDER_PERMISSION_XmlReaderOut) {
            bool emptyRoot = this.lbfyj(YDP_FOLDER_PERMISSION_XmlReaderParameter);
            if (emptyRoot) {
                this.kauyc(YDP_FOLDER_PERMISSION_XmlReaderParameter);
            }
            for (; ; ) {
                if ((YDP_FOLDER_PERMISSION_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Element) || (YDP_FOLDER_PERMISSION_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (YDP_FOLDER_PERMISSION_XmlReaderParameter.LocalName) {
                        case "ReadItems":
                            if(!YDP_FOLDER_PERMISSION_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_PERMISSION_XmlReaderParameter.Read();
                                string rawData = YDP_FOLDER_PERMISSION_XmlReaderParameter.Value;
                                // Here ReadItems is converted with vqore.dwogh into wvuwl, and
                                // lhoew is set afterwards. zuipf converts the same element name
                                // with a different converter into different fields.
                                YDP_FOLDER_PERMISSION_XmlReaderOut.wvuwl = vqore.dwogh(rawData);
                                YDP_FOLDER_PERMISSION_XmlReaderOut.lhoew = true;
                            }
                            break;
                        
                        case "CalendarPermissionLevel":
                            if(!YDP_FOLDER_PERMISSION_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_PERMISSION_XmlReaderParameter.Read();
                                string rawData0 = YDP_FOLDER_PERMISSION_XmlReaderParameter.Value;
                                // CalendarPermissionLevel is converted by lqujf.vyqrj into ovaso.
                                // Unlike ReadItems, no presence flag is set for it.
                                YDP_FOLDER_PERMISSION_XmlReaderOut.ovaso = lqujf.vyqrj(rawData0);
                            }
                            break;
                        
                        default:
                            // The mowob is passed as the gffli that huwoq expects. UserId, the
                            // four booleans, EditItems and DeleteItems are all read through this
                            // path.
                            this.permissionRowReader.huwoq(YDP_FOLDER_PERMISSION_XmlReaderParameter, YDP_FOLDER_PERMISSION_XmlReaderOut);
                            break;
                    }
                }
                // Same closing step as the other readers: kauyc when tmjpg is set, then xjgse
                // decides whether the loop ends.
                if (this.tmjpg) {
                    this.kauyc(YDP_FOLDER_PERMISSION_XmlReaderParameter);
                }
                if (!this.xjgse(YDP_FOLDER_PERMISSION_XmlReaderParameter)) {
                    break;
                }
            }
        }
    }
    
    
    /// <summary>YDP_EXTENDED_FOLDER_PERMISSION</summary>
    internal class zuipf: dlzjm<xxfld> {

        /// <summary>Gets the cached instance of the Rtuin.YDP_EXTENDED_FOLDER_PERMISSION_XmlRead class or creates a new one.</summary>
        /// <param name="elementName">XML element or attribute name pointing to the class</param>
        /// <returns>Instance of the YDP_EXTENDED_FOLDER_PERMISSION_XmlRead class.</returns>
        public static zuipf pmruo(string elementName) {
            // Cached lookup through tjugs.dcvcu. On a miss the new zuipf fetches its yptpi in its
            // constructor and is then registered with tjugs.bxkbt.
            zuipf ret = tjugs.dcvcu<zuipf>(elementName);
            if ((ret != null)) {
                return ret;
            }
            ret = new zuipf(elementName);
            tjugs.bxkbt(ret);
            return ret;
        }
        /// <summary>
        /// Shared yptpi for the common permission fields, obtained once in the constructor with a
        /// null name.
        /// </summary>
        private yptpi permissionRowReader;

        /// <summary>The constructor method of the YDP_EXTENDED_FOLDER_PERMISSION class.</summary>
        public zuipf(string elementName) : 
                base(elementName) {
            // A null name, as in fphyb: this reader serves every element that pnnag's switch does
            // not match.
            this.permissionRowReader = yptpi.sdqul(null);
        }

        /// <summary>
        /// Used by lxsmr for each Permission inside a permission set. It reads ReadItems and
        /// PermissionLevel itself and hands all other elements to the yptpi with the same xxfld.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter, xxfld YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderOut) {
            bool emptyRoot = this.lbfyj(YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter);
            if (emptyRoot) {
                this.kauyc(YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter);
            }
            for (; ; ) {
                if ((YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Element) || (YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter.LocalName) {
                        case "ReadItems":
                            if(!YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter.IsEmptyElement) {
                                YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter.Read();
                                string rawData = YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter.Value;
                                // ReadItems goes through uhsvd.nfksk into pblec, the same
                                // converter ajbti uses for SharingEffectiveRights, and bsmih is
                                // set only after conversion succeeds.
                                YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderOut.pblec = uhsvd.nfksk(rawData);
                                YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderOut.bsmih = true;
                            }
                            break;
                        
                        case "PermissionLevel":
                            if(!YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter.IsEmptyElement) {
                                YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter.Read();
                                string rawData0 = YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter.Value;
                                // PermissionLevel is converted by ppnoi.jccnq into zrdbn. No
                                // presence flag is set, so a caller cannot tell an absent level
                                // from one that was read.
                                YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderOut.zrdbn = ppnoi.jccnq(rawData0);
                            }
                            break;
                        
                        default:
                            // The xxfld is passed on as the gffli, so UserId, the booleans,
                            // EditItems and DeleteItems land in the same entry that lxsmr later
                            // appends to its array.
                            this.permissionRowReader.huwoq(YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter, YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderOut);
                            break;
                    }
                }
                // Same closing step: kauyc when tmjpg is set, then xjgse ends or continues the
                // loop.
                if (this.tmjpg) {
                    this.kauyc(YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter);
                }
                if (!this.xjgse(YDP_EXTENDED_FOLDER_PERMISSION_XmlReaderParameter)) {
                    break;
                }
            }
        }
    }
    
    
    /// <summary>YDP_FOLDER_CLASS</summary>
    internal class kaswf: dlzjm<pnktm> {

        /// <summary>Gets the cached instance of the Rtuin.YDP_FOLDER_CLASS_XmlRead class or creates a new one.</summary>
        /// <param name="elementName">XML element or attribute name pointing to the class</param>
        /// <returns>Instance of the YDP_FOLDER_CLASS_XmlRead class.</returns>
        public static kaswf xfxbq(string elementName) {
            // Cached lookup through tjugs.dcvcu. A new kaswf is built and registered with
            // tjugs.bxkbt only on a miss.
            kaswf ret = tjugs.dcvcu<kaswf>(elementName);
            if ((ret != null)) {
                return ret;
            }
            ret = new kaswf(elementName);
            tjugs.bxkbt(ret);
            return ret;
        }

        /// <summary>The constructor method of the YDP_FOLDER_CLASS class.</summary>
        public kaswf(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// Fills a pnktm with folder class properties: five booleans and two integers, each paired
        /// with a presence flag, plus three strings without flags. Unknown elements are ignored and
        /// not forwarded.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader YDP_FOLDER_CLASS_XmlReaderParameter, pnktm YDP_FOLDER_CLASS_XmlReaderOut) {
            bool emptyRoot = this.lbfyj(YDP_FOLDER_CLASS_XmlReaderParameter);
            if (emptyRoot) {
                this.kauyc(YDP_FOLDER_CLASS_XmlReaderParameter);
            }
            for (; ; ) {
                if ((YDP_FOLDER_CLASS_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Element) || (YDP_FOLDER_CLASS_XmlReaderParameter.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    switch (YDP_FOLDER_CLASS_XmlReaderParameter.LocalName) {
                        case "CanDelete":
                            // A self-closing CanDelete leaves fpjsx and slknn unchanged. Otherwise
                            // the text is parsed with Convert.ToBoolean.
                            if(!YDP_FOLDER_CLASS_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_CLASS_XmlReaderParameter.Read();
                                string rawData = YDP_FOLDER_CLASS_XmlReaderParameter.Value;
                                YDP_FOLDER_CLASS_XmlReaderOut.fpjsx = System.Convert.ToBoolean(rawData);
                                YDP_FOLDER_CLASS_XmlReaderOut.slknn = true;
                            }
                            break;
                        
                        case "CanRenameOrMove":
                            if(!YDP_FOLDER_CLASS_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_CLASS_XmlReaderParameter.Read();
                                string rawData0 = YDP_FOLDER_CLASS_XmlReaderParameter.Value;
                                // CanRenameOrMove parses into skzhy and raises ibpob. Text outside
                                // true or false throws FormatException before the flag is set.
                                YDP_FOLDER_CLASS_XmlReaderOut.skzhy = System.Convert.ToBoolean(rawData0);
                                YDP_FOLDER_CLASS_XmlReaderOut.ibpob = true;
                            }
                            break;
                        
                        case "MustDisplayComment":
                            if(!YDP_FOLDER_CLASS_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_CLASS_XmlReaderParameter.Read();
                                string rawData1 = YDP_FOLDER_CLASS_XmlReaderParameter.Value;
                                // MustDisplayComment follows the same pattern, with vwvjm for the
                                // value and tcbkq for the flag.
                                YDP_FOLDER_CLASS_XmlReaderOut.vwvjm = System.Convert.ToBoolean(rawData1);
                                YDP_FOLDER_CLASS_XmlReaderOut.tcbkq = true;
                            }
                            break;
                        
                        case "HasQuota":
                            if(!YDP_FOLDER_CLASS_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_CLASS_XmlReaderParameter.Read();
                                string rawData2 = YDP_FOLDER_CLASS_XmlReaderParameter.Value;
                                // HasQuota stores into uvluo with wuezf as its flag.
                                YDP_FOLDER_CLASS_XmlReaderOut.uvluo = System.Convert.ToBoolean(rawData2);
                                YDP_FOLDER_CLASS_XmlReaderOut.wuezf = true;
                            }
                            break;
                        
                        case "IsManagedFoldersRoot":
                            if(!YDP_FOLDER_CLASS_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_CLASS_XmlReaderParameter.Read();
                                string rawData3 = YDP_FOLDER_CLASS_XmlReaderParameter.Value;
                                // IsManagedFoldersRoot stores into wulyj and raises tebki
                                // afterwards.
                                YDP_FOLDER_CLASS_XmlReaderOut.wulyj = System.Convert.ToBoolean(rawData3);
                                YDP_FOLDER_CLASS_XmlReaderOut.tebki = true;
                            }
                            break;
                        
                        case "ManagedFolderId":
                            if(!YDP_FOLDER_CLASS_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_CLASS_XmlReaderParameter.Read();
                                string rawData4 = YDP_FOLDER_CLASS_XmlReaderParameter.Value;
                                // String elements are stored exactly as read, with no conversion
                                // and no presence flag. A self-closing ManagedFolderId leaves
                                // oxlwa as it was.
                                YDP_FOLDER_CLASS_XmlReaderOut.oxlwa = rawData4;
                            }
                            break;
                        
                        case "Comment":
                            if(!YDP_FOLDER_CLASS_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_CLASS_XmlReaderParameter.Read();
                                string rawData5 = YDP_FOLDER_CLASS_XmlReaderParameter.Value;
                                // Comment text goes directly into qokki. A second Comment element
                                // overwrites the first.
                                YDP_FOLDER_CLASS_XmlReaderOut.qokki = rawData5;
                            }
                            break;
                        
                        case "StorageQuota":
                            if(!YDP_FOLDER_CLASS_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_CLASS_XmlReaderParameter.Read();
                                string rawData6 = YDP_FOLDER_CLASS_XmlReaderParameter.Value;
                                // Convert.ToInt32 parses using the current culture. The text
                                // 2147483648 exceeds the Int32 range and throws OverflowException,
                                // and non-numeric text throws FormatException. In both cases vrhls
                                // stays unset.
                                YDP_FOLDER_CLASS_XmlReaderOut.qecaj = System.Convert.ToInt32(rawData6);
                                YDP_FOLDER_CLASS_XmlReaderOut.vrhls = true;
                            }
                            break;
                        
                        case "FolderSize":
                            if(!YDP_FOLDER_CLASS_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_CLASS_XmlReaderParameter.Read();
                                string rawData7 = YDP_FOLDER_CLASS_XmlReaderParameter.Value;
                                // FolderSize is parsed the same way as StorageQuota into aubff, so
                                // values are limited to the 32-bit signed range and limnl is set
                                // only after a successful parse.
                                YDP_FOLDER_CLASS_XmlReaderOut.aubff = System.Convert.ToInt32(rawData7);
                                YDP_FOLDER_CLASS_XmlReaderOut.limnl = true;
                            }
                            break;
                        
                        case "HomePage":
                            if(!YDP_FOLDER_CLASS_XmlReaderParameter.IsEmptyElement) {
                                YDP_FOLDER_CLASS_XmlReaderParameter.Read();
                                string rawData8 = YDP_FOLDER_CLASS_XmlReaderParameter.Value;
                                // HomePage is stored as plain text in ppcdz with no flag.
                                YDP_FOLDER_CLASS_XmlReaderOut.ppcdz = rawData8;
                            }
                            break;
                        
                        default:
                            break;
                    }
                }
                // Same closing step as the other readers: kauyc when tmjpg is set, then xjgse
                // decides whether to go on.
                if (this.tmjpg) {
                    this.kauyc(YDP_FOLDER_CLASS_XmlReaderParameter);
                }
                if (!this.xjgse(YDP_FOLDER_CLASS_XmlReaderParameter)) {
                    break;
                }
            }
        }
    }
}
