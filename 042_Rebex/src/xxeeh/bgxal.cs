/*
 * Reads an XML element whose children are per-operation response messages, and stores the parsed
 * results on an rwqul target. mtkvd walks the reader node by node and recognises a child by its
 * local name. It hands that child's subtree to a parser fetched for the same name, then appends
 * the parsed object to one list and a matching bqmys tag to a second list. Both lists start as
 * copies of the arrays the target already holds, and both are written back as arrays when the walk
 * ends. Instances are shared through sbath, which looks one up in the ishkr registry and creates
 * and registers one only when the lookup returns null.
 */
namespace xxeeh
{
    /// <summary>
    /// Derives from qcrqy&lt;rwqul&gt;, so its override of mtkvd fills an rwqul instance; apart
    /// from the parser fields below, the class adds only the registry accessor and a constructor
    /// that forwards the element name to the base.
    /// </summary>
    internal class bgxal : qcrqy<rwqul>
    {
        /// <summary>
        /// Parser fetched through brpvm.vtrgv and shared by every response name without a dedicated
        /// field, for example DeleteItemResponseMessage, SendItemResponseMessage and
        /// UnsubscribeResponseMessage. Each match reassigns it for the current name before it is
        /// used, so a value left over from an earlier element or an earlier call never affects a
        /// result.
        /// </summary>
        private brpvm responseMessageElement;
        /// <summary>
        /// This field and each single-purpose field after it is written in exactly one branch of
        /// mtkvd, immediately before that branch parses with it. Only responseMessageElement,
        /// itemInfoElement, folderInfoElement and attachmentInfoElement are shared by several
        /// branches.
        /// </summary>
        private alyck findPeopleElement;
        private pqjtc nonIndexableItemStatisticsElement;
        private vntbc passwordExpirationDateElement;
        private rekop remindersElement;
        private xzicb roomListsElement;
        /// <summary>
        /// Shared by the CreateItem, ArchiveItem, CopyItem, MoveItem and GetItem response names;
        /// each of those branches calls mhkhk.vgkam with its own name and stores the returned
        /// parser here.
        /// </summary>
        private mhkhk itemInfoElement;
        private swzqs convertIdElement;
        /// <summary>
        /// Shared by seven folder responses: CopyFolder, MoveFolder, GetFolder, CreateFolder,
        /// CreateFolderPath, UpdateFolder and CreateManagedFolder. Each one refetches the parser
        /// through bovoq.hpkyx with its own element name.
        /// </summary>
        private bovoq folderInfoElement;
        /// <summary>
        /// Shared by CreateAttachmentResponseMessage and GetAttachmentResponseMessage, which sit in
        /// different length buckets (31 and 28 characters) but fetch their parser the same way
        /// through itvtt.nkixn.
        /// </summary>
        private itvtt attachmentInfoElement;
        /// <summary>
        /// Used only for DeleteAttachmentResponseMessage; the create and get attachment responses
        /// use attachmentInfoElement instead.
        /// </summary>
        private azxuh deleteAttachmentElement;
        private nddkv expandDLElement;
        private vskyd exportItemsElement;
        private aytry findFolderElement;
        private wozfs findItemElement;
        private rxciy mailboxStatisticsElement;
        private yymzq clientAccessTokenElement;
        private mvbue conversationItemsElement;
        private bglep discoverySearchConfigurationElement;
        private udynq eventsElement;
        private itaqb getHoldOnMailboxesElement;
        private rxaoa nonIndexableItemDetailsElement;
        private hxcsl personaElement;
        private wbuxl roomsElement;
        private fyfhy searchableMailboxesElement;
        private cvuqx serverTimeZonesElement;
        private gkzfm sharingFolderElement;
        private osxuy sharingMetadataElement;
        private tzhgn streamingEventsElement;
        private mmerz userConfigurationElement;
        private lvcrt userPhotoElement;
        /// <summary>
        /// Used for GetUserRetentionPolicyTagsResponseMessage, one of three names that share the
        /// 41-character bucket and are split by the character at index 3.
        /// </summary>
        private rzfse retentionPolicyTagsElement;
        private ijlzj markAsJunkElement;
        private kawkg reminderActionElement;
        private uqyiw refreshSharingFolderElement;
        private ijlje resolveNamesElement;
        private heipo searchMailboxesElement;
        private adltg sendNotificationElement;
        private ieuvk setHoldOnMailboxesElement;
        private qlmcz subscribeElement;
        private iqfzv syncFolderHierarchyElement;
        private qggxi syncFolderItemsElement;
        /// <summary>
        /// Used for UpdateItemInRecoverableItemsResponseMessage, the only 43-character name, so its
        /// branch is reached by length alone before the full string comparison.
        /// </summary>
        private prgjt recoverableItemsElement;
        private vnqot updateItemElement;
        private tkueh uploadItemsElement;

        /// <summary>
        /// Returns the registered instance for the element name, creating and registering one if none exists.
        /// </summary>
        public static bgxal sbath(string elementName)
        {
            // First asks the ishkr registry for an existing bgxal under this element name; a
            // non-null result is returned as is, so repeated calls with the same name share one
            // instance and its parser fields.
            bgxal __instance = ishkr.iscur<bgxal>(elementName);
            // On a miss, the assignment inside the argument both builds the new instance and keeps
            // it in __instance, so the object that is registered is the same one returned below.
            if (__instance is null)
                ishkr.tznpd(__instance = new bgxal(elementName));
            return __instance;
        }

        /// <summary>
        /// Only forwards the element name to the qcrqy base; all parsing state lives in the fields,
        /// which start null and are filled lazily by mtkvd.
        /// </summary>
        public bgxal(string elementName) : base(elementName) { }

