/*
 * Fills typed objects from an XmlReader, one reader class per target type, each derived from
 * dlzjm<T> and overriding pnnag to walk the nodes and set fields by LocalName. Every reader class
 * also has a static get-or-create factory. It asks tjugs.dcvcu<T> for an instance under the given
 * element name, and only when that returns null does it build one and hand it to tjugs.bxkbt.
 * Nested elements are handed to another reader's wfwje on a ReadSubtree of the current node,
 * followed by bhzob with the same element name. Repeated children are gathered into a List and
 * stored as an array once the loop ends. Readers that hold a baseReader pass any name they don't
 * match to it, so one object can be filled by two readers in turn.
 */
namespace rtuin {

    /// <summary>
    /// Reads two date fields, StartTime into gqhws and EndTime into jwvqe; any other element name
    /// is ignored, since there is no default case and no baseReader.
    /// </summary>
    internal class anvjl : dlzjm<exnrk> {
        
        /// <summary>
        /// Returns the instance tjugs.dcvcu finds for p0; on null, a new reader for that name is
        /// created and passed to tjugs.bxkbt before being returned.
        /// </summary>
        public static anvjl ufckj(string p0) {
            anvjl reader;
            reader = tjugs.dcvcu<anvjl>(p0);
            if ((reader == null)) {
                reader = new anvjl(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public anvjl(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// The structure here is shared by every pnnag below: an optional kauyc call when lbfyj
        /// reports true, then a do-while that looks at one node per pass and asks xjgse whether to
        /// continue.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader p0, exnrk p1) {
            bool skip;
            // The lbfyj result is taken once, before any field is read; when true, kauyc runs on
            // p0 exactly once and the loop still starts, because a do-while tests its condition
            // only after the first pass.
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            do {
                // Only element and attribute nodes are matched by name; text, whitespace and end
                // tags fall straight through to the tmjpg check.
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "StartTime":
                            // A self-closing element leaves the field at its prior value;
                            // otherwise Read moves to the first child node and its Value is taken
                            // as the text to parse.
                            if ((p0.IsEmptyElement == false)) {
                                p0.Read();
                                string value = p0.Value;
                                // Convert.ToDateTime parses with the current culture, so the same
                                // text can give different results on differently configured
                                // machines, and text that is not a date throws FormatException out
                                // of pnnag.
                                p1.gqhws = System.Convert.ToDateTime(value);
                            }
                            break;
                        case "EndTime":
                            if ((p0.IsEmptyElement == false)) {
                                p0.Read();
                                string value = p0.Value;
                                p1.jwvqe = System.Convert.ToDateTime(value);
                            }
                            break;
                    }
                }
                // This test runs on every pass, whether or not the node matched one of the cases.
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
        }
    }

    /// <summary>
    /// Reads the ResponseMessages list into uclof and hands all other element names to baseReader,
    /// so one twkyb is filled partly here and partly by vmnyu.
    /// </summary>
    internal class xlmyr : dlzjm<twkyb> {
        
        /// <summary>
        /// Obtained once in the constructor and reused for every unmatched element.
        /// </summary>
        private vmnyu baseReader;

        /// <summary>
        /// Reassigned from the factory each time a MailTipsResponseMessageType child is met.
        /// </summary>
        private ouxqk responseMessageReader;

        public static xlmyr obzwy(string p0) {
            xlmyr reader;
            reader = tjugs.dcvcu<xlmyr>(p0);
            if ((reader == null)) {
                reader = new xlmyr(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public xlmyr(string elementName) : 
                base(elementName) {
            // The base reader is requested with a null name rather than this reader's element
            // name.
            this.baseReader = vmnyu.akmer(null);
        }

        public override void pnnag(System.Xml.XmlReader p0, twkyb p1) {
            bool skip;
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            do {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "ResponseMessages":
                            {
                                System.Xml.XmlReader subtree;
                                System.Collections.Generic.List<ghqve> list;
                                // The subtree reader is limited to the ResponseMessages element
                                // and its descendants, so the inner while loop ends at that
                                // element's close instead of running into the siblings that
                                // follow.
                                subtree = p0.ReadSubtree();
                                list = new System.Collections.Generic.List<ghqve>();
                                while (rzhry(subtree)) {
                                    if ((p0.NodeType == System.Xml.XmlNodeType.Element)) {
                                        switch (subtree.LocalName) {
                                            case "MailTipsResponseMessageType":
                                                // The child reader is looked up by name on each
                                                // match; with the factory above, repeated lookups
                                                // for the same name can yield the same registered
                                                // instance.
                                                this.responseMessageReader = ouxqk.tzebo("MailTipsResponseMessageType");
                                                // Each matching child is parsed on its own nested
                                                // subtree and appended, so the array keeps document
                                                // order; children with other names add nothing.
                                                list.Add(
                                                        this.responseMessageReader.wfwje(subtree.ReadSubtree()));
                                                bhzob(p0, "MailTipsResponseMessageType");
                                                break;
                                        }
                                    }
                                    kauyc(subtree);
                                }
                                // uclof is replaced outright, not merged; a ResponseMessages
                                // element with no matching children yields an empty array rather
                                // than null.
                                p1.uclof = list.ToArray();
                                break;
                            }
                        default:
                            // Names not handled here go to vmnyu.pnnag with the same reader and
                            // target, so that reader sees the current node as-is.
                            this.baseReader.pnnag(p0, p1);
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
        }
    }

    /// <summary>
    /// Adds one field, PasswordExpirationDate, on top of what baseReader fills for vkuns.
    /// </summary>
    internal class byzec : dlzjm<vkuns> {
        
        private vmnyu baseReader;

        public static byzec diddi(string p0) {
            byzec reader;
            reader = tjugs.dcvcu<byzec>(p0);
            if ((reader == null)) {
                reader = new byzec(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public byzec(string elementName) : 
                base(elementName) {
            this.baseReader = vmnyu.akmer(null);
        }

        public override void pnnag(System.Xml.XmlReader p0, vkuns p1) {
            bool skip;
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            do {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "PasswordExpirationDate":
                            if ((p0.IsEmptyElement == false)) {
                                p0.Read();
                                string value = p0.Value;
                                // Unlike the Convert.ToDateTime calls above, XmlConvert with
                                // RoundtripKind parses the XML date format independent of culture:
                                // a trailing Z gives Kind Utc, an explicit offset is converted to
                                // local time with Kind Local, and no zone gives Unspecified.
                                // Malformed text throws FormatException.
                                p1.awlzc = System.Xml.XmlConvert.ToDateTime(
                                    value, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            break;
                        default:
                            this.baseReader.pnnag(p0, p1);
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
        }
    }

    /// <summary>
    /// Reads a single ResolutionSet into nhrbw and passes everything else to baseReader.
    /// </summary>
    internal class tzxfq : dlzjm<ydqwe> {
        
        private vmnyu baseReader;

        /// <summary>
        /// Set from the factory each time a ResolutionSet element is met.
        /// </summary>
        private mzyfk resolutionSetReader;

        public static tzxfq mjqmo(string p0) {
            tzxfq reader;
            reader = tjugs.dcvcu<tzxfq>(p0);
            if ((reader == null)) {
                reader = new tzxfq(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public tzxfq(string elementName) : 
                base(elementName) {
            this.baseReader = vmnyu.akmer(null);
        }

        public override void pnnag(System.Xml.XmlReader p0, ydqwe p1) {
            bool skip;
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            do {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "ResolutionSet":
                            // The nested element is parsed by mzyfk on a subtree reader, and the
                            // result is assigned, so a second ResolutionSet would replace the
                            // first.
                            this.resolutionSetReader = mzyfk.zinij("ResolutionSet");
                            p1.nhrbw = this.resolutionSetReader.wfwje(p0.ReadSubtree());
                            bhzob(p0, "ResolutionSet");
                            break;
                        default:
                            this.baseReader.pnnag(p0, p1);
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
        }
    }

    /// <summary>
    /// Collects Resolution children into tcyyv and reads five paging values, each with a flag
    /// recording that it was present.
    /// </summary>
    internal class mzyfk : dlzjm<fankf> {
        
        /// <summary>
        /// Reassigned from the factory for each Resolution child.
        /// </summary>
        private ordux resolutionReader;

        public static mzyfk zinij(string p0) {
            mzyfk reader;
            reader = tjugs.dcvcu<mzyfk>(p0);
            if ((reader == null)) {
                reader = new mzyfk(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public mzyfk(string elementName) : 
                base(elementName) {
        }

        public override void pnnag(System.Xml.XmlReader p0, fankf p1) {
            bool skip;
            System.Collections.Generic.List<luudo> items;
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            // The list is seeded from any array already on the object, so new Resolution items are
            // appended rather than replacing earlier ones.
            if ((p1.tcyyv == null)) {
                items = new System.Collections.Generic.List<luudo>();
            }
            else {
                // For example, if tcyyv already holds 2 items and the element carries 3 Resolution
                // children, the array stored at the end has 5 entries in that order.
                items = new System.Collections.Generic.List<luudo>(p1.tcyyv);
            }
            do {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "Resolution":
                            this.resolutionReader = ordux.ofmhy("Resolution");
                            // Resolution children are read straight from p0's subtree here,
                            // without the extra subtree loop used for ResponseMessages.
                            items.Add(
                                    this.resolutionReader.wfwje(p0.ReadSubtree()));
                            bhzob(p0, "Resolution");
                            break;
                        case "IndexedPagingOffset":
                            // ReadContentAsInt converts the current content using XmlConvert rules
                            // and throws on text that is not an integer; the flag set next is
                            // assigned only on this path, so it separates a received 0 from a
                            // missing element.
                            p1.aanem = p0.ReadContentAsInt();
                            p1.cadtk = true;
                            break;
                        case "NumeratorOffset":
                            p1.bfqmd = p0.ReadContentAsInt();
                            p1.rbrfk = true;
                            break;
                        case "AbsoluteDenominator":
                            p1.ynymq = p0.ReadContentAsInt();
                            p1.jownb = true;
                            break;
                        case "IncludesLastItemInRange":
                            // ReadContentAsBoolean accepts the XML Schema forms true, false, 1 and
                            // 0.
                            p1.wtbpp = p0.ReadContentAsBoolean();
                            p1.bmvzi = true;
                            break;
                        case "TotalItemsInView":
                            p1.ysibb = p0.ReadContentAsInt();
                            p1.kbptw = true;
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
            // Stored after the loop, so the array stays unchanged until every child has been read;
            // an exception mid-loop leaves the prior array in place.
            p1.tcyyv = items.ToArray();
        }
    }

    /// <summary>
    /// Reads one Resolution entry, which may carry a Mailbox into vxjbl and a Contact into kmslq;
    /// if both appear, both fields are set.
    /// </summary>
    internal class ordux : dlzjm<luudo> {
        
        private bysvl mailboxReader;

        private hkvnr contactReader;

        public static ordux ofmhy(string p0) {
            ordux reader;
            reader = tjugs.dcvcu<ordux>(p0);
            if ((reader == null)) {
                reader = new ordux(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public ordux(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// There is no default case and no base reader, so unknown child names are passed over.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader p0, luudo p1) {
            bool skip;
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            do {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "Mailbox":
                            // Each nested element gets its own reader from a factory and its own
                            // subtree, followed by bhzob with the matching name.
                            this.mailboxReader = bysvl.aqfky("Mailbox");
                            p1.vxjbl = this.mailboxReader.wfwje(p0.ReadSubtree());
                            bhzob(p0, "Mailbox");
                            break;
                        case "Contact":
                            this.contactReader = hkvnr.gpeow("Contact");
                            p1.kmslq = this.contactReader.wfwje(p0.ReadSubtree());
                            bhzob(p0, "Contact");
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
        }
    }

    /// <summary>
    /// Reads a Token element into irqql and sends every other name to baseReader.
    /// </summary>
    internal class xjgyc : dlzjm<pkpmb> {
        
        private vmnyu baseReader;

        private ajzpb tokenReader;

        public static xjgyc jkclt(string p0) {
            xjgyc reader;
            reader = tjugs.dcvcu<xjgyc>(p0);
            if ((reader == null)) {
                reader = new xjgyc(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public xjgyc(string elementName) : 
                base(elementName) {
            this.baseReader = vmnyu.akmer(null);
        }

        public override void pnnag(System.Xml.XmlReader p0, pkpmb p1) {
            bool skip;
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            do {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "Token":
                            // The token reader is fetched on each match, then bhzob is called with
                            // the same name it was fetched with.
                            this.tokenReader = ajzpb.ratgq("Token");
                            p1.irqql = this.tokenReader.wfwje(p0.ReadSubtree());
                            bhzob(p0, "Token");
                            break;
                        default:
                            this.baseReader.pnnag(p0, p1);
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
        }
    }

    /// <summary>
    /// Reads the four token fields; Id, TokenValue and TTL are kept as the raw text, and only
    /// TokenType is converted.
    /// </summary>
    internal class ajzpb : dlzjm<ujogo> {
        
        public static ajzpb ratgq(string p0) {
            ajzpb reader;
            reader = tjugs.dcvcu<ajzpb>(p0);
            if ((reader == null)) {
                reader = new ajzpb(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public ajzpb(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// Each case uses the same guard: a self-closing element leaves its field untouched,
        /// otherwise the child node's Value is used.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader p0, ujogo p1) {
            bool skip;
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            do {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "Id":
                            if ((p0.IsEmptyElement == false)) {
                                p0.Read();
                                string value = p0.Value;
                                p1.hztjx = value;
                            }
                            break;
                        case "TokenType":
                            if ((p0.IsEmptyElement == false)) {
                                p0.Read();
                                string value = p0.Value;
                                // TokenType text goes through ipznl.mrecz before being stored,
                                // unlike the other three fields in this method.
                                p1.dfrxh = ipznl.mrecz(value);
                            }
                            break;
                        case "TokenValue":
                            if ((p0.IsEmptyElement == false)) {
                                p0.Read();
                                string value = p0.Value;
                                p1.ohvpp = value;
                            }
                            break;
                        case "TTL":
                            if ((p0.IsEmptyElement == false)) {
                                p0.Read();
                                string value = p0.Value;
                                // TTL is kept as a string, not parsed as a number or time span.
                                p1.ymuht = value;
                            }
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
        }
    }

    /// <summary>
    /// Reads RootFolder into cynod and the HighlightTerms list into nwhba, with all other names
    /// sent to baseReader.
    /// </summary>
    internal class rdmcl : dlzjm<adrua> {
        
        private vmnyu baseReader;

        /// <summary>
        /// Used only for RootFolder; set from the factory on each match.
        /// </summary>
        private qtnla rootFolderReader;

        /// <summary>
        /// Set from the factory for each Term child of HighlightTerms.
        /// </summary>
        private uxbbh termReader;

        public static rdmcl rxszd(string p0) {
            rdmcl reader;
            reader = tjugs.dcvcu<rdmcl>(p0);
            if ((reader == null)) {
                reader = new rdmcl(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public rdmcl(string elementName) : 
                base(elementName) {
            this.baseReader = vmnyu.akmer(null);
        }

        public override void pnnag(System.Xml.XmlReader p0, adrua p1) {
            bool skip;
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            do {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "RootFolder":
                            this.rootFolderReader = qtnla.ncydi("RootFolder");
                            p1.cynod = this.rootFolderReader.wfwje(p0.ReadSubtree());
                            bhzob(p0, "RootFolder");
                            break;
                        case "HighlightTerms":
                            {
                                System.Xml.XmlReader subtree;
                                System.Collections.Generic.List<itqtk> list;
                                // As with ResponseMessages, the subtree keeps the loop inside
                                // HighlightTerms so sibling elements are not read as terms.
                                subtree = p0.ReadSubtree();
                                list = new System.Collections.Generic.List<itqtk>();
                                while (rzhry(subtree)) {
                                    if ((p0.NodeType == System.Xml.XmlNodeType.Element)) {
                                        switch (subtree.LocalName) {
                                            case "Term":
                                                this.termReader = uxbbh.hksob("Term");
                                                // Term results are appended in document order;
                                                // children with other names add nothing.
                                                list.Add(
                                                        this.termReader.wfwje(subtree.ReadSubtree()));
                                                bhzob(p0, "Term");
                                                break;
                                        }
                                    }
                                    kauyc(subtree);
                                }
                                // The term array replaces nwhba wholesale, and an empty
                                // HighlightTerms yields an empty array.
                                p1.nwhba = list.ToArray();
                                break;
                            }
                        default:
                            this.baseReader.pnnag(p0, p1);
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
        }
    }

    /// <summary>
    /// Fills a root-folder object whose content comes either from Groups or from Items, plus five
    /// paging values with presence flags.
    /// </summary>
    internal class qtnla : dlzjm<ehnfd> {
        
        private zbmzh groupsReader;

        private cuubi itemsReader;

        public static qtnla ncydi(string p0) {
            qtnla reader;
            reader = tjugs.dcvcu<qtnla>(p0);
            if ((reader == null)) {
                reader = new qtnla(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public qtnla(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// There is no default case here, so names other than the seven below are ignored.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader p0, ehnfd p1) {
            bool skip;
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            do {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "Groups":
                            this.groupsReader = zbmzh.ucifj("Groups");
                            // Groups and Items both store into uqsly; if both elements appear, the
                            // one later in document order decides the final value.
                            p1.uqsly = this.groupsReader.wfwje(p0.ReadSubtree());
                            bhzob(p0, "Groups");
                            break;
                        case "Items":
                            this.itemsReader = cuubi.jhmfj("Items");
                            p1.uqsly = this.itemsReader.wfwje(p0.ReadSubtree());
                            bhzob(p0, "Items");
                            break;
                        case "IndexedPagingOffset":
                            // Each paging integer is paired with a flag set to true only here, so
                            // a value of 0 can be told apart from an absent element.
                            p1.zjrrb = p0.ReadContentAsInt();
                            p1.aylwl = true;
                            break;
                        case "NumeratorOffset":
                            p1.auaff = p0.ReadContentAsInt();
                            p1.vphpe = true;
                            break;
                        case "AbsoluteDenominator":
                            p1.dlilo = p0.ReadContentAsInt();
                            p1.oyufs = true;
                            break;
                        case "IncludesLastItemInRange":
                            // Parsed with XmlConvert rules, so true, false, 1 and 0 are the
                            // accepted forms.
                            p1.szmov = p0.ReadContentAsBoolean();
                            p1.qyrbk = true;
                            break;
                        case "TotalItemsInView":
                            p1.wrhsy = p0.ReadContentAsInt();
                            p1.vmjlw = true;
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
        }
    }

    /// <summary>
    /// Collects GroupedItems children into znehk, appending to any array the object already holds.
    /// </summary>
    internal class zbmzh : dlzjm<xtkeo> {
        
        private yvcbr groupedItemsReader;

        public static zbmzh ucifj(string p0) {
            zbmzh reader;
            reader = tjugs.dcvcu<zbmzh>(p0);
            if ((reader == null)) {
                reader = new zbmzh(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public zbmzh(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// The list is built before the loop and written back only after it, matching the pattern
        /// used for tcyyv above.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader p0, xtkeo p1) {
            bool skip;
            System.Collections.Generic.List<yknzs> items;
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            // With a null znehk the list starts empty; otherwise existing groups come first, so
            // two GroupedItems read into an object that already held one gives three.
            if ((p1.znehk == null)) {
                items = new System.Collections.Generic.List<yknzs>();
            }
            else {
                items = new System.Collections.Generic.List<yknzs>(p1.znehk);
            }
            do {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "GroupedItems":
                            this.groupedItemsReader = yvcbr.pyukw("GroupedItems");
                            // Each group is parsed by yvcbr on its own subtree and appended in
                            // document order.
                            items.Add(
                                    this.groupedItemsReader.wfwje(p0.ReadSubtree()));
                            bhzob(p0, "GroupedItems");
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
            // Only GroupedItems elements add entries; other names leave the count unchanged.
            p1.znehk = items.ToArray();
        }
    }

    /// <summary>
    /// Reads one group: GroupIndex as raw text into idcnm and its Items into pjfwa.
    /// </summary>
    internal class yvcbr : dlzjm<yknzs> {
        
        private cuubi itemsReader;

        public static yvcbr pyukw(string p0) {
            yvcbr reader;
            reader = tjugs.dcvcu<yvcbr>(p0);
            if ((reader == null)) {
                reader = new yvcbr(p0);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public yvcbr(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// There is no base reader and no default case, so unmatched names are skipped.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader p0, yknzs p1) {
            bool skip;
            skip = lbfyj(p0);
            if (skip) {
                kauyc(p0);
            }
            do {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (p0.LocalName) {
                        case "GroupIndex":
                            if ((p0.IsEmptyElement == false)) {
                                p0.Read();
                                string value = p0.Value;
                                // GroupIndex is stored as the string read, not converted to a
                                // number.
                                p1.idcnm = value;
                            }
                            break;
                        case "Items":
                            this.itemsReader = cuubi.jhmfj("Items");
                            // Items goes through the same cuubi reader used for Items at the
                            // folder level, and a second Items element replaces the first.
                            p1.pjfwa = this.itemsReader.wfwje(p0.ReadSubtree());
                            bhzob(p0, "Items");
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(p0);
                }
            } while (xjgse(p0));
        }
    }
}
