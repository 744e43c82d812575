/*
 * Maps XML request elements onto target objects, with one reader class per target type. Each
 * static GetReader returns the instance already registered in ishkr for its type and element name,
 * and builds and registers a new one only when none is found. Every mtkvd runs the same loop:
 * gzoxv and mpjoc position the reader, each element or attribute node is matched by LocalName,
 * known names fill fields on the target, and any other name goes to a szlxy fallback built with a
 * null name. Repeated children are gathered through ReadSubtree into a list that becomes an array,
 * and nested values are parsed by another reader's psqsz.
 */
using dandg;
using nufat;
using ysnvd;
using eeffj;
using sfrfk;
using gscac;
using itncs;
using ncqmc;
namespace xxeeh
{
    /// <summary>
    /// Fills an hmvyf from its element. ItemIds children of four different kinds are collected into
    /// one mixed ypsqv array, and IsJunk and MoveItem become booleans.
    /// </summary>
    internal class MarkAsJunkReader : qcrqy<hmvyf>
    {
        /// <summary>
        /// Fallback for names this class does not list. It is built with a null element name, so,
        /// as the note in mtkvd says, it handles only the node it is passed and leaves advancing to
        /// this class's loop.
        /// </summary>
        private szlxy baseReader;
        /// <summary>
        /// This field and the three after it hold only the reader most recently fetched for an
        /// ItemIds child. In this class each one is assigned from its type's factory right before
        /// its single use, so no value carries over from one child to the next.
        /// </summary>
        private dqndl recurringMasterItemIdRangesReader;
        private fadfm recurringMasterItemIdReader;
        private wrgra itemIdReader;
        private kizzd occurrenceItemIdReader;
        /// <summary>
        /// Looks up a reader already registered in ishkr under this type and element name. Only on
        /// a miss is a new one constructed and registered, so later calls with the same name get
        /// the same instance, fields included.
        /// </summary>
        public static MarkAsJunkReader GetReader(string elementName)
        {
            MarkAsJunkReader reader = ishkr.iscur<MarkAsJunkReader>(elementName);
            if (reader == null)
            {
                reader = new MarkAsJunkReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }
        /// <summary>
        /// Sets up only the fallback and passes the element name to qcrqy. Calling this constructor
        /// directly skips the ishkr registration that GetReader performs.
        /// </summary>
        public MarkAsJunkReader(string elementName) : base(elementName)
        {
            baseReader = szlxy.lyuhc(null);
        }

        /// <summary>
        /// Reads the current element into target. When gzoxv returns true, mpjoc is called once
        /// before the loop. The do-while then handles one node per pass, runs at least once even
        /// for an element with no children, and stops when tlkha returns false.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader reader, hmvyf target)
        {
            bool started = gzoxv(reader);
            if (started)
                mpjoc(reader);

            do
            {
                // Only element and attribute nodes are dispatched. Text, whitespace and end tags
                // reach the advance step untouched, so they are skipped.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ItemIds":
                            // ReadSubtree returns a reader that starts before the ItemIds element
                            // and reports end of input after its end tag, so the inner loop cannot
                            // run past ItemIds into sibling elements.
                            System.Xml.XmlReader idsReader = reader.ReadSubtree();
                            // Holds all four ID kinds in document order. An ItemIds with no
                            // recognized children still produces an empty array rather than null.
                            System.Collections.Generic.List <ypsqv> ids = new System.Collections.Generic.List <ypsqv>();
                            while (qrwkp(idsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (idsReader.LocalName)
                                    {
                                        // Each recognized child is parsed over its own subtree by
                                        // a reader for its type, and the result is appended. Child
                                        // names not listed here add nothing to the list.
                                        case "RecurringMasterItemIdRanges":
                                            recurringMasterItemIdRangesReader = dqndl.ddqxw("RecurringMasterItemIdRanges");
                                            ids.Add(recurringMasterItemIdRangesReader.psqsz(idsReader.ReadSubtree()));
                                            // jkkwj is given the name of the child just parsed,
                                            // after psqsz has been handed that child's subtree.
                                            jkkwj(reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "RecurringMasterItemId":
                                            recurringMasterItemIdReader = fadfm.wvptz("RecurringMasterItemId");
                                            ids.Add(recurringMasterItemIdReader.psqsz(idsReader.ReadSubtree()));
                                            jkkwj(reader, "RecurringMasterItemId");
                                            break;
                                        case "ItemId":
                                            itemIdReader = wrgra.sdukf("ItemId");
                                            ids.Add(itemIdReader.psqsz(idsReader.ReadSubtree()));
                                            jkkwj(reader, "ItemId");
                                            break;
                                        case "OccurrenceItemId":
                                            occurrenceItemIdReader = kizzd.nxwqg("OccurrenceItemId");
                                            ids.Add(occurrenceItemIdReader.psqsz(idsReader.ReadSubtree()));
                                            jkkwj(reader, "OccurrenceItemId");
                                            break;
                                    }
                                }

                                // Advances the subtree reader after every node, matched or not, so
                                // the loop also moves past text and end tags.
                                mpjoc(idsReader);
                            }

                            // Plain assignment, so if ItemIds appears twice only the array from
                            // the last occurrence is kept.
                            target.cjmdv = ids.ToArray();
                            break;
                        case "IsJunk":
                            // ReadContentAsBoolean follows XML Schema boolean rules, so "1" and
                            // "0" are accepted along with "true" and "false". The readers below
                            // use Convert.ToBoolean instead, which rejects "1" and "0".
                            target.zzidi = reader.ReadContentAsBoolean();
                            break;
                        case "MoveItem":
                            // Same conversion as IsJunk. Text that is not a valid boolean throws,
                            // and target.liwwq is then left unchanged.
                            target.liwwq = reader.ReadContentAsBoolean();
                            break;
                        default:
                            // Any name not listed above goes to the szlxy fallback together with
                            // the same target object.
                            baseReader.frfzl(reader, target);
                            break;
                    }
                }

                // A reader with an element name advances itself; one made with a null name handles
                // the node it is given once and leaves the step to its caller.
                if (nkzhl)
                    mpjoc(reader);
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Fills an rzhsv but handles no names of its own. The switch holds only a default case, so
    /// every element and attribute is sent to the szlxy fallback.
    /// </summary>
    internal class NoArgumentRequestReader : qcrqy<rzhsv>
    {
        private szlxy baseReader;
        /// <summary>
        /// Same lookup-or-register pattern as the other readers, keyed in ishkr by this class as
        /// the type argument plus the element name.
        /// </summary>
        public static NoArgumentRequestReader GetReader(string elementName)
        {
            NoArgumentRequestReader reader = ishkr.iscur<NoArgumentRequestReader>(elementName);
            if (reader == null)
            {
                reader = new NoArgumentRequestReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }
        public NoArgumentRequestReader(string elementName) : base(elementName)
        {
            baseReader = szlxy.lyuhc(null);
        }

        /// <summary>
        /// Follows the same stepping loop as MarkAsJunkReader. Here the fallback is the only code
        /// that sees element or attribute nodes.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader reader, rzhsv target)
        {
            bool started = gzoxv(reader);
            if (started)
                mpjoc(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            baseReader.frfzl(reader, target);
                            break;
                    }
                }

                // Advances only when nkzhl is true. When it is false, this pass leaves the reader
                // where it is before tlkha is called.
                if (nkzhl)
                    mpjoc(reader);
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Same shape as NoArgumentRequestReader but for ptfkm targets. It is looked up in ishkr with
    /// its own type argument, so the two classes register separate instances.
    /// </summary>
    internal class ParameterlessRequestReader : qcrqy<ptfkm>
    {
        private szlxy baseReader;
        public static ParameterlessRequestReader GetReader(string elementName)
        {
            ParameterlessRequestReader reader = ishkr.iscur<ParameterlessRequestReader>(elementName);
            if (reader == null)
            {
                reader = new ParameterlessRequestReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }
        public ParameterlessRequestReader(string elementName) : base(elementName)
        {
            baseReader = szlxy.lyuhc(null);
        }

        /// <summary>
        /// Every element and attribute goes straight to the fallback, so the content of the ptfkm
        /// depends entirely on szlxy.frfzl.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader reader, ptfkm target)
        {
            bool started = gzoxv(reader);
            if (started)
                mpjoc(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            baseReader.frfzl(reader, target);
                            break;
                    }
                }

                if (nkzhl)
                    mpjoc(reader);
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Copies four text elements of an ewsko as raw strings. ImageBase64 is stored as the text
    /// itself; nothing here decodes it.
    /// </summary>
    internal class EncryptionConfigurationReader : qcrqy<ewsko>
    {
        private szlxy baseReader;
        public static EncryptionConfigurationReader GetReader(string elementName)
        {
            EncryptionConfigurationReader reader = ishkr.iscur<EncryptionConfigurationReader>(elementName);
            if (reader == null)
            {
                reader = new EncryptionConfigurationReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }
        public EncryptionConfigurationReader(string elementName) : base(elementName)
        {
            baseReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, ewsko target)
        {
            bool started = gzoxv(reader);
            if (started)
                mpjoc(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ImageBase64":
                            // A self-closing <ImageBase64/> is skipped and the field keeps its
                            // earlier value. Otherwise Read moves to the single node after the
                            // start tag and its Value is taken, so if a comment splits the text,
                            // only the first piece is stored.
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string imageBase64 = reader.Value;
                                // Stored exactly as the text node gives it, so surrounding
                                // whitespace inside the element is kept.
                                target.ijdri = imageBase64;
                            }

                            break;
                        case "EmailText":
                            // EmailText, PortalText and DisclaimerText follow the same rule as
                            // ImageBase64: a self-closing element leaves the field as it was, and
                            // otherwise the first child node's Value is copied unchanged.
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string emailText = reader.Value;
                                target.rsvfy = emailText;
                            }

                            break;
                        case "PortalText":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string portalText = reader.Value;
                                target.jwwsa = portalText;
                            }

                            break;
                        case "DisclaimerText":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string disclaimerText = reader.Value;
                                target.jccau = disclaimerText;
                            }

                            break;
                        default:
                            // Unlisted names go to the fallback, which receives the ewsko as its
                            // target.
                            baseReader.frfzl(reader, target);
                            break;
                    }
                }

                if (nkzhl)
                    mpjoc(reader);
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Fills a qpyxl whose only named content is the Actions list, with each Action child parsed by
    /// an ahvew reader.
    /// </summary>
    internal class ActionsRequestReader : qcrqy<qpyxl>
    {
        private szlxy baseReader;
        /// <summary>
        /// Reassigned from ahvew.mkdkq for each Action child, so between children it only holds the
        /// last reader used.
        /// </summary>
        private ahvew actionReader;
        public static ActionsRequestReader GetReader(string elementName)
        {
            ActionsRequestReader reader = ishkr.iscur<ActionsRequestReader>(elementName);
            if (reader == null)
            {
                reader = new ActionsRequestReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }
        public ActionsRequestReader(string elementName) : base(elementName)
        {
            baseReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, qpyxl target)
        {
            bool started = gzoxv(reader);
            if (started)
                mpjoc(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Actions":
                            // The subtree reader is bounded by Actions. Children other than Action
                            // are stepped over and add nothing to the list.
                            System.Xml.XmlReader actionsReader = reader.ReadSubtree();
                            System.Collections.Generic.List <iuhqs> actions = new System.Collections.Generic.List <iuhqs>();
                            while (qrwkp(actionsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (actionsReader.LocalName)
                                    {
                                        case "Action":
                                            actionReader = ahvew.mkdkq("Action");
                                            // Each Action is parsed over its own subtree and
                                            // appended in document order.
                                            actions.Add(actionReader.psqsz(actionsReader.ReadSubtree()));
                                            jkkwj(reader, "Action");
                                            break;
                                    }
                                }

                                mpjoc(actionsReader);
                            }

                            // Assigned even when no Action child was found, giving an empty array.
                            // A repeated Actions element replaces the earlier array.
                            target.toopz = actions.ToArray();
                            break;
                        default:
                            baseReader.frfzl(reader, target);
                            break;
                    }
                }

                if (nkzhl)
                    mpjoc(reader);
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Pass-through reader for whkwo targets: as with NoArgumentRequestReader, every node goes to
    /// the fallback.
    /// </summary>
    internal class PlainRequestReader : qcrqy<whkwo>
    {
        private szlxy baseReader;
        public static PlainRequestReader GetReader(string elementName)
        {
            PlainRequestReader reader = ishkr.iscur<PlainRequestReader>(elementName);
            if (reader == null)
            {
                reader = new PlainRequestReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }
        public PlainRequestReader(string elementName) : base(elementName)
        {
            baseReader = szlxy.lyuhc(null);
        }

        /// <summary>
        /// The loop still steps through every node so that the fallback is offered each element and
        /// attribute in turn.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader reader, whkwo target)
        {
            bool started = gzoxv(reader);
            if (started)
                mpjoc(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            baseReader.frfzl(reader, target);
                            break;
                    }
                }

                if (nkzhl)
                    mpjoc(reader);
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Fills a bygzx with the RequestedExtensionIds strings, a nested UserParameters value, and an
    /// IsDebug flag that has a companion presence field.
    /// </summary>
    internal class ClientExtensionRequestReader : qcrqy<bygzx>
    {
        private szlxy baseReader;
        /// <summary>
        /// Reassigned from rnpxa.lkycg each time UserParameters appears, right before it is used.
        /// </summary>
        private rnpxa userParametersReader;
        public static ClientExtensionRequestReader GetReader(string elementName)
        {
            ClientExtensionRequestReader reader = ishkr.iscur<ClientExtensionRequestReader>(elementName);
            if (reader == null)
            {
                reader = new ClientExtensionRequestReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }
        public ClientExtensionRequestReader(string elementName) : base(elementName)
        {
            baseReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, bygzx target)
        {
            bool started = gzoxv(reader);
            if (started)
                mpjoc(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "RequestedExtensionIds":
                            // The subtree reader is bounded by RequestedExtensionIds. Only String
                            // children contribute IDs, kept in document order.
                            System.Xml.XmlReader idsReader = reader.ReadSubtree();
                            System.Collections.Generic.List <string> ids = new System.Collections.Generic.List <string>();
                            while (qrwkp(idsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (idsReader.LocalName)
                                    {
                                        case "String":
                                            // Read steps from the String start tag to the next
                                            // node, and that node's Value is added as one ID.
                                            idsReader.Read();
                                            string id = idsReader.Value;
                                            ids.Add(id);
                                            break;
                                    }
                                }

                                mpjoc(idsReader);
                            }

                            // An element with no String children yields an empty array, and a
                            // repeated element replaces the earlier array.
                            target.qflxz = ids.ToArray();
                            break;
                        case "UserParameters":
                            userParametersReader = rnpxa.lkycg("UserParameters");
                            // UserParameters is parsed as a whole by the rnpxa reader over its
                            // subtree and stored as a single value.
                            target.qruoi = userParametersReader.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "UserParameters");
                            break;
                        case "IsDebug":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string isDebug = reader.Value;
                                // Convert.ToBoolean accepts only "True" or "False" in any letter
                                // case, with surrounding whitespace allowed. For example, "true"
                                // gives true, but "1" throws FormatException before yotzx is
                                // reached.
                                target.pkhvm = System.Convert.ToBoolean(isDebug);
                                // yotzx records that pkhvm was read. It is set only for a
                                // non-self-closing element whose text converted successfully, so a
                                // self-closing IsDebug leaves both fields as they were.
                                target.yotzx = true;
                            }

                            break;
                        default:
                            baseReader.frfzl(reader, target);
                            break;
                    }
                }

                if (nkzhl)
                    mpjoc(reader);
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Fills an edybg from ItemShape, FoldersToIgnore, MaxItemsToReturn, SortOrder, MailboxScope
    /// and the Conversations list. The three scalar values each set a companion presence field.
    /// </summary>
    internal class ConversationItemsRequestReader : qcrqy<edybg>
    {
        private szlxy baseReader;
        /// <summary>
        /// These child readers are each reassigned from their factory right before use and hold
        /// only the reader most recently used.
        /// </summary>
        private bvlzm itemShapeReader;
        private ihfuj distinguishedFolderIdReader;
        private alszd folderIdReader;
        private qkznd conversationReader;
        public static ConversationItemsRequestReader GetReader(string elementName)
        {
            ConversationItemsRequestReader reader = ishkr.iscur<ConversationItemsRequestReader>(elementName);
            if (reader == null)
            {
                reader = new ConversationItemsRequestReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }
        public ConversationItemsRequestReader(string elementName) : base(elementName)
        {
            baseReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, edybg target)
        {
            bool started = gzoxv(reader);
            if (started)
                mpjoc(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ItemShape":
                            itemShapeReader = bvlzm.eilae("ItemShape");
                            // ItemShape is parsed as one value over its subtree by the bvlzm
                            // reader.
                            target.uoysm = itemShapeReader.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "ItemShape");
                            break;
                        case "FoldersToIgnore":
                            // Both folder ID kinds go into one xyjsa list in document order. Other
                            // child names are stepped over.
                            System.Xml.XmlReader foldersReader = reader.ReadSubtree();
                            System.Collections.Generic.List <xyjsa> folders = new System.Collections.Generic.List <xyjsa>();
                            while (qrwkp(foldersReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (foldersReader.LocalName)
                                    {
                                        case "DistinguishedFolderId":
                                            distinguishedFolderIdReader = ihfuj.lpdne("DistinguishedFolderId");
                                            folders.Add(distinguishedFolderIdReader.psqsz(foldersReader.ReadSubtree()));
                                            jkkwj(reader, "DistinguishedFolderId");
                                            break;
                                        case "FolderId":
                                            folderIdReader = alszd.jozcq("FolderId");
                                            folders.Add(folderIdReader.psqsz(foldersReader.ReadSubtree()));
                                            jkkwj(reader, "FolderId");
                                            break;
                                    }
                                }

                                mpjoc(foldersReader);
                            }

                            // Assigned even when empty, and replaced if FoldersToIgnore appears
                            // again.
                            target.qmast = folders.ToArray();
                            break;
                        case "MaxItemsToReturn":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string maxItems = reader.Value;
                                // Convert.ToInt32 parses with the current culture. For example,
                                // "50" stores 50 and then sets zkztd, while "abc" throws
                                // FormatException and "3000000000" throws OverflowException, both
                                // before zkztd is set.
                                target.kpnnv = System.Convert.ToInt32(maxItems);
                                target.zkztd = true;
                            }

                            break;
                        case "SortOrder":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string sortOrder = reader.Value;
                                // mzawr.vkkzk turns the text into the sort value, and dyeux is set
                                // only if that call returns normally.
                                target.qtpuo = mzawr.vkkzk(sortOrder);
                                target.dyeux = true;
                            }

                            break;
                        case "MailboxScope":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string mailboxScope = reader.Value;
                                // Same pattern as SortOrder: efatb.xfsdi converts the text, and
                                // alhcj is set only after it returns.
                                target.rioou = efatb.xfsdi(mailboxScope);
                                target.alhcj = true;
                            }

                            break;
                        case "Conversations":
                            // The subtree reader is bounded by Conversations. Each Conversation
                            // child is parsed by a qkznd reader and appended in document order.
                            System.Xml.XmlReader conversationsReader = reader.ReadSubtree();
                            System.Collections.Generic.List <grrtl> conversations = new System.Collections.Generic.List <grrtl>();
                            while (qrwkp(conversationsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (conversationsReader.LocalName)
                                    {
                                        case "Conversation":
                                            conversationReader = qkznd.cqltm("Conversation");
                                            conversations.Add(conversationReader.psqsz(conversationsReader.ReadSubtree()));
                                            jkkwj(reader, "Conversation");
                                            break;
                                    }
                                }

                                mpjoc(conversationsReader);
                            }

                            // An empty Conversations element still assigns an empty array.
                            target.rdjuv = conversations.ToArray();
                            break;
                        default:
                            baseReader.frfzl(reader, target);
                            break;
                    }
                }

                if (nkzhl)
                    mpjoc(reader);
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Fills an rkvzg from two booleans and the FolderIds list. ReadFlag and SuppressReadReceipts
    /// have no companion presence field, so a self-closing element leaves each at its earlier value
    /// and nothing records whether it appeared.
    /// </summary>
    internal class MarkAllItemsAsReadReader : qcrqy<rkvzg>
    {
        private szlxy baseReader;
        /// <summary>
        /// Reassigned per folder child from ihfuj.lpdne and alszd.jozcq, right before use.
        /// </summary>
        private ihfuj distinguishedFolderIdReader;
        private alszd folderIdReader;
        public static MarkAllItemsAsReadReader GetReader(string elementName)
        {
            MarkAllItemsAsReadReader reader = ishkr.iscur<MarkAllItemsAsReadReader>(elementName);
            if (reader == null)
            {
                reader = new MarkAllItemsAsReadReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }
        public MarkAllItemsAsReadReader(string elementName) : base(elementName)
        {
            baseReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, rkvzg target)
        {
            bool started = gzoxv(reader);
            if (started)
                mpjoc(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ReadFlag":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string readFlag = reader.Value;
                                // Uses the same Convert.ToBoolean rules as IsDebug. For example, "
                                // false " gives false, while "0" throws FormatException and leaves
                                // etvfd unchanged.
                                target.etvfd = System.Convert.ToBoolean(readFlag);
                            }

                            break;
                        case "SuppressReadReceipts":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string suppressReadReceipts = reader.Value;
                                // Same conversion and same empty-element rule as ReadFlag.
                                target.tmipi = System.Convert.ToBoolean(suppressReadReceipts);
                            }

                            break;
                        case "FolderIds":
                            // Collects DistinguishedFolderId and FolderId children into one xyjsa
                            // list in document order. Other children are stepped over.
                            System.Xml.XmlReader foldersReader = reader.ReadSubtree();
                            System.Collections.Generic.List <xyjsa> folders = new System.Collections.Generic.List <xyjsa>();
                            while (qrwkp(foldersReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (foldersReader.LocalName)
                                    {
                                        case "DistinguishedFolderId":
                                            distinguishedFolderIdReader = ihfuj.lpdne("DistinguishedFolderId");
                                            folders.Add(distinguishedFolderIdReader.psqsz(foldersReader.ReadSubtree()));
                                            jkkwj(reader, "DistinguishedFolderId");
                                            break;
                                        case "FolderId":
                                            folderIdReader = alszd.jozcq("FolderId");
                                            folders.Add(folderIdReader.psqsz(foldersReader.ReadSubtree()));
                                            jkkwj(reader, "FolderId");
                                            break;
                                    }
                                }

                                mpjoc(foldersReader);
                            }

                            // Plain assignment, so the array from the last FolderIds element wins,
                            // and an element with no recognized children gives an empty array.
                            target.pbrtp = folders.ToArray();
                            break;
                        default:
                            baseReader.frfzl(reader, target);
                            break;
                    }
                }

                if (nkzhl)
                    mpjoc(reader);
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Fills a kmnif from the LegacyDN strings under Mailboxes plus paging and search options.
    /// PageSize, PageDirection and SearchArchiveOnly each set a presence field; PageItemReference
    /// does not.
    /// </summary>
    internal class NonIndexableItemDetailsReader : qcrqy<kmnif>
    {
        private szlxy baseReader;
        public static NonIndexableItemDetailsReader GetReader(string elementName)
        {
            NonIndexableItemDetailsReader reader = ishkr.iscur<NonIndexableItemDetailsReader>(elementName);
            if (reader == null)
            {
                reader = new NonIndexableItemDetailsReader(elementName);
                ishkr.tznpd(reader);
            }

            return reader;
        }
        public NonIndexableItemDetailsReader(string elementName) : base(elementName)
        {
            baseReader = szlxy.lyuhc(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, kmnif target)
        {
            bool started = gzoxv(reader);
            if (started)
                mpjoc(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Mailboxes":
                            // The subtree reader is bounded by Mailboxes. Only LegacyDN children
                            // are collected, in document order.
                            System.Xml.XmlReader mailboxesReader = reader.ReadSubtree();
                            System.Collections.Generic.List <string> mailboxes = new System.Collections.Generic.List <string>();
                            while (qrwkp(mailboxesReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (mailboxesReader.LocalName)
                                    {
                                        case "LegacyDN":
                                            // Read steps from the LegacyDN start tag to the next
                                            // node, whose Value is added as one entry.
                                            mailboxesReader.Read();
                                            string legacyDn = mailboxesReader.Value;
                                            mailboxes.Add(legacyDn);
                                            break;
                                    }
                                }

                                mpjoc(mailboxesReader);
                            }

                            // Assigned even when no LegacyDN was found, giving an empty array.
                            target.hoepe = mailboxes.ToArray();
                            break;
                        case "PageSize":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string pageSize = reader.Value;
                                // Convert.ToInt32 example: "25" stores 25 and then sets jtgcv;
                                // "-1" is stored as -1, since no range is checked here;
                                // non-numeric text throws before jtgcv is set.
                                target.dalof = System.Convert.ToInt32(pageSize);
                                target.jtgcv = true;
                            }

                            break;
                        case "PageItemReference":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string pageItemReference = reader.Value;
                                // Stored as raw text with no presence field, so a self-closing
                                // element leaves it unchanged with no trace.
                                target.ncdtj = pageItemReference;
                            }

                            break;
                        case "PageDirection":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string pageDirection = reader.Value;
                                // gjoub.llkhw converts the text, and efkpv is set only if that
                                // call returns normally.
                                target.qhbom = gjoub.llkhw(pageDirection);
                                target.efkpv = true;
                            }

                            break;
                        case "SearchArchiveOnly":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string searchArchiveOnly = reader.Value;
                                // Same Convert.ToBoolean rules as the other flags. gqpbv is set
                                // only after a successful conversion.
                                target.aekku = System.Convert.ToBoolean(searchArchiveOnly);
                                target.gqpbv = true;
                            }

                            break;
                        default:
                            // Unlisted names go to the fallback, which receives the kmnif as its
                            // target.
                            baseReader.frfzl(reader, target);
                            break;
                    }
                }

                // Advances only when nkzhl is true, as in every reader here, before tlkha decides
                // whether another pass runs.
                if (nkzhl)
                    mpjoc(reader);
            } while (tlkha(reader));
        }
    }
}
