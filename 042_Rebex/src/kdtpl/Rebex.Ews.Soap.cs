/*
 * Reads SOAP XML elements into six kinds of request objects, with one reader class for each kind.
 * Each class has a static factory that asks odbdk.avrui for an instance registered under the
 * element name, and builds and registers one through odbdk.exfmn only when that returns null. Each
 * zwrmo override walks the element's children using nsrgi, gynos, owbsg and kyrlt from yylyf. It
 * matches each child by local name and converts its text into a field of the target, setting a
 * paired flag for value-typed fields. Nested objects and lists go through sub-serializers over
 * ReadSubtree, and any unmatched name goes to the olrvx base serializer.
 */
namespace kdtpl {
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Fills a kdtpl.xtkdb target from its element, covering a preview shape, paging settings,
    /// result type, deduplication, sorting, language and a list of mailbox queries.
    /// </summary>
    internal class biles : yylyf<kdtpl.xtkdb> {
        
        // Base class variable
        private olrvx baseSerializer;
        
        // Variables for child elements
        private kdtpl.yqnjk mailboxQuerySerializer;
        
        /// <summary>
        /// Reassigned from the sfarn factory each time a PreviewItemResponseShape element is met,
        /// so the value it held before that point is never used.
        /// </summary>
        private kdtpl.sfarn previewShapeSerializer;
        
        /// <summary>
        /// Like the field above, this holds only the serializer fetched for the most recent SortBy
        /// element.
        /// </summary>
        private kdtpl.eezpu sortBySerializer;
        