        /// <summary>
        /// Fills target.kavik with parsed response objects and target.ydpcp with one bqmys tag per
        /// object. The method never clears what the target already holds: existing entries are
        /// copied first and new ones are appended in document order. A child whose name matches no
        /// case adds nothing to either array.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader __xmlReader, rwqul target)
        {
            // When the base-class test gzoxv returns true for the reader, mpjoc runs once before
            // the loop. The first pass of the loop body then inspects whatever node the reader is
            // on after that call.
            if (gzoxv(__xmlReader))
                mpjoc(__xmlReader);
            // Copying target.kavik into a new list keeps earlier results. With two entries already
            // present and one recognised child, the target ends up with three. A null array is
            // treated as empty instead of failing in the List constructor.
            System.Collections.Generic.List<sxjim> __list0;
            if ((target.kavik != null))
                __list0 = new System.Collections.Generic.List<sxjim>(target.kavik);
            else
                __list0 = new System.Collections.Generic.List<sxjim>();
            // The tag list is seeded the same way. Every recognised child appends exactly one
            // entry to each list, so entries added during one call line up by position: the tag at
            // index i describes the object at index i.
            System.Collections.Generic.List<bqmys> __list1;
            if ((target.ydpcp != null))
                __list1 = new System.Collections.Generic.List<bqmys>(target.ydpcp);
            else
                __list1 = new System.Collections.Generic.List<bqmys>();
            // A do-while runs the body at least once, so the node the reader stands on at entry is
            // examined before tlkha is asked whether to continue.
            do
            {
                // Only element and attribute nodes are candidates. Text, whitespace, comments and
                // end tags skip the dispatch and go straight to the nkzhl check. The
                // non-short-circuit | evaluates both comparisons, but the combined result is the
                // same as with ||.
                if ((__xmlReader.NodeType == System.Xml.XmlNodeType.Element | __xmlReader.NodeType == System.Xml.XmlNodeType.Attribute))
                {
                    System.String __name;
                    // A null LocalName leaves __name null and selects no branch, so that node is
                    // ignored like any unrecognised name.
                    if ((__xmlReader.LocalName == null))
                        __name = null;
                    else
                        switch ((__name = __xmlReader.LocalName).Length)
                        {
                            // All four 38-character names start with different letters (A, C, D,
                            // U), so index 0 separates them. Each then goes through the shared
                            // brpvm parser and differs only in the bqmys tag it records.
                            case 38:
                                switch (__name[0])
                                {
                                    case 'A':
                                        if ((__name == "ApplyConversationActionResponseMessage"))
                                        {
                                            // vtrgv is called again on every match with the
                                            // literal name rather than being cached. The field
                                            // therefore always holds the parser for the name being
                                            // read now, even if the previous element used a
                                            // different name.
                                            responseMessageElement = brpvm.vtrgv("ApplyConversationActionResponseMessage");
                                            // XmlReader.ReadSubtree returns a reader limited to
                                            // the current element and its descendants, so psqsz
                                            // cannot read past this child. The brpvm result is
                                            // added without a cast, so it is already assignable to
                                            // sxjim.
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            // After the subtree has been parsed, the outer reader
                                            // and the same element name are passed to jkkwj. Every
                                            // branch makes this call between the parse and the tag
                                            // append.
                                            jkkwj(__xmlReader, "ApplyConversationActionResponseMessage");
                                            // The tag is appended only after the parsed object,
                                            // and both appends sit in the same branch, which keeps
                                            // the two lists the same length.
                                            __list1.Add(bqmys.mibsx);
                                        }
                                        break;
                                    case 'C':
                                        if ((__name == "CreateUserConfigurationResponseMessage"))
                                        {
                                            responseMessageElement = brpvm.vtrgv("CreateUserConfigurationResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "CreateUserConfigurationResponseMessage");
                                            __list1.Add(bqmys.epmvs);
                                        }
                                        break;
                                    case 'D':
                                        if ((__name == "DeleteUserConfigurationResponseMessage"))
                                        {
                                            responseMessageElement = brpvm.vtrgv("DeleteUserConfigurationResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "DeleteUserConfigurationResponseMessage");
                                            __list1.Add(bqmys.uqflt);
                                        }
                                        break;
                                    case 'U':
                                        if ((__name == "UpdateUserConfigurationResponseMessage"))
                                        {
                                            responseMessageElement = brpvm.vtrgv("UpdateUserConfigurationResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "UpdateUserConfigurationResponseMessage");
                                            __list1.Add(bqmys.jshus);
                                        }
                                        break;
                                }
                                break;
                            // In the 25-character bucket the character at index 2 separates the
                            // names. Examples: "CopyFolder…" has 'p', "CreateItem…" has 'e',
                            // "DeleteItem…" has 'l', "GetPersona…" has 't', "MarkAsJunk…" has 'r',
                            // "MoveFolder…" has 'v' and "UpdateItem…" has 'd'. FindPeople and
                            // FindFolder both have 'n' at index 2, so that case needs a second
                            // comparison.
                            case 25:
                                switch (__name[2])
                                {
                                    case 'p':
                                        if ((__name == "CopyFolderResponseMessage"))
                                        {
                                            folderInfoElement = bovoq.hpkyx("CopyFolderResponseMessage");
                                            // Unlike the brpvm branches, the dedicated parsers'
                                            // results are cast explicitly to sxjim before entering
                                            // __list0. The cast is what lets results of different
                                            // parser types share the one list.
                                            __list0.Add((sxjim)folderInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "CopyFolderResponseMessage");
                                            __list1.Add(bqmys.ctsci);
                                        }
                                        break;
                                    case 'e':
                                        if ((__name == "CreateItemResponseMessage"))
                                        {
                                            // CreateItemResponseMessage uses the shared item
                                            // parser from mhkhk.vgkam, the same factory that
                                            // ArchiveItem, CopyItem, MoveItem and GetItem use with
                                            // their own names.
                                            itemInfoElement = mhkhk.vgkam("CreateItemResponseMessage");
                                            __list0.Add((sxjim)itemInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "CreateItemResponseMessage");
                                            __list1.Add(bqmys.rlwhb);
                                        }
                                        break;
                                    case 'l':
                                        if ((__name == "DeleteItemResponseMessage"))
                                        {
                                            // DeleteItemResponseMessage goes through the general
                                            // brpvm parser, not the item parser, so its result is
                                            // added without a cast.
                                            responseMessageElement = brpvm.vtrgv("DeleteItemResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "DeleteItemResponseMessage");
                                            __list1.Add(bqmys.lyjjg);
                                        }
                                        break;
                                    case 't':
                                        if ((__name == "GetPersonaResponseMessage"))
                                        {
                                            personaElement = hxcsl.nddrj("GetPersonaResponseMessage");
                                            __list0.Add((sxjim)personaElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetPersonaResponseMessage");
                                            __list1.Add(bqmys.mrblf);
                                        }
                                        break;
                                    case 'r':
                                        if ((__name == "MarkAsJunkResponseMessage"))
                                        {
                                            markAsJunkElement = ijlzj.vjeyo("MarkAsJunkResponseMessage");
                                            __list0.Add((sxjim)markAsJunkElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "MarkAsJunkResponseMessage");
                                            __list1.Add(bqmys.kjjgz);
                                        }
                                        break;
                                    case 'v':
                                        if ((__name == "MoveFolderResponseMessage"))
                                        {
                                            folderInfoElement = bovoq.hpkyx("MoveFolderResponseMessage");
                                            __list0.Add((sxjim)folderInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "MoveFolderResponseMessage");
                                            __list1.Add(bqmys.kaesw);
                                        }
                                        break;
                                    case 'd':
                                        if ((__name == "UpdateItemResponseMessage"))
                                        {
                                            // UpdateItemResponseMessage has its own parser type
                                            // vnqot, separate from the item parser that
                                            // CreateItemResponseMessage uses in the same bucket.
                                            updateItemElement = vnqot.sqlkv("UpdateItemResponseMessage");
                                            __list0.Add((sxjim)updateItemElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "UpdateItemResponseMessage");
                                            __list1.Add(bqmys.ucygq);
                                        }
                                        break;
                                    case 'n':
                                        // "FindPeopleResponseMessage" and
                                        // "FindFolderResponseMessage" are both 25 characters long
                                        // with 'n' at index 2. The full comparison decides which
                                        // one is present, and a third name with the same shape
                                        // would fall through both tests and be ignored.
                                        if ((__name == "FindPeopleResponseMessage"))
                                        {
                                            findPeopleElement = alyck.emoff("FindPeopleResponseMessage");
                                            __list0.Add((sxjim)findPeopleElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "FindPeopleResponseMessage");
                                            __list1.Add(bqmys.dwvyx);
                                        }
                                        else
                                            if ((__name == "FindFolderResponseMessage"))
                                        {
                                            // Reached only when the name has 25 characters, has
                                            // 'n' at index 2 and is not FindPeopleResponseMessage.
                                            // It records the bqmys.upxtu tag.
                                            findFolderElement = aytry.dlihw("FindFolderResponseMessage");
                                            __list0.Add((sxjim)findFolderElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "FindFolderResponseMessage");
                                            __list1.Add(bqmys.upxtu);
                                        }
                                        break;
                                }
                                break;
                            // In the 33-character bucket index 4 separates the names. 'e' in
                            // GetServerTimeZones, 'h' in GetSharingMetadata, 't' in
                            // GetStreamingEvents, 'a' in GetPasswordExpirationDateResponse and 'A'
                            // in MarkAllItemsAsRead each select one name. 'l'
                            // (Get/SetClientExtension) and 'o' (Get/SetHoldOnMailboxes) each cover
                            // two names that differ only in the first letter, so those cases need
                            // a second comparison.
                            case 33:
                                switch (__name[4])
                                {
                                    case 'e':
                                        if ((__name == "GetServerTimeZonesResponseMessage"))
                                        {
                                            serverTimeZonesElement = cvuqx.vgtjx("GetServerTimeZonesResponseMessage");
                                            __list0.Add((sxjim)serverTimeZonesElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetServerTimeZonesResponseMessage");
                                            __list1.Add(bqmys.dmvrl);
                                        }
                                        break;
                                    case 'h':
                                        if ((__name == "GetSharingMetadataResponseMessage"))
                                        {
                                            sharingMetadataElement = osxuy.ddrmw("GetSharingMetadataResponseMessage");
                                            __list0.Add((sxjim)sharingMetadataElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetSharingMetadataResponseMessage");
                                            __list1.Add(bqmys.bsltj);
                                        }
                                        break;
                                    case 't':
                                        if ((__name == "GetStreamingEventsResponseMessage"))
                                        {
                                            streamingEventsElement = tzhgn.ziqlg("GetStreamingEventsResponseMessage");
                                            __list0.Add((sxjim)streamingEventsElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetStreamingEventsResponseMessage");
                                            __list1.Add(bqmys.oipzb);
                                        }
                                        break;
                                    case 'l':
                                        if ((__name == "GetClientExtensionResponseMessage"))
                                        {
                                            // The Get and Set client-extension responses both use
                                            // the general brpvm parser; only the recorded tag
                                            // differs, brrdu for Get and povlb for Set.
                                            responseMessageElement = brpvm.vtrgv("GetClientExtensionResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetClientExtensionResponseMessage");
                                            __list1.Add(bqmys.brrdu);
                                        }
                                        else
                                            if ((__name == "SetClientExtensionResponseMessage"))
                                        {
                                            responseMessageElement = brpvm.vtrgv("SetClientExtensionResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "SetClientExtensionResponseMessage");
                                            __list1.Add(bqmys.povlb);
                                        }
                                        break;
                                    case 'a':
                                        // This name ends in "Response" without "Message", yet it
                                        // is also 33 characters long, so it shares this bucket
                                        // with the ...ResponseMessage names. The character at
                                        // index 4 ('a') picks it.
                                        if ((__name == "GetPasswordExpirationDateResponse"))
                                        {
                                            passwordExpirationDateElement = vntbc.jtuln("GetPasswordExpirationDateResponse");
                                            __list0.Add((sxjim)passwordExpirationDateElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetPasswordExpirationDateResponse");
                                            __list1.Add(bqmys.wxkma);
                                        }
                                        break;
                                    case 'o':
                                        if ((__name == "GetHoldOnMailboxesResponseMessage"))
                                        {
                                            // GetHoldOnMailboxes and SetHoldOnMailboxes use
                                            // different parser types, itaqb and ieuvk, while
                                            // sharing this case because both have 'o' at index 4.
                                            getHoldOnMailboxesElement = itaqb.cbupr("GetHoldOnMailboxesResponseMessage");
                                            __list0.Add((sxjim)getHoldOnMailboxesElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetHoldOnMailboxesResponseMessage");
                                            __list1.Add(bqmys.kulim);
                                        }
                                        else
                                            if ((__name == "SetHoldOnMailboxesResponseMessage"))
                                        {
                                            setHoldOnMailboxesElement = ieuvk.ehvrf("SetHoldOnMailboxesResponseMessage");
                                            __list0.Add((sxjim)setHoldOnMailboxesElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "SetHoldOnMailboxesResponseMessage");
                                            __list1.Add(bqmys.ollzz);
                                        }
                                        break;
                                    case 'A':
                                        if ((__name == "MarkAllItemsAsReadResponseMessage"))
                                        {
                                            responseMessageElement = brpvm.vtrgv("MarkAllItemsAsReadResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "MarkAllItemsAsReadResponseMessage");
                                            __list1.Add(bqmys.shpap);
                                        }
                                        break;
                                }
                                break;
                            // Only two 20-character names exist. Index 4 is 'e' in
                            // "GetRemindersResponse" and 'o' in "GetRoomListsResponse", since both
                            // share the "GetR" prefix at indexes 0 to 3.
                            case 20:
                                switch (__name[4])
                                {
                                    case 'e':
                                        if ((__name == "GetRemindersResponse"))
                                        {
                                            // Like the other short ...Response names in this
                                            // method, the reminders response has its own parser
                                            // type. Its result is cast and tagged like every
                                            // dedicated branch.
                                            remindersElement = rekop.wknsu("GetRemindersResponse");
                                            __list0.Add((sxjim)remindersElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetRemindersResponse");
                                            __list1.Add(bqmys.gmkth);
                                        }
                                        break;
                                    case 'o':
                                        if ((__name == "GetRoomListsResponse"))
                                        {
                                            roomListsElement = xzicb.zqpsz("GetRoomListsResponse");
                                            __list0.Add((sxjim)roomListsElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetRoomListsResponse");
                                            __list1.Add(bqmys.dcwem);
                                        }
                                        break;
                                }
                                break;
                            // The 26-character names differ in their second letter (index 1): 'r'
                            // in Archive, 'm' in Empty, 'x' in Export, 'n' in Unsubscribe and 'p'
                            // in Upload. Each case holds one name.
                            case 26:
                                switch (__name[1])
                                {
                                    case 'r':
                                        if ((__name == "ArchiveItemResponseMessage"))
                                        {
                                            itemInfoElement = mhkhk.vgkam("ArchiveItemResponseMessage");
                                            __list0.Add((sxjim)itemInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "ArchiveItemResponseMessage");
                                            __list1.Add(bqmys.etrgc);
                                        }
                                        break;
                                    case 'm':
                                        if ((__name == "EmptyFolderResponseMessage"))
                                        {
                                            // EmptyFolderResponseMessage goes through the general
                                            // brpvm parser, unlike the other folder responses that
                                            // use the shared folder parser.
                                            responseMessageElement = brpvm.vtrgv("EmptyFolderResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "EmptyFolderResponseMessage");
                                            __list1.Add(bqmys.mbxzh);
                                        }
                                        break;
                                    case 'x':
                                        if ((__name == "ExportItemsResponseMessage"))
                                        {
                                            exportItemsElement = vskyd.wgiga("ExportItemsResponseMessage");
                                            __list0.Add((sxjim)exportItemsElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "ExportItemsResponseMessage");
                                            __list1.Add(bqmys.isbct);
                                        }
                                        break;
                                    case 'n':
                                        if ((__name == "UnsubscribeResponseMessage"))
                                        {
                                            responseMessageElement = brpvm.vtrgv("UnsubscribeResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "UnsubscribeResponseMessage");
                                            __list1.Add(bqmys.ftdhk);
                                        }
                                        break;
                                    case 'p':
                                        if ((__name == "UploadItemsResponseMessage"))
                                        {
                                            uploadItemsElement = tkueh.hngkc("UploadItemsResponseMessage");
                                            __list0.Add((sxjim)uploadItemsElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "UploadItemsResponseMessage");
                                            __list1.Add(bqmys.vtdir);
                                        }
                                        break;
                                }
                                break;
                            // The 24-character names are split by index 3. Examples: "ConvertId…"
                            // has 'v', "GetEvents…" has 'E', "GetFolder…" has 'F' and "Subscribe…"
                            // has 's'. The "Get" prefix makes index 3 the first letter after it.
                            case 24:
                                switch (__name[3])
                                {
                                    case 'v':
                                        if ((__name == "ConvertIdResponseMessage"))
                                        {
                                            convertIdElement = swzqs.atawg("ConvertIdResponseMessage");
                                            __list0.Add((sxjim)convertIdElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "ConvertIdResponseMessage");
                                            __list1.Add(bqmys.ewcso);
                                        }
                                        break;
                                    case 'E':
                                        if ((__name == "GetEventsResponseMessage"))
                                        {
                                            eventsElement = udynq.xdqgz("GetEventsResponseMessage");
                                            __list0.Add((sxjim)eventsElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetEventsResponseMessage");
                                            __list1.Add(bqmys.gspnb);
                                        }
                                        break;
                                    case 'F':
                                        if ((__name == "GetFolderResponseMessage"))
                                        {
                                            // GetFolderResponseMessage reuses folderInfoElement,
                                            // refetched from bovoq.hpkyx with this name, and
                                            // records the cqqvk tag.
                                            folderInfoElement = bovoq.hpkyx("GetFolderResponseMessage");
                                            __list0.Add((sxjim)folderInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetFolderResponseMessage");
                                            __list1.Add(bqmys.cqqvk);
                                        }
                                        break;
                                    case 's':
                                        if ((__name == "SubscribeResponseMessage"))
                                        {
                                            subscribeElement = qlmcz.lvytc("SubscribeResponseMessage");
                                            __list0.Add((sxjim)subscribeElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "SubscribeResponseMessage");
                                            __list1.Add(bqmys.ltlmb);
                                        }
                                        break;
                                }
                                break;
                            // All five 23-character names have a different first letter: C
                            // (CopyItem), E (ExpandDL), F (FindItem), M (MoveItem) and S
                            // (SendItem). Index 0 therefore decides alone, and the equality test
                            // only rejects other names of the same shape.
                            case 23:
                                switch (__name[0])
                                {
                                    case 'C':
                                        if ((__name == "CopyItemResponseMessage"))
                                        {
                                            itemInfoElement = mhkhk.vgkam("CopyItemResponseMessage");
                                            __list0.Add((sxjim)itemInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "CopyItemResponseMessage");
                                            __list1.Add(bqmys.tgfvc);
                                        }
                                        break;
                                    case 'E':
                                        if ((__name == "ExpandDLResponseMessage"))
                                        {
                                            expandDLElement = nddkv.tctly("ExpandDLResponseMessage");
                                            __list0.Add((sxjim)expandDLElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "ExpandDLResponseMessage");
                                            __list1.Add(bqmys.rdzkk);
                                        }
                                        break;
                                    case 'F':
                                        if ((__name == "FindItemResponseMessage"))
                                        {
                                            findItemElement = wozfs.kzjhe("FindItemResponseMessage");
                                            __list0.Add((sxjim)findItemElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "FindItemResponseMessage");
                                            __list1.Add(bqmys.dtoav);
                                        }
                                        break;
                                    case 'M':
                                        if ((__name == "MoveItemResponseMessage"))
                                        {
                                            itemInfoElement = mhkhk.vgkam("MoveItemResponseMessage");
                                            __list0.Add((sxjim)itemInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "MoveItemResponseMessage");
                                            __list1.Add(bqmys.jtcil);
                                        }
                                        break;
                                    case 'S':
                                        if ((__name == "SendItemResponseMessage"))
                                        {
                                            // SendItemResponseMessage is one of the names routed
                                            // through the general brpvm parser, so its result is
                                            // added without a cast.
                                            responseMessageElement = brpvm.vtrgv("SendItemResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "SendItemResponseMessage");
                                            __list1.Add(bqmys.vwuje);
                                        }
                                        break;
                                }
                                break;
                            // In the 31-character bucket index 0 separates the names, except that
                            // CreateAttachmentResponseMessage and CreateFolderPathResponseMessage
                            // both start with 'C'. That case compares against both names in turn.
                            case 31:
                                switch (__name[0])
                                {
                                    case 'C':
                                        if ((__name == "CreateAttachmentResponseMessage"))
                                        {
                                            attachmentInfoElement = itvtt.nkixn("CreateAttachmentResponseMessage");
                                            __list0.Add((sxjim)attachmentInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "CreateAttachmentResponseMessage");
                                            __list1.Add(bqmys.rrxye);
                                        }
                                        else
                                            if ((__name == "CreateFolderPathResponseMessage"))
                                        {
                                            // Reached when the 31-character name starts with 'C'
                                            // but is not CreateAttachmentResponseMessage. It uses
                                            // the shared folder parser and records the ivwnt tag.
                                            folderInfoElement = bovoq.hpkyx("CreateFolderPathResponseMessage");
                                            __list0.Add((sxjim)folderInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "CreateFolderPathResponseMessage");
                                            __list1.Add(bqmys.ivwnt);
                                        }
                                        break;
                                    case 'D':
                                        if ((__name == "DeleteAttachmentResponseMessage"))
                                        {
                                            deleteAttachmentElement = azxuh.yoncj("DeleteAttachmentResponseMessage");
                                            __list0.Add((sxjim)deleteAttachmentElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "DeleteAttachmentResponseMessage");
                                            __list1.Add(bqmys.gmign);
                                        }
                                        break;
                                    case 'S':
                                        if ((__name == "SendNotificationResponseMessage"))
                                        {
                                            sendNotificationElement = adltg.egdio("SendNotificationResponseMessage");
                                            __list0.Add((sxjim)sendNotificationElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "SendNotificationResponseMessage");
                                            __list1.Add(bqmys.xfrbr);
                                        }
                                        break;
                                    case 'G':
                                        if ((__name == "GetSharingFolderResponseMessage"))
                                        {
                                            sharingFolderElement = gkzfm.oqepi("GetSharingFolderResponseMessage");
                                            __list0.Add((sxjim)sharingFolderElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetSharingFolderResponseMessage");
                                            __list1.Add(bqmys.eehwa);
                                        }
                                        break;
                                }
                                break;
                            // Each 27-character name has a different first letter: C
                            // (CreateFolder), D (DeleteFolder), G (GetUserPhoto), R (ResolveNames)
                            // and U (UpdateFolder). A single exact comparison per case is
                            // therefore enough.
                            case 27:
                                switch (__name[0])
                                {
                                    case 'C':
                                        if ((__name == "CreateFolderResponseMessage"))
                                        {
                                            folderInfoElement = bovoq.hpkyx("CreateFolderResponseMessage");
                                            __list0.Add((sxjim)folderInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "CreateFolderResponseMessage");
                                            __list1.Add(bqmys.kptul);
                                        }
                                        break;
                                    case 'D':
                                        if ((__name == "DeleteFolderResponseMessage"))
                                        {
                                            // DeleteFolderResponseMessage uses the general brpvm
                                            // parser, while CreateFolder and UpdateFolder in the
                                            // same bucket use the shared folder parser.
                                            responseMessageElement = brpvm.vtrgv("DeleteFolderResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "DeleteFolderResponseMessage");
                                            __list1.Add(bqmys.cdbhm);
                                        }
                                        break;
                                    case 'G':
                                        if ((__name == "GetUserPhotoResponseMessage"))
                                        {
                                            userPhotoElement = lvcrt.hggpz("GetUserPhotoResponseMessage");
                                            __list0.Add((sxjim)userPhotoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetUserPhotoResponseMessage");
                                            __list1.Add(bqmys.tplcv);
                                        }
                                        break;
                                    case 'R':
                                        if ((__name == "ResolveNamesResponseMessage"))
                                        {
                                            resolveNamesElement = ijlje.agssl("ResolveNamesResponseMessage");
                                            __list0.Add((sxjim)resolveNamesElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "ResolveNamesResponseMessage");
                                            __list1.Add(bqmys.bxgdm);
                                        }
                                        break;
                                    case 'U':
                                        if ((__name == "UpdateFolderResponseMessage"))
                                        {
                                            folderInfoElement = bovoq.hpkyx("UpdateFolderResponseMessage");
                                            __list0.Add((sxjim)folderInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "UpdateFolderResponseMessage");
                                            __list1.Add(bqmys.yxwhg);
                                        }
                                        break;
                                }
                                break;
                            // Only two 34-character names are recognised, separated by first
                            // letter: C for CreateManagedFolder, which uses the folder parser, and
                            // S for SyncFolderHierarchy.
                            case 34:
                                switch (__name[0])
                                {
                                    case 'C':
                                        if ((__name == "CreateManagedFolderResponseMessage"))
                                        {
                                            folderInfoElement = bovoq.hpkyx("CreateManagedFolderResponseMessage");
                                            __list0.Add((sxjim)folderInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "CreateManagedFolderResponseMessage");
                                            __list1.Add(bqmys.zhkbz);
                                        }
                                        break;
                                    case 'S':
                                        if ((__name == "SyncFolderHierarchyResponseMessage"))
                                        {
                                            syncFolderHierarchyElement = iqfzv.dxvqh("SyncFolderHierarchyResponseMessage");
                                            __list0.Add((sxjim)syncFolderHierarchyElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "SyncFolderHierarchyResponseMessage");
                                            __list1.Add(bqmys.dryvr);
                                        }
                                        break;
                                }
                                break;
                            // The two 46-character names, FindMailboxStatisticsByKeywords and
                            // GetDiscoverySearchConfiguration, are told apart by their first
                            // letter, F or G.
                            case 46:
                                switch (__name[0])
                                {
                                    case 'F':
                                        if ((__name == "FindMailboxStatisticsByKeywordsResponseMessage"))
                                        {
                                            mailboxStatisticsElement = rxciy.ytjuj("FindMailboxStatisticsByKeywordsResponseMessage");
                                            __list0.Add((sxjim)mailboxStatisticsElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "FindMailboxStatisticsByKeywordsResponseMessage");
                                            __list1.Add(bqmys.wgupi);
                                        }
                                        break;
                                    case 'G':
                                        if ((__name == "GetDiscoverySearchConfigurationResponseMessage"))
                                        {
                                            discoverySearchConfigurationElement = bglep.vnkxh("GetDiscoverySearchConfigurationResponseMessage");
                                            __list0.Add((sxjim)discoverySearchConfigurationElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetDiscoverySearchConfigurationResponseMessage");
                                            __list1.Add(bqmys.ztdqk);
                                        }
                                        break;
                                }
                                break;
                            // The 30-character names are split by index 2. 't' ends the "Get"
                            // prefix of GetAppManifests, 'a' is in "Search…" and 'n' is in
                            // "Sync…". Only GetAppManifests uses the general parser.
                            case 30:
                                switch (__name[2])
                                {
                                    case 't':
                                        if ((__name == "GetAppManifestsResponseMessage"))
                                        {
                                            responseMessageElement = brpvm.vtrgv("GetAppManifestsResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetAppManifestsResponseMessage");
                                            __list1.Add(bqmys.pjfox);
                                        }
                                        break;
                                    case 'a':
                                        if ((__name == "SearchMailboxesResponseMessage"))
                                        {
                                            searchMailboxesElement = heipo.aqpcn("SearchMailboxesResponseMessage");
                                            __list0.Add((sxjim)searchMailboxesElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "SearchMailboxesResponseMessage");
                                            __list1.Add(bqmys.vogbn);
                                        }
                                        break;
                                    case 'n':
                                        if ((__name == "SyncFolderItemsResponseMessage"))
                                        {
                                            syncFolderItemsElement = qggxi.chtys("SyncFolderItemsResponseMessage");
                                            __list0.Add((sxjim)syncFolderItemsElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "SyncFolderItemsResponseMessage");
                                            __list1.Add(bqmys.cxcul);
                                        }
                                        break;
                                }
                                break;
                            // The 35-character names are split by index 4. 'l' in
                            // GetClientAccessToken, 'o' in GetConversationItems and 's' in
                            // GetUserConfiguration come right after "Get" plus one letter. 'e' in
                            // RefreshSharingFolder is the fifth letter of "Refresh".
                            case 35:
                                switch (__name[4])
                                {
                                    case 'l':
                                        if ((__name == "GetClientAccessTokenResponseMessage"))
                                        {
                                            clientAccessTokenElement = yymzq.udnbz("GetClientAccessTokenResponseMessage");
                                            __list0.Add((sxjim)clientAccessTokenElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetClientAccessTokenResponseMessage");
                                            __list1.Add(bqmys.mlwaf);
                                        }
                                        break;
                                    case 'o':
                                        if ((__name == "GetConversationItemsResponseMessage"))
                                        {
                                            conversationItemsElement = mvbue.dzrfh("GetConversationItemsResponseMessage");
                                            __list0.Add((sxjim)conversationItemsElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetConversationItemsResponseMessage");
                                            __list1.Add(bqmys.scbhv);
                                        }
                                        break;
                                    case 's':
                                        if ((__name == "GetUserConfigurationResponseMessage"))
                                        {
                                            userConfigurationElement = mmerz.dztvo("GetUserConfigurationResponseMessage");
                                            __list0.Add((sxjim)userConfigurationElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetUserConfigurationResponseMessage");
                                            __list1.Add(bqmys.sbjcr);
                                        }
                                        break;
                                    case 'e':
                                        if ((__name == "RefreshSharingFolderResponseMessage"))
                                        {
                                            refreshSharingFolderElement = uqyiw.vusga("RefreshSharingFolderResponseMessage");
                                            __list0.Add((sxjim)refreshSharingFolderElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "RefreshSharingFolderResponseMessage");
                                            __list1.Add(bqmys.djosp);
                                        }
                                        break;
                                }
                                break;
                            // For 41 characters index 3 is used: 'E' for the Get and Set
                            // encryption-configuration pair, 'N' for GetNonIndexableItemDetails
                            // and 'U' for GetUserRetentionPolicyTags. The 'E' case needs a second
                            // comparison because the pair differ only in their first letter.
                            case 41:
                                switch (__name[3])
                                {
                                    case 'E':
                                        if ((__name == "GetEncryptionConfigurationResponseMessage"))
                                        {
                                            responseMessageElement = brpvm.vtrgv("GetEncryptionConfigurationResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetEncryptionConfigurationResponseMessage");
                                            __list1.Add(bqmys.sgbww);
                                        }
                                        else
                                            if ((__name == "SetEncryptionConfigurationResponseMessage"))
                                        {
                                            // Reached when the name is 41 characters long, has 'E'
                                            // at index 3 and is not the Get form. Like the Get
                                            // form it uses the general brpvm parser, but it
                                            // records eaije.
                                            responseMessageElement = brpvm.vtrgv("SetEncryptionConfigurationResponseMessage");
                                            __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "SetEncryptionConfigurationResponseMessage");
                                            __list1.Add(bqmys.eaije);
                                        }
                                        break;
                                    case 'N':
                                        if ((__name == "GetNonIndexableItemDetailsResponseMessage"))
                                        {
                                            nonIndexableItemDetailsElement = rxaoa.ciadm("GetNonIndexableItemDetailsResponseMessage");
                                            __list0.Add((sxjim)nonIndexableItemDetailsElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetNonIndexableItemDetailsResponseMessage");
                                            __list1.Add(bqmys.mdnga);
                                        }
                                        break;
                                    case 'U':
                                        if ((__name == "GetUserRetentionPolicyTagsResponseMessage"))
                                        {
                                            retentionPolicyTagsElement = rzfse.njzar("GetUserRetentionPolicyTagsResponseMessage");
                                            __list0.Add((sxjim)retentionPolicyTagsElement.psqsz(__xmlReader.ReadSubtree()));
                                            jkkwj(__xmlReader, "GetUserRetentionPolicyTagsResponseMessage");
                                            __list1.Add(bqmys.mjawy);
                                        }
                                        break;
                                }
                                break;
                            // From here on each length holds a single name, so no character test
                            // is needed. The exact comparison still rejects any other name of that
                            // length, for example a 44-character name that is not
                            // GetNonIndexableItemStatisticsResponseMessage.
                            case 44:
                                if ((__name == "GetNonIndexableItemStatisticsResponseMessage"))
                                {
                                    nonIndexableItemStatisticsElement = pqjtc.jnsbv("GetNonIndexableItemStatisticsResponseMessage");
                                    __list0.Add((sxjim)nonIndexableItemStatisticsElement.psqsz(__xmlReader.ReadSubtree()));
                                    jkkwj(__xmlReader, "GetNonIndexableItemStatisticsResponseMessage");
                                    __list1.Add(bqmys.oyucj);
                                }
                                break;
                            case 28:
                                // GetAttachmentResponseMessage (28 characters) uses the same itvtt
                                // parser factory as CreateAttachmentResponseMessage, but records
                                // its own tag, ssrpv.
                                if ((__name == "GetAttachmentResponseMessage"))
                                {
                                    attachmentInfoElement = itvtt.nkixn("GetAttachmentResponseMessage");
                                    __list0.Add((sxjim)attachmentInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                    jkkwj(__xmlReader, "GetAttachmentResponseMessage");
                                    __list1.Add(bqmys.ssrpv);
                                }
                                break;
                            case 22:
                                // GetItemResponseMessage is the only 22-character name. It uses
                                // the shared item parser and records the viqiz tag.
                                if ((__name == "GetItemResponseMessage"))
                                {
                                    itemInfoElement = mhkhk.vgkam("GetItemResponseMessage");
                                    __list0.Add((sxjim)itemInfoElement.psqsz(__xmlReader.ReadSubtree()));
                                    jkkwj(__xmlReader, "GetItemResponseMessage");
                                    __list1.Add(bqmys.viqiz);
                                }
                                break;
                            case 16:
                                // GetRoomsResponse, at 16 characters, is the shortest recognised
                                // name. Like GetRoomListsResponse it lacks the "Message" suffix.
                                if ((__name == "GetRoomsResponse"))
                                {
                                    roomsElement = wbuxl.nijxt("GetRoomsResponse");
                                    __list0.Add((sxjim)roomsElement.psqsz(__xmlReader.ReadSubtree()));
                                    jkkwj(__xmlReader, "GetRoomsResponse");
                                    __list1.Add(bqmys.utoyd);
                                }
                                break;
                            case 37:
                                if ((__name == "GetSearchableMailboxesResponseMessage"))
                                {
                                    searchableMailboxesElement = fyfhy.vxftv("GetSearchableMailboxesResponseMessage");
                                    __list0.Add((sxjim)searchableMailboxesElement.psqsz(__xmlReader.ReadSubtree()));
                                    jkkwj(__xmlReader, "GetSearchableMailboxesResponseMessage");
                                    __list1.Add(bqmys.awtvr);
                                }
                                break;
                            case 29:
                                // PerformReminderActionResponse is 29 characters long and is
                                // matched by length and equality alone. Its parser type kawkg is
                                // separate from the one used for GetRemindersResponse.
                                if ((__name == "PerformReminderActionResponse"))
                                {
                                    reminderActionElement = kawkg.zpxnx("PerformReminderActionResponse");
                                    __list0.Add((sxjim)reminderActionElement.psqsz(__xmlReader.ReadSubtree()));
                                    jkkwj(__xmlReader, "PerformReminderActionResponse");
                                    __list1.Add(bqmys.qqgmv);
                                }
                                break;
                            case 43:
                                // Although it names an item update, this 43-character response
                                // uses its own parser type prgjt rather than the vnqot parser used
                                // for UpdateItemResponseMessage.
                                if ((__name == "UpdateItemInRecoverableItemsResponseMessage"))
                                {
                                    recoverableItemsElement = prgjt.oahod("UpdateItemInRecoverableItemsResponseMessage");
                                    __list0.Add((sxjim)recoverableItemsElement.psqsz(__xmlReader.ReadSubtree()));
                                    jkkwj(__xmlReader, "UpdateItemInRecoverableItemsResponseMessage");
                                    __list1.Add(bqmys.lhriw);
                                }
                                break;
                            case 39:
                                // UpdateMailboxAssociationResponseMessage is the only 39-character
                                // name. It goes through the general brpvm parser and records the
                                // uquus tag.
                                if ((__name == "UpdateMailboxAssociationResponseMessage"))
                                {
                                    responseMessageElement = brpvm.vtrgv("UpdateMailboxAssociationResponseMessage");
                                    __list0.Add(responseMessageElement.psqsz(__xmlReader.ReadSubtree()));
                                    jkkwj(__xmlReader, "UpdateMailboxAssociationResponseMessage");
                                    __list1.Add(bqmys.uquus);
                                }
                                break;
                        }
                }
                // Runs after every node, recognised or not. When the base flag nkzhl is set, mpjoc
                // runs on the reader before tlkha decides whether another pass follows. The loop
                // therefore ends only when tlkha returns false, whatever the branches above did.
                if (nkzhl)
                    mpjoc(__xmlReader);
            }
            while (tlkha(__xmlReader));
            // The combined lists replace the target's arrays. Even when both started null and no
            // child was recognised, the target receives empty arrays rather than null.
            target.kavik = __list0.ToArray();
            // Written right after kavik from a list that grew in step with __list0, so the new
            // tail of ydpcp matches the new tail of kavik entry by entry.
            target.ydpcp = __list1.ToArray();
        }
    }
}
