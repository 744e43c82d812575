/*
 * Parses XML into typed objects. Each class reads one object type and is obtained through a static
 * factory that returns the instance cached in ishkr for an element name, or creates and registers
 * one. Every mtkvd override runs the same loop: gzoxv's result decides whether mpjoc runs before
 * the first node, each element or attribute node is matched by local name and its value is stored
 * on the item, and tlkha decides whether to continue. Simple values are taken by stepping into the
 * element's text node. Nested objects go to another reader's psqsz on a ReadSubtree reader, and
 * jkkwj is then called on the outer reader. yqhes and uudth hand every node to a shared dsigh
 * reader, and cvntm uses those two readers for its Group and User children.
 */
using System;
using System.Collections.Generic;

namespace xxeeh
{
    /// <summary>
    /// Reads a dhabx: ten child elements are copied as raw text, and GroupType is converted through
    /// eerme.pqgps.
    /// </summary>
    internal class crrfx : qcrqy<dhabx>
    {
        /// <summary>
        /// Only the first call for a given element name constructs a reader; later calls with that
        /// name get the instance registered in ishkr, so one reader object, with its fields, is
        /// shared by all callers using that name.
        /// </summary>
        public static crrfx mymvp(string elementName)
        {
            var instance = ishkr.iscur<crrfx>(elementName);
            if (instance == null)
            {
                instance = new crrfx(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public crrfx(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// Fills the caller's item in place and returns nothing. Fields whose elements are absent
        /// or empty keep the values the item already had.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader reader, dhabx item)
        {
            // gzoxv's result decides whether mpjoc is called once before the loop looks at its
            // first node.
            bool started = gzoxv(reader);
            if (started)
            {
                mpjoc(reader);
            }
            do
            {
                // Only element and attribute nodes are matched. Text, whitespace and end tags go
                // straight to the advance step, and names not listed in the switch are skipped
                // without touching the item.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "MailboxType":
                            // An empty element such as <MailboxType/> has no text child, so the
                            // case stops here. Calling Read would instead move onto whatever node
                            // follows and take its Value.
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            // Read moves from the start tag to its content, so Value is the
                            // element text; for example <Alias>abc</Alias> stores abc. If the
                            // first child is an element rather than text, Value is an empty
                            // string.
                            reader.Read();
                            System.String mailboxType = reader.Value;
                            item.rhbib = mailboxType;
                            break;
                        case "Alias":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String alias = reader.Value;
                            item.xmagw = alias;
                            break;
                        case "DisplayName":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String displayName = reader.Value;
                            item.comrf = displayName;
                            break;
                        case "SmtpAddress":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String smtpAddress = reader.Value;
                            item.uevrf = smtpAddress;
                            break;
                        case "GroupType":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String groupType = reader.Value;
                            // GroupType is the only field in this reader that is converted rather
                            // than stored as text. cueew is set together with kougs, so a default
                            // kougs can be told apart from one that was actually read.
                            item.kougs = eerme.pqgps(groupType);
                            item.cueew = true;
                            break;
                        case "Description":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String description = reader.Value;
                            item.hyobu = description;
                            break;
                        case "Photo":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String photo = reader.Value;
                            item.zhbvy = photo;
                            break;
                        case "SharePointUrl":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String sharePointUrl = reader.Value;
                            item.itlos = sharePointUrl;
                            break;
                        case "InboxUrl":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String inboxUrl = reader.Value;
                            item.qkxrz = inboxUrl;
                            break;
                        case "CalendarUrl":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String calendarUrl = reader.Value;
                            item.hhjfg = calendarUrl;
                            break;
                        // This case tests the opposite condition from the others but has the same
                        // effect: an empty DomainController leaves kiywu unchanged.
                        case "DomainController":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                System.String domainController = reader.Value;
                                item.kiywu = domainController;
                            }
                            break;
                    }
                }
                // nkzhl, a member of the base class, decides whether mpjoc runs after each node.
                // tlkha then decides whether the loop handles another node.
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads an nrcmz, which has only two text fields. yqhes and uudth also call this reader for
    /// their own items.
    /// </summary>
    internal class dsigh : qcrqy<nrcmz>
    {
        public static dsigh jicwc(string elementName)
        {
            var instance = ishkr.iscur<dsigh>(elementName);
            if (instance == null)
            {
                instance = new dsigh(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public dsigh(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// Uses the same loop as the other readers. Elements other than LegacyDn and
        /// ExternalDirectoryObjectId leave the item unchanged.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader reader, nrcmz item)
        {
            bool started = gzoxv(reader);
            if (started)
            {
                mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "LegacyDn":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                System.String legacyDn = reader.Value;
                                item.slfrr = legacyDn;
                            }
                            break;
                        case "ExternalDirectoryObjectId":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String externalDirectoryObjectId = reader.Value;
                            item.ldoov = externalDirectoryObjectId;
                            break;
                    }
                }
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads an aokvc by passing every element and attribute node to the dsigh reader, so only
    /// LegacyDn and ExternalDirectoryObjectId are filled.
    /// </summary>
    internal class yqhes : qcrqy<aokvc>
    {
        /// <summary>
        /// Set once in the constructor and reused for every mtkvd call on this instance.
        /// </summary>
        private dsigh baseSerializer;

        public static yqhes qsaqr(string elementName)
        {
            var instance = ishkr.iscur<yqhes>(elementName);
            if (instance == null)
            {
                instance = new yqhes(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public yqhes(string elementName) : base(elementName)
        {
            // The base reader is requested with a null element name, not with this reader's own
            // name.
            baseSerializer = dsigh.jicwc(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, aokvc item)
        {
            bool started = gzoxv(reader);
            if (started)
            {
                mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // The item is passed to dsigh as is, which compiles only because an aokvc
                        // is accepted where an nrcmz is expected. dsigh runs its own full loop on
                        // the same reader object, so any nodes it moves past are not seen again by
                        // this loop.
                        default:
                            baseSerializer.mtkvd(reader, item);
                            break;
                    }
                }
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads an abxml exactly as yqhes reads an aokvc: every node is delegated to the shared dsigh
    /// reader.
    /// </summary>
    internal class uudth : qcrqy<abxml>
    {
        private dsigh baseSerializer;

        public static uudth ccqsp(string elementName)
        {
            var instance = ishkr.iscur<uudth>(elementName);
            if (instance == null)
            {
                instance = new uudth(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public uudth(string elementName) : base(elementName)
        {
            // Like yqhes, this fetches the base reader with a null element name.
            baseSerializer = dsigh.jicwc(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, abxml item)
        {
            bool started = gzoxv(reader);
            if (started)
            {
                mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            // The item is passed as an nrcmz, and the delegated call advances the
                            // same reader this loop then tests with nkzhl and tlkha.
                            baseSerializer.mtkvd(reader, item);
                            break;
                    }
                }
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads a waeqo. Group and User are parsed as nested objects, the flags and the date are
    /// converted from text, and JoinedBy is kept as text.
    /// </summary>
    internal class cvntm : qcrqy<waeqo>
    {
        /// <summary>
        /// These hold only the last reader fetched. Each case reassigns its field from the factory
        /// just before use, so the fields carry nothing between calls.
        /// </summary>
        private uudth groupSerializer;
        private yqhes userSerializer;

        public static cvntm ekuih(string elementName)
        {
            var instance = ishkr.iscur<cvntm>(elementName);
            if (instance == null)
            {
                instance = new cvntm(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public cvntm(string elementName) : base(elementName)
        {
        }

        public override void mtkvd(System.Xml.XmlReader reader, waeqo item)
        {
            bool started = gzoxv(reader);
            if (started)
            {
                mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Group":
                            groupSerializer = uudth.ccqsp("Group");
                            // ReadSubtree gives psqsz a reader limited to the Group element and
                            // its descendants. jkkwj then receives the outer reader and the
                            // element name before the loop goes on.
                            item.mrkpm = groupSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "Group");
                            break;
                        case "User":
                            userSerializer = yqhes.qsaqr("User");
                            // User follows the same pattern as Group, using the yqhes reader,
                            // which delegates to dsigh.
                            item.dygpj = userSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "User");
                            break;
                        case "IsMember":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String isMember = reader.Value;
                            // Convert.ToBoolean accepts only the words true or false, in any
                            // letter case and with surrounding whitespace. Other text, such as 1,
                            // throws FormatException. wpbxu records that cyyrz was read.
                            item.cyyrz = System.Convert.ToBoolean(isMember);
                            item.wpbxu = true;
                            break;
                        case "JoinDate":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String joinDate = reader.Value;
                            // Convert.ToDateTime parses using the current culture's rules and
                            // throws FormatException for text it cannot parse. axmov marks that
                            // mjxlc came from the input.
                            item.mjxlc = System.Convert.ToDateTime(joinDate);
                            item.axmov = true;
                            break;
                        case "IsPin":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String isPin = reader.Value;
                            // ktbss is set with wjmtd, so a false that was read can be told apart
                            // from an absent IsPin.
                            item.wjmtd = System.Convert.ToBoolean(isPin);
                            item.ktbss = true;
                            break;
                        case "JoinedBy":
                            // JoinedBy is stored as text without a presence flag. An empty element
                            // leaves srlkm unchanged.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                System.String joinedBy = reader.Value;
                                item.srlkm = joinedBy;
                            }
                            break;
                    }
                }
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads a gojtc: BaseShape is converted through njymx.jxgwh, and AdditionalProperties becomes
    /// an array of hmrmg built from three kinds of child readers.
    /// </summary>
    internal class tozeb : qcrqy<gojtc>
    {
        /// <summary>
        /// Fields that receive the reader last fetched for each property kind. They are reassigned
        /// from the factory every time they are used.
        /// </summary>
        private bsyrr fieldUriSerializer;
        private tppih extendedFieldUriSerializer;
        private zhovu pathSerializer;
        private xflkp indexedFieldUriSerializer;

        public static tozeb jurtx(string elementName)
        {
            var instance = ishkr.iscur<tozeb>(elementName);
            if (instance == null)
            {
                instance = new tozeb(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public tozeb(string elementName) : base(elementName)
        {
        }

        public override void mtkvd(System.Xml.XmlReader reader, gojtc item)
        {
            bool started = gzoxv(reader);
            if (started)
            {
                mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "BaseShape":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String baseShape = reader.Value;
                            // BaseShape has no presence flag beside it, unlike the converted
                            // fields in the other readers.
                            item.ydzom = njymx.jxgwh(baseShape);
                            break;
                        case "AdditionalProperties":
                            // AdditionalProperties is walked through its own subtree reader. qrwkp
                            // decides whether each pass runs, and mpjoc advances that inner reader
                            // at the end of the pass. Entries are collected in document order.
                            System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                            List<hmrmg> properties = new List<hmrmg>();
                            while (qrwkp(propertiesReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (propertiesReader.LocalName)
                                    {
                                        case "FieldURI":
                                            fieldUriSerializer = bsyrr.nmzrw("FieldURI");
                                            // Each child gets its own nested ReadSubtree reader.
                                            // If the parsed object is not an hmrmg, as gives null,
                                            // and that null is still added to the list.
                                            properties.Add(fieldUriSerializer.psqsz(propertiesReader.ReadSubtree()) as hmrmg);
                                            jkkwj(reader, "FieldURI");
                                            break;
                                        case "ExtendedFieldURI":
                                            extendedFieldUriSerializer = tppih.mjdta("ExtendedFieldURI");
                                            properties.Add(extendedFieldUriSerializer.psqsz(propertiesReader.ReadSubtree()) as hmrmg);
                                            jkkwj(reader, "ExtendedFieldURI");
                                            break;
                                        case "IndexedFieldURI":
                                            indexedFieldUriSerializer = xflkp.txamu("IndexedFieldURI");
                                            properties.Add(indexedFieldUriSerializer.psqsz(propertiesReader.ReadSubtree()) as hmrmg);
                                            jkkwj(reader, "IndexedFieldURI");
                                            break;
                                        case "Path":
                                            break;
                                    }
                                }
                                mpjoc(propertiesReader);
                            }
                            // The array replaces knkep even when no children matched. An
                            // AdditionalProperties with no property children gives a zero-length
                            // array, not null.
                            item.knkep = properties.ToArray();
                            break;
                    }
                }
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads an sferh. It has three nested objects, a category list, several flags and converted
    /// values, and plain text fields.
    /// </summary>
    internal class mmtqg : qcrqy<sferh>
    {
        private wrgra conversationIdSerializer;
        /// <summary>
        /// One field serves both ContextFolderId and DestinationFolderId. The factory keys on
        /// element name, so each name gets its own cached futtj instance.
        /// </summary>
        private futtj folderIdSerializer;
        private bsoms flagSerializer;

        public static mmtqg ytywn(string elementName)
        {
            var instance = ishkr.iscur<mmtqg>(elementName);
            if (instance == null)
            {
                instance = new mmtqg(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public mmtqg(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// Fills the item in place like the other readers. Each converted value except Action sets
        /// a matching presence flag.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader reader, sferh item)
        {
            bool started = gzoxv(reader);
            if (started)
            {
                mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Action":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String action = reader.Value;
                            // acydw.miual converts the Action text. No presence flag is set beside
                            // ybqhi.
                            item.ybqhi = acydw.miual(action);
                            break;
                        case "ConversationId":
                            conversationIdSerializer = wrgra.sdukf("ConversationId");
                            // The parsed conversation id is stored on mojpv, and jkkwj then
                            // receives the outer reader with the element name.
                            item.mojpv = conversationIdSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "ConversationId");
                            break;
                        case "ContextFolderId":
                            folderIdSerializer = futtj.pbarn("ContextFolderId");
                            item.qqouz = folderIdSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "ContextFolderId");
                            break;
                        case "ConversationLastSyncTime":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String lastSyncTime = reader.Value;
                            // Same date rule as elsewhere: current-culture parsing, and
                            // FormatException on unparsable text. piskz records that mobzp was
                            // read.
                            item.mobzp = System.Convert.ToDateTime(lastSyncTime);
                            item.piskz = true;
                            break;
                        case "ProcessRightAway":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String processRightAway = reader.Value;
                            // Same boolean rule: only true or false text is accepted. bwhdo marks
                            // that tkqep came from the input.
                            item.tkqep = System.Convert.ToBoolean(processRightAway);
                            item.bwhdo = true;
                            break;
                        case "DestinationFolderId":
                            folderIdSerializer = futtj.pbarn("DestinationFolderId");
                            // Uses the futtj registered under DestinationFolderId, not the one
                            // used for ContextFolderId.
                            item.oeffb = folderIdSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "DestinationFolderId");
                            break;
                        case "Categories":
                            // Categories are read through a subtree reader. Only children named
                            // String contribute, in document order, and duplicate names are kept.
                            System.Xml.XmlReader categoriesReader = reader.ReadSubtree();
                            List<System.String> categories = new List<System.String>();
                            while (qrwkp(categoriesReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (categoriesReader.LocalName == "String")
                                    {
                                        // Read steps from the String start tag to its text, so
                                        // Value is the category name.
                                        categoriesReader.Read();
                                        System.String category = categoriesReader.Value;
                                        categories.Add(category);
                                    }
                                }
                                mpjoc(categoriesReader);
                            }
                            // The list replaces wlnic even when it is empty, so a Categories
                            // element with no String children gives a zero-length array.
                            item.wlnic = categories.ToArray();
                            break;
                        case "EnableAlwaysDelete":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String enableAlwaysDelete = reader.Value;
                            // bynpk records that mbmrt was present in the input.
                            item.mbmrt = System.Convert.ToBoolean(enableAlwaysDelete);
                            item.bynpk = true;
                            break;
                        case "IsRead":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String isRead = reader.Value;
                            // igwrw records that paxxu was present in the input.
                            item.paxxu = System.Convert.ToBoolean(isRead);
                            item.igwrw = true;
                            break;
                        case "DeleteType":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String deleteType = reader.Value;
                            // peyoh.prnez converts the DeleteType text, and ezrps marks that lsfgj
                            // was read.
                            item.lsfgj = peyoh.prnez(deleteType);
                            item.ezrps = true;
                            break;
                        case "RetentionPolicyType":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String retentionPolicyType = reader.Value;
                            // nsuui.ustel converts the RetentionPolicyType text, and wglkc marks
                            // that bhmoa was read.
                            item.bhmoa = nsuui.ustel(retentionPolicyType);
                            item.wglkc = true;
                            break;
                        case "RetentionPolicyTagId":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String retentionPolicyTagId = reader.Value;
                            // The tag id is stored as text with no conversion and no presence
                            // flag.
                            item.vmvbs = retentionPolicyTagId;
                            break;
                        case "Flag":
                            flagSerializer = bsoms.nbkkg("Flag");
                            // Flag is parsed on its own subtree by the bsoms reader registered for
                            // the Flag name.
                            item.exfxt = flagSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "Flag");
                            break;
                        case "SuppressReadReceipts":
                            // SuppressReadReceipts follows the same boolean rule. jwhct is set
                            // only when text was actually read.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                System.String suppressReadReceipts = reader.Value;
                                item.vbwss = System.Convert.ToBoolean(suppressReadReceipts);
                                item.jwhct = true;
                            }
                            break;
                    }
                }
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads a segwh the same way tozeb reads a gojtc. BaseShape goes to xnhri, and the
    /// AdditionalProperties entries go to konkg.
    /// </summary>
    internal class ghksc : qcrqy<segwh>
    {
        /// <summary>
        /// Hold the reader last fetched for each property kind. Each case reassigns its field from
        /// the factory before use.
        /// </summary>
        private bsyrr fieldUriSerializer;
        private tppih extendedFieldUriSerializer;
        private xflkp indexedFieldUriSerializer;
        private zhovu pathSerializer;

        public static ghksc quphu(string elementName)
        {
            var instance = ishkr.iscur<ghksc>(elementName);
            if (instance == null)
            {
                instance = new ghksc(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }

        public ghksc(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// Follows the shared reader loop. Only BaseShape and AdditionalProperties change the item.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader reader, segwh item)
        {
            bool started = gzoxv(reader);
            if (started)
            {
                mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "BaseShape":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            System.String baseShape = reader.Value;
                            item.xnhri = njymx.jxgwh(baseShape);
                            break;
                        case "AdditionalProperties":
                            // The property children are read through their own subtree reader.
                            // qrwkp controls the inner loop, and mpjoc advances that inner reader
                            // after every pass.
                            System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                            List<hmrmg> properties = new List<hmrmg>();
                            while (qrwkp(propertiesReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (propertiesReader.LocalName)
                                    {
                                        case "FieldURI":
                                            fieldUriSerializer = bsyrr.nmzrw("FieldURI");
                                            // Each property gets a nested ReadSubtree reader. A
                                            // result that is not an hmrmg becomes null through as
                                            // and is still added.
                                            properties.Add(fieldUriSerializer.psqsz(propertiesReader.ReadSubtree()) as hmrmg);
                                            jkkwj(reader, "FieldURI");
                                            break;
                                        case "ExtendedFieldURI":
                                            extendedFieldUriSerializer = tppih.mjdta("ExtendedFieldURI");
                                            properties.Add(extendedFieldUriSerializer.psqsz(propertiesReader.ReadSubtree()) as hmrmg);
                                            jkkwj(reader, "ExtendedFieldURI");
                                            break;
                                        case "IndexedFieldURI":
                                            indexedFieldUriSerializer = xflkp.txamu("IndexedFieldURI");
                                            properties.Add(indexedFieldUriSerializer.psqsz(propertiesReader.ReadSubtree()) as hmrmg);
                                            jkkwj(reader, "IndexedFieldURI");
                                            break;
                                        case "Path":
                                            break;
                                    }
                                }
                                mpjoc(propertiesReader);
                            }
                            // Replaces konkg with the collected entries in document order. The
                            // array has zero length when no property children matched.
                            item.konkg = properties.ToArray();
                            break;
                    }
                }
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }
}