        /// <summary>
        /// A lookup comes before construction, so a second call with the same name gets whatever
        /// odbdk.avrui now returns instead of a new instance. This holds only if the exfmn
        /// registration makes the instance findable.
        /// </summary>
        public static biles unotu(string elementName) {
            biles serializer = odbdk.avrui<biles>(elementName);
            if ((serializer == null)) {
                // Construction happens only on a failed lookup, and the new instance is registered
                // before it is returned.
                serializer = new biles(elementName);
                odbdk.exfmn(serializer);
            }
            return serializer;
        }
        public biles(string elementName) : 
                base(elementName) {
            // Created with a null argument. Every child name that the switch below does not list
            // is handed to this serializer, so inherited members of the target are filled there.
            this.baseSerializer = olrvx.kprtj(null);
        }
        /// <summary>
        ///<para>Reads the content of the node into an object.</para>
        /// </summary>
        public override void zwrmo(global::System.Xml.XmlReader reader, xtkdb target) {
            // nsrgi is consulted before any child is examined, and gynos runs once only when it
            // reports true. The rest of the method relies on the reader's position after this
            // step.
            bool started = this.nsrgi(reader);
            if (started) {
                this.gynos(reader);
            }
            // A do-while loop, so the node where the reader stands after the start step is always
            // examined at least once, even if kyrlt would end the loop at once.
            do {
                // Only element and attribute nodes are matched. Text, whitespace and end-tag nodes
                // go straight to the owbsg/kyrlt step at the bottom of the loop.
                if (((reader.NodeType == global::System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == global::System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    switch (name) {
                        case "PreviewItemResponseShape":
                            // The nested shape is read by its own serializer through a subtree
                            // reader. That reader cannot move past the PreviewItemResponseShape
                            // end tag, so the rest of the document stays out of its reach.
                            this.previewShapeSerializer = sfarn.emtvn("PreviewItemResponseShape");
                            target.yjlcm = this.previewShapeSerializer.bslip(reader.ReadSubtree());
                            // ryhfi is given the outer reader and the same element name once the
                            // nested object has been read. Every nested-object case in this file
                            // follows the same read-then-ryhfi pairing.
                            this.ryhfi(reader, "PreviewItemResponseShape");
                            break;
                        case "PageItemReference":
                            // A self-closing element has no text node, so the case ends here and
                            // the target field stays at whatever value it already had.
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            // Read steps from the start tag onto its content node, and Value then
                            // gives that node's text. For
                            // <PageItemReference>abc</PageItemReference> the target receives
                            // "abc".
                            reader.Read();
                            string pageItemReference = reader.Value;
                            target.rygca = pageItemReference;
                            break;
                        case "ResultType":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string resultType = reader.Value;
                            // The text is mapped to a value by gmmdw.yedvd, not stored as a
                            // string, so the accepted words depend on that method.
                            target.xahlb = kdtpl.gmmdw.yedvd(resultType);
                            break;
                        case "SearchQueries":
                            // A separate subtree reader confines the list loop to the
                            // SearchQueries element, so qgfqr cannot carry reading past its end
                            // tag.
                            global::System.Xml.XmlReader queriesReader = reader.ReadSubtree();
                            // kiyxv is assigned whenever SearchQueries appears. If no MailboxQuery
                            // child is added, it gets a zero-length array rather than null.
                            global::System.Collections.Generic.List<kdtpl.kiszw> queries = new global::System.Collections.Generic.List<kdtpl.kiszw>();
                            while (this.qgfqr(queriesReader)) {
                                if ((reader.NodeType == global::System.Xml.XmlNodeType.Element)) {
                                    // Children with any other local name are not collected. The
                                    // loop still calls gynos on them and moves on.
                                    if ((queriesReader.LocalName == "MailboxQuery")) {
                                        this.mailboxQuerySerializer = yqnjk.jnccz("MailboxQuery");
                                        // Each MailboxQuery is parsed from its own nested subtree,
                                        // so queries are appended in document order. Two
                                        // MailboxQuery children give a two-element array.
                                        queries.Add(this.mailboxQuerySerializer.bslip(queriesReader.ReadSubtree()));
                                        this.ryhfi(reader, "MailboxQuery");
                                    }
                                }
                                // gynos runs on the subtree reader after every child, matched or
                                // not, before qgfqr is asked again.
                                this.gynos(queriesReader);
                            }
                            target.kiyxv = queries.ToArray();
                            break;
                        case "PageSize":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string pageSize = reader.Value;
                            // Convert.ToInt32 parses with the current culture, so "25" gives 25.
                            // Non-numeric text raises FormatException, and a value beyond Int32
                            // raises OverflowException, before fokqt is set.
                            target.onlzs = global::System.Convert.ToInt32(pageSize);
                            // fokqt is set only here, next to a successful parse. It therefore
                            // tells a PageSize that was sent as 0 apart from one that never
                            // appeared or was empty.
                            target.fokqt = true;
                            break;
                        case "PageDirection":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string pageDirection = reader.Value;
                            // The direction text goes through jvqdv.hknhh, and bihpt is set only
                            // after that call returns.
                            target.gcgdh = kdtpl.jvqdv.hknhh(pageDirection);
                            target.bihpt = true;
                            break;
                        case "Deduplication":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string deduplication = reader.Value;
                            // Convert.ToBoolean accepts "true" or "false" in any letter case, with
                            // surrounding whitespace allowed. Text such as "1" or "0" raises
                            // FormatException and leaves eiryv unset.
                            target.cvqjq = global::System.Convert.ToBoolean(deduplication);
                            target.eiryv = true;
                            break;
                        case "SortBy":
                            this.sortBySerializer = eezpu.bkayd("SortBy");
                            // Same read-then-ryhfi pattern as the preview shape, using the eezpu
                            // serializer for SortBy.
                            target.usvlm = this.sortBySerializer.bslip(reader.ReadSubtree());
                            this.ryhfi(reader, "SortBy");
                            break;
                        case "Language":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string language = reader.Value;
                            // Stored as raw text with no conversion, so an empty-content element
                            // leaves shnpj unchanged, not set to an empty string.
                            target.shnpj = language;
                            break;
                        default:
                            // Unknown names are delegated with the same reader and target.
                            // Whatever that call does with the reader position is what the
                            // owbsg/kyrlt step below sees.
                            this.baseSerializer.bslsk(reader, target);
                            break;
                    }
                }
                // gynos runs after each node only while owbsg is true. kyrlt then decides whether
                // another iteration follows.
                if (this.owbsg) {
                    this.gynos(reader);
                }
            } while (this.kyrlt(reader));
        }
    }

    /// <summary>
    /// Fills a kdtpl.ucspg target from a search filter string and an optional group-expansion flag,
    /// passing every other name to the base serializer.
    /// </summary>
    internal class mtqxh : yylyf<kdtpl.ucspg> {
        
        // Base class variable
        private olrvx baseSerializer;
        
        /// <summary>
        /// Same lookup-then-register factory as the other classes, keyed by the element name passed
        /// in.
        /// </summary>
        public static mtqxh eruor(string elementName) {
            mtqxh serializer = odbdk.avrui<mtqxh>(elementName);
            if ((serializer == null)) {
                serializer = new mtqxh(elementName);
                odbdk.exfmn(serializer);
            }
            return serializer;
        }
        public mtqxh(string elementName) : 
                base(elementName) {
            // The base serializer takes every child except SearchFilter and ExpandGroupMembership.
            this.baseSerializer = olrvx.kprtj(null);
        }
        /// <summary>
        ///<para>Reads the content of the node into an object.</para>
        /// </summary>
        public override void zwrmo(global::System.Xml.XmlReader reader, ucspg target) {
            // The start step and the loop below follow the same sequence as the other readers in
            // this file, so changes to yylyf's helpers affect all of them alike.
            bool started = this.nsrgi(reader);
            if (started) {
                this.gynos(reader);
            }
            do {
                if (((reader.NodeType == global::System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == global::System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    switch (name) {
                        case "SearchFilter":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            // The filter is kept verbatim as text. An empty <SearchFilter/> leaves
                            // cbnbj as it was.
                            reader.Read();
                            string searchFilter = reader.Value;
                            target.cbnbj = searchFilter;
                            break;
                        case "ExpandGroupMembership":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string expandGroupMembership = reader.Value;
                            // A value other than "true" or "false" (in any case) makes
                            // Convert.ToBoolean throw, so xkyiq stays false in that case.
                            target.jhvgu = global::System.Convert.ToBoolean(expandGroupMembership);
                            // xkyiq is set only after the conversion succeeds, marking that the
                            // flag was present.
                            target.xkyiq = true;
                            break;
                        default:
                            this.baseSerializer.bslsk(reader, target);
                            break;
                    }
                }
                // Runs after every node, matched or not, so the reader moves in the same way for
                // known and unknown children.
                if (this.owbsg) {
                    this.gynos(reader);
                }
            } while (this.kyrlt(reader));
        }
    }

    /// <summary>
    /// Fills a kdtpl.nzsmk target with a date range, boolean switches, a language and four lists:
    /// mailboxes, message kinds, senders and recipients, and keywords.
    /// </summary>
    internal class qzsne : yylyf<kdtpl.nzsmk> {
        
        // Base class variable
        private olrvx baseSerializer;
        
        // Variables for child elements
        private kdtpl.bascy userMailboxSerializer;
        
        /// <summary>
        /// Returns the instance odbdk.avrui yields for the name, or registers a new one through
        /// odbdk.exfmn when that is null.
        /// </summary>
        public static qzsne ixnjh(string elementName) {
            qzsne serializer = odbdk.avrui<qzsne>(elementName);
            if ((serializer == null)) {
                serializer = new qzsne(elementName);
                odbdk.exfmn(serializer);
            }
            return serializer;
        }
        public qzsne(string elementName) : 
                base(elementName) {
            this.baseSerializer = olrvx.kprtj(null);
        }
        /// <summary>
        ///<para>Reads the content of the node into an object.</para>
        /// </summary>
        public override void zwrmo(global::System.Xml.XmlReader reader, nzsmk target) {
            bool started = this.nsrgi(reader);
            if (started) {
                this.gynos(reader);
            }
            do {
                if (((reader.NodeType == global::System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == global::System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    switch (name) {
                        case "ToDate":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            // Moves onto the text node so Value carries the date text instead of
                            // the element name.
                            reader.Read();
                            string toDate = reader.Value;
                            // Convert.ToDateTime parses with the current culture's rules. Text it
                            // cannot read as a date raises FormatException, so codel is set only
                            // for a parsed date.
                            target.mbzaf = global::System.Convert.ToDateTime(toDate);
                            target.codel = true;
                            break;
                        case "IncludeUnsearchableItems":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string includeUnsearchable = reader.Value;
                            // Only "true"/"false" text converts. ijnxz marks that the element was
                            // present and parsed.
                            target.vypoh = global::System.Convert.ToBoolean(includeUnsearchable);
                            target.ijnxz = true;
                            break;
                        case "Mailboxes":
                            // The subtree reader keeps the mailbox loop inside the Mailboxes
                            // element.
                            global::System.Xml.XmlReader mailboxesReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<kdtpl.knkwz> mailboxes = new global::System.Collections.Generic.List<kdtpl.knkwz>();
                            while (this.qgfqr(mailboxesReader)) {
                                if ((reader.NodeType == global::System.Xml.XmlNodeType.Element)) {
                                    if ((mailboxesReader.LocalName == "UserMailbox")) {
                                        this.userMailboxSerializer = bascy.cypol("UserMailbox");
                                        // Each UserMailbox is read by the bascy serializer over a
                                        // nested subtree, and the results keep document order.
                                        mailboxes.Add(this.userMailboxSerializer.bslip(mailboxesReader.ReadSubtree()));
                                        this.ryhfi(reader, "UserMailbox");
                                    }
                                }
                                this.gynos(mailboxesReader);
                            }
                            // wotzp is assigned whenever Mailboxes appears, as a zero-length array
                            // when no UserMailbox child was added.
                            target.wotzp = mailboxes.ToArray();
                            break;
                        case "SearchDumpster":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string searchDumpster = reader.Value;
                            target.gbxtt = global::System.Convert.ToBoolean(searchDumpster);
                            target.hzzjh = true;
                            break;
                        case "MessageTypes":
                            // Message kinds are collected from SearchItemKind children; children
                            // with other names are passed over.
                            global::System.Xml.XmlReader messageTypesReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<kdtpl.gddxe> messageTypes = new global::System.Collections.Generic.List<kdtpl.gddxe>();
                            string messageType;
                            while (this.qgfqr(messageTypesReader)) {
                                if ((reader.NodeType == global::System.Xml.XmlNodeType.Element)) {
                                    if ((messageTypesReader.LocalName == "SearchItemKind")) {
                                        // Read moves onto the kind's text, and qxwcc.ygwvr turns
                                        // that text into a gddxe value before it is added.
                                        messageTypesReader.Read();
                                        messageType = messageTypesReader.Value;
                                        messageTypes.Add(kdtpl.qxwcc.ygwvr(messageType));
                                    }
                                }
                                // gynos is applied to the subtree reader after each child so that
                                // qgfqr can move on to the next one.
                                this.gynos(messageTypesReader);
                            }
                            target.iiftd = messageTypes.ToArray();
                            break;
                        case "IncludePersonalArchive":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string includePersonalArchive = reader.Value;
                            // ehtia holds the parsed value, and pnkrq records that it came from
                            // the document.
                            target.ehtia = global::System.Convert.ToBoolean(includePersonalArchive);
                            target.pnkrq = true;
                            break;
                        case "Senders":
                            global::System.Xml.XmlReader sendersReader = reader.ReadSubtree();
                            // Senders are kept as plain SMTP address strings, with no validation,
                            // one entry per SmtpAddress child.
                            global::System.Collections.Generic.List<string> senders = new global::System.Collections.Generic.List<string>();
                            string sender;
                            while (this.qgfqr(sendersReader)) {
                                if ((reader.NodeType == global::System.Xml.XmlNodeType.Element)) {
                                    if ((sendersReader.LocalName == "SmtpAddress")) {
                                        // The address text is taken from the node after the
                                        // SmtpAddress start tag.
                                        sendersReader.Read();
                                        sender = sendersReader.Value;
                                        senders.Add(sender);
                                    }
                                }
                                this.gynos(sendersReader);
                            }
                            // jkavr becomes an array in document order. Two SmtpAddress children
                            // give two entries.
                            target.jkavr = senders.ToArray();
                            break;
                        case "Language":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string language = reader.Value;
                            // Language text is stored without conversion, as in the biles reader.
                            target.ypiei = language;
                            break;
                        case "Recipients":
                            global::System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                            // Recipients use the same SmtpAddress pattern as senders but fill
                            // kfjha instead.
                            global::System.Collections.Generic.List<string> recipients = new global::System.Collections.Generic.List<string>();
                            string recipient;
                            while (this.qgfqr(recipientsReader)) {
                                if ((reader.NodeType == global::System.Xml.XmlNodeType.Element)) {
                                    if ((recipientsReader.LocalName == "SmtpAddress")) {
                                        recipientsReader.Read();
                                        recipient = recipientsReader.Value;
                                        recipients.Add(recipient);
                                    }
                                }
                                this.gynos(recipientsReader);
                            }
                            // Assigned even when no SmtpAddress child was found, in which case
                            // kfjha gets a zero-length array.
                            target.kfjha = recipients.ToArray();
                            break;
                        case "FromDate":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string fromDate = reader.Value;
                            // The lower bound of the date range is parsed the same way as ToDate,
                            // and fwtug marks that it was present.
                            target.ujuly = global::System.Convert.ToDateTime(fromDate);
                            target.fwtug = true;
                            break;
                        case "Keywords":
                            global::System.Xml.XmlReader keywordsReader = reader.ReadSubtree();
                            // Keywords come from children named String, and each one is stored as
                            // raw text.
                            global::System.Collections.Generic.List<string> keywords = new global::System.Collections.Generic.List<string>();
                            string keyword;
                            while (this.qgfqr(keywordsReader)) {
                                if ((reader.NodeType == global::System.Xml.XmlNodeType.Element)) {
                                    if ((keywordsReader.LocalName == "String")) {
                                        keywordsReader.Read();
                                        keyword = keywordsReader.Value;
                                        keywords.Add(keyword);
                                    }
                                }
                                this.gynos(keywordsReader);
                            }
                            // Keyword order follows the document. Children with any other name are
                            // passed over.
                            target.rxyiv = keywords.ToArray();
                            break;
                        default:
                            // Every child name not matched above, including all inherited members,
                            // is delegated here.
                            this.baseSerializer.bslsk(reader, target);
                            break;
                    }
                }
                // The same after-node step as the other readers keeps the loop in step with kyrlt.
                if (this.owbsg) {
                    this.gynos(reader);
                }
            } while (this.kyrlt(reader));
        }
    }

    /// <summary>
    /// Fills a kdtpl.jaevt target with a mailbox address, a removal flag and an ordered list of
    /// rule operations of three kinds.
    /// </summary>
    internal class heqeq : yylyf<kdtpl.jaevt> {
        
        // Base class variable
        private olrvx baseSerializer;
        
        // Variables for child elements
        private kdtpl.wurdj deleteRuleSerializer;
        
        /// <summary>
        /// Holds the serializer for the latest SetRuleOperation child. It is reassigned on each
        /// one.
        /// </summary>
        private kdtpl.ojbth setRuleSerializer;
        
        private kdtpl.nflhj createRuleSerializer;
        
        /// <summary>
        /// Factory with the same lookup-then-register order as the other classes.
        /// </summary>
        public static heqeq bchzn(string elementName) {
            heqeq serializer = odbdk.avrui<heqeq>(elementName);
            if ((serializer == null)) {
                serializer = new heqeq(elementName);
                odbdk.exfmn(serializer);
            }
            return serializer;
        }
        public heqeq(string elementName) : 
                base(elementName) {
            // Names other than MailboxSmtpAddress, RemoveOutlookRuleBlob and Operations go to this
            // serializer.
            this.baseSerializer = olrvx.kprtj(null);
        }
        /// <summary>
        ///<para>Reads the content of the node into an object.</para>
        /// </summary>
        public override void zwrmo(global::System.Xml.XmlReader reader, jaevt target) {
            // The start step comes before the loop so that the first child is where matching
            // begins.
            bool started = this.nsrgi(reader);
            if (started) {
                this.gynos(reader);
            }
            do {
                if (((reader.NodeType == global::System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == global::System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    switch (name) {
                        case "MailboxSmtpAddress":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string mailboxSmtpAddress = reader.Value;
                            // The address is stored as text and is not checked.
                            target.anfmz = mailboxSmtpAddress;
                            break;
                        case "RemoveOutlookRuleBlob":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string removeRuleBlob = reader.Value;
                            // Parsed with Convert.ToBoolean, and mavvd is set only when parsing
                            // succeeds.
                            target.bynvw = global::System.Convert.ToBoolean(removeRuleBlob);
                            target.mavvd = true;
                            break;
                        case "Operations":
                            // Operations are read through a subtree reader so the loop ends at the
                            // Operations end tag.
                            global::System.Xml.XmlReader operationsReader = reader.ReadSubtree();
                            // One list holds all three operation kinds under their common mjnhi
                            // type.
                            global::System.Collections.Generic.List<kdtpl.mjnhi> operations = new global::System.Collections.Generic.List<kdtpl.mjnhi>();
                            while (this.qgfqr(operationsReader)) {
                                if ((reader.NodeType == global::System.Xml.XmlNodeType.Element)) {
                                    // The switch has no default branch, so an operation element
                                    // with any other name adds nothing, and gynos still runs on
                                    // it.
                                    switch (operationsReader.LocalName) {
                                        case "DeleteRuleOperation":
                                            this.deleteRuleSerializer = wurdj.khmfi("DeleteRuleOperation");
                                            // The cast to mjnhi lets differently typed results
                                            // share one array. A Delete followed by a Create gives
                                            // a two-element array in that order.
                                            operations.Add(((kdtpl.mjnhi)(this.deleteRuleSerializer.bslip(operationsReader.ReadSubtree()))));
                                            this.ryhfi(reader, "DeleteRuleOperation");
                                            break;
                                        case "SetRuleOperation":
                                            this.setRuleSerializer = ojbth.hgzcu("SetRuleOperation");
                                            operations.Add(((kdtpl.mjnhi)(this.setRuleSerializer.bslip(operationsReader.ReadSubtree()))));
                                            this.ryhfi(reader, "SetRuleOperation");
                                            break;
                                        case "CreateRuleOperation":
                                            this.createRuleSerializer = nflhj.rmkub("CreateRuleOperation");
                                            operations.Add(((kdtpl.mjnhi)(this.createRuleSerializer.bslip(operationsReader.ReadSubtree()))));
                                            this.ryhfi(reader, "CreateRuleOperation");
                                            break;
                                    }
                                }
                                this.gynos(operationsReader);
                            }
                            // hxkmj is assigned whenever Operations appears, as a zero-length
                            // array when no listed operation was found.
                            target.hxkmj = operations.ToArray();
                            break;
                        default:
                            this.baseSerializer.bslsk(reader, target);
                            break;
                    }
                }
                // After each node, gynos runs only while owbsg is true.
                if (this.owbsg) {
                    this.gynos(reader);
                }
            } while (this.kyrlt(reader));
        }
    }

    /// <summary>
    /// Fills a kdtpl.gtmdn target from a single MailboxSmtpAddress child and passes all other
    /// children to the base serializer.
    /// </summary>
    internal class isjsj : yylyf<kdtpl.gtmdn> {
        
        // Base class variable
        private olrvx baseSerializer;
        
        /// <summary>
        /// Returns the instance odbdk.avrui gives back for the name, or builds and registers one
        /// when that is null.
        /// </summary>
        public static isjsj irjax(string elementName) {
            isjsj serializer = odbdk.avrui<isjsj>(elementName);
            if ((serializer == null)) {
                serializer = new isjsj(elementName);
                odbdk.exfmn(serializer);
            }
            return serializer;
        }
        public isjsj(string elementName) : 
                base(elementName) {
            // The base serializer covers every child other than MailboxSmtpAddress.
            this.baseSerializer = olrvx.kprtj(null);
        }
        /// <summary>
        ///<para>Reads the content of the node into an object.</para>
        /// </summary>
        public override void zwrmo(global::System.Xml.XmlReader reader, gtmdn target) {
            // The start step matches the other readers, so this reader depends on the same yylyf
            // helpers.
            bool started = this.nsrgi(reader);
            if (started) {
                this.gynos(reader);
            }
            do {
                if (((reader.NodeType == global::System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == global::System.Xml.XmlNodeType.Attribute))) {
                    // With only one known name, an if/else replaces the switch used elsewhere, and
                    // the else branch plays the part of the default case.
                    if ((reader.LocalName == "MailboxSmtpAddress")) {
                        // A self-closing MailboxSmtpAddress leaves sxumx unchanged.
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            string mailboxSmtpAddress = reader.Value;
                            target.sxumx = mailboxSmtpAddress;
                        }
                    }
                    else {
                        // Every other element or attribute goes to the base serializer along with
                        // the same target.
                        this.baseSerializer.bslsk(reader, target);
                    }
                }
                // The after-node step is the same as in the other readers.
                if (this.owbsg) {
                    this.gynos(reader);
                }
            } while (this.kyrlt(reader));
        }
    }

    /// <summary>
    /// Fills a kdtpl.kwhyg target with tracking-report settings: scope, template, recipient filter,
    /// report id, queue-event flag, diagnostics level and a list of tracking properties.
    /// </summary>
    internal class tafgn : yylyf<kdtpl.kwhyg> {
        
        // Base class variable
        private olrvx baseSerializer;
        
        // Variables for child elements
        private kdtpl.yfdzb recipientFilterSerializer;
        
        /// <summary>
        /// Holds the serializer for the most recent TrackingPropertyType child. It is reassigned
        /// inside the Properties loop.
        /// </summary>
        private kdtpl.eivqy trackingPropertySerializer;
        
        /// <summary>
        /// The factory follows the same lookup-then-register order as the other classes in the
        /// file.
        /// </summary>
        public static tafgn uprpa(string elementName) {
            tafgn serializer = odbdk.avrui<tafgn>(elementName);
            if ((serializer == null)) {
                serializer = new tafgn(elementName);
                odbdk.exfmn(serializer);
            }
            return serializer;
        }
        public tafgn(string elementName) : 
                base(elementName) {
            // Names that the switch in zwrmo does not list are delegated to this serializer.
            this.baseSerializer = olrvx.kprtj(null);
        }
        /// <summary>
        ///<para>Reads the content of the node into an object.</para>
        /// </summary>
        public override void zwrmo(global::System.Xml.XmlReader reader, kwhyg target) {
            // nsrgi decides whether gynos runs once before the loop starts.
            bool started = this.nsrgi(reader);
            if (started) {
                this.gynos(reader);
            }
            do {
                if (((reader.NodeType == global::System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == global::System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    switch (name) {
                        case "Scope":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string scope = reader.Value;
                            // Scope is kept as raw text, with no mapping to a fixed set of values.
                            target.qweyw = scope;
                            break;
                        case "ReportTemplate":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string reportTemplate = reader.Value;
                            // The template text is converted through lgjke.tfiwk, so the accepted
                            // words depend on that method.
                            target.slssu = kdtpl.lgjke.tfiwk(reportTemplate);
                            break;
                        case "RecipientFilter":
                            this.recipientFilterSerializer = yfdzb.tmrhr("RecipientFilter");
                            // The recipient filter is read by the yfdzb serializer over a nested
                            // subtree, then ryhfi is called with the outer reader.
                            target.tffbv = this.recipientFilterSerializer.bslip(reader.ReadSubtree());
                            this.ryhfi(reader, "RecipientFilter");
                            break;
                        case "MessageTrackingReportId":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string reportId = reader.Value;
                            // The report id is stored verbatim as text.
                            target.evuju = reportId;
                            break;
                        case "ReturnQueueEvents":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string returnQueueEvents = reader.Value;
                            // bikrk gets the parsed value. Text other than true/false raises
                            // FormatException before entah is set.
                            target.bikrk = global::System.Convert.ToBoolean(returnQueueEvents);
                            target.entah = true;
                            break;
                        case "DiagnosticsLevel":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            string diagnosticsLevel = reader.Value;
                            // The diagnostics level stays a string, unlike ReportTemplate, which
                            // is converted.
                            target.aagyu = diagnosticsLevel;
                            break;
                        case "Properties":
                            // The subtree reader confines the property loop to the Properties
                            // element.
                            global::System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<kdtpl.qvafp> properties = new global::System.Collections.Generic.List<kdtpl.qvafp>();
                            while (this.qgfqr(propertiesReader)) {
                                if ((reader.NodeType == global::System.Xml.XmlNodeType.Element)) {
                                    if ((propertiesReader.LocalName == "TrackingPropertyType")) {
                                        this.trackingPropertySerializer = eivqy.piblf("TrackingPropertyType");
                                        // Each TrackingPropertyType is read into a qvafp object
                                        // and appended in document order.
                                        properties.Add(this.trackingPropertySerializer.bslip(propertiesReader.ReadSubtree()));
                                        this.ryhfi(reader, "TrackingPropertyType");
                                    }
                                }
                                // gynos runs on the subtree reader after each child, whether or
                                // not the child matched.
                                this.gynos(propertiesReader);
                            }
                            // lslht is assigned whenever Properties appears, as a zero-length
                            // array when no TrackingPropertyType child was read.
                            target.lslht = properties.ToArray();
                            break;
                        default:
                            // Unlisted names, including inherited members, are delegated along
                            // with the same reader and target.
                            this.baseSerializer.bslsk(reader, target);
                            break;
                    }
                }
                // The after-node step matches the other readers; kyrlt decides whether the loop
                // continues.
                if (this.owbsg) {
                    this.gynos(reader);
                }
            } while (this.kyrlt(reader));
        }
    }
}
