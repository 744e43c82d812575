/*
 * Builds response objects from XML by walking an XmlReader. HAA reads a YEX and, when it meets a
 * ResponseMessages element, passes that element's subtree to FAA. FAA reads a SEX by looking at
 * each element's local name, picking a matching child serializer, and collecting the parsed
 * messages. Next to each message it records an ItemsChoiceType4 tag naming the element it came
 * from. Both classes share one shape: a static EV that asks QZ.Z for a named instance and, on
 * null, creates one and passes it to QZ.B, and an OV override whose loop is driven by the base
 * members NV, XV, AV and FV.
 */
namespace Rebex.Exchange
{
    using System.Xml;
    using System.Xml.Serialization;
    using Rebex.Exchange.Interop;

    /// <summary>
    /// Reads a run of per-operation response elements into a SEX, keeping two arrays in step: O
    /// holds the parsed messages and A holds, at the same index, the ItemsChoiceType4 value naming
    /// the element each message came from.
    /// </summary>
    internal class FAA : CZ<SEX>
    {
        /// <summary>
        /// The name is passed unchanged to the base constructor; EV passes the same string both to
        /// QZ.Z as the lookup key and here when it has to build a new instance.
        /// </summary>
        public FAA(string name) :
            base(name)
        {
        }
        /// <summary>
        /// Gets an instance by name: QZ.Z&lt;FAA&gt; is asked first, and only when it returns null
        /// is a new FAA built with that name. OV calls it once per ResponseMessages element with
        /// the fixed name ResponseMessages.
        /// </summary>
        public static FAA EV(string name)
        {
            FAA instance = Rebex.Exchange.QZ.Z<FAA>(name);
            // A non-null result from QZ.Z is returned as is, without checking that its name
            // matches; only the null case leads to construction.
            if (instance == null)
            {
                instance = new FAA(name);
                // The new instance goes to QZ.B before it is returned, and the object returned is
                // the one constructed on the line above.
                Rebex.Exchange.QZ.B(instance);
            }
            return instance;
        }
        /// <summary>
        /// Fills result in place rather than building a new object. For example, if result.O
        /// already holds 2 messages and result.A 2 tags, and the reader yields a
        /// FindItemResponseMessage element and then an unrecognised element, O and A each end with
        /// 3 entries. The new pair sits at index 2, and the unrecognised element adds nothing.
        /// </summary>
        public override void OV(System.Xml.XmlReader reader, SEX result)
        {
            // When NV reports true for the reader as passed in, XV runs once before the loop;
            // otherwise the loop starts on whatever node the reader is already on.
            if (this.NV(reader))
            {
                this.XV(reader);
            }
            // The list type is ITN, so every child serializer's single-argument OV must return
            // something assignable to ITN for the Add calls below to compile.
            System.Collections.Generic.List<ITN> messages;
            // Existing messages are copied into a new list rather than dropped, so newly parsed
            // ones are appended after any the caller already set; a null O simply starts empty.
            if (result.O == null)
            {
                messages = new System.Collections.Generic.List<ITN>();
            }
            else
            {
                messages = new System.Collections.Generic.List<ITN>(result.O);
            }
            System.Collections.Generic.List<ItemsChoiceType4> choices;
            // The tag list is seeded the same way as the message list. When O and A start with
            // equal lengths, index i of each still refers to the same element after new pairs are
            // added.
            if (result.A == null)
            {
                choices = new System.Collections.Generic.List<ItemsChoiceType4>();
            }
            else
            {
                choices = new System.Collections.Generic.List<ItemsChoiceType4>(result.A);
            }
            // As a do-while, the body runs at least once, so the node the reader sits on at entry
            // is examined before FV is first consulted.
            do
            {
                // Only element and attribute nodes are matched by name. Text, whitespace, comments
                // and end tags skip the switch but still pass through the AV/XV step and the FV
                // test.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // LocalName leaves out any prefix, so the namespace plays no part in the
                    // match: an element with one of these local names is handled whatever
                    // namespace it is in.
                    string localName = reader.LocalName;
                    // A string switch compares exactly and is case-sensitive, so a name differing
                    // only in case, or in a missing Message suffix, falls to default. The textual
                    // order of the cases has no effect on which one runs.
                    switch (localName)
                    {
                        // Every case takes the same four steps. It fetches the serializer for this
                        // element name through its type's EV, parses the element from ReadSubtree,
                        // passes the outer reader and the same name to WV, and appends the tag.
                        // The message and tag are appended together in each case, which keeps O
                        // and A paired by index.
                        case @"DeleteUserConfigurationResponseMessage":
                            // JZ serves this element and many others in this switch, including the
                            // folder and item deletes, SendItem, Unsubscribe and the configuration
                            // setters, each fetched under its own element name.
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"DeleteUserConfigurationResponseMessage");
                            // ReadSubtree gives the child a reader limited to the current element
                            // and its descendants, so the child cannot consume the following
                            // sibling elements that this loop still has to see.
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            // WV always receives the same literal that selected the case, so a
                            // renamed element must be changed in the case label, the EV argument
                            // and here together.
                            this.WV(reader, @"DeleteUserConfigurationResponseMessage");
                            choices.Add(ItemsChoiceType4.DeleteUserConfigurationResponseMessage);
                            break;
                        // FindPeopleResponseMessage has its own serializer type, SY, separate from
                        // the FindItem and FindFolder cases further down.
                        case @"FindPeopleResponseMessage":
                            findPeopleSerializer = SY.EV(@"FindPeopleResponseMessage");
                            messages.Add(findPeopleSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"FindPeopleResponseMessage");
                            choices.Add(ItemsChoiceType4.FindPeopleResponseMessage);
                            break;
                        case @"GetNonIndexableItemStatisticsResponseMessage":
                            nonIndexableItemStatisticsSerializer = HP.EV(@"GetNonIndexableItemStatisticsResponseMessage");
                            messages.Add(nonIndexableItemStatisticsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetNonIndexableItemStatisticsResponseMessage");
                            choices.Add(ItemsChoiceType4.GetNonIndexableItemStatisticsResponseMessage);
                            break;
                        // This name, like GetRemindersResponse, GetRoomListsResponse,
                        // GetRoomsResponse and PerformReminderActionResponse, ends in Response
                        // with no Message suffix. The case label must match that exactly.
                        case @"GetPasswordExpirationDateResponse":
                            passwordExpirationDateSerializer = EY.EV(@"GetPasswordExpirationDateResponse");
                            messages.Add(passwordExpirationDateSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetPasswordExpirationDateResponse");
                            choices.Add(ItemsChoiceType4.GetPasswordExpirationDateResponse);
                            break;
                        case @"GetRemindersResponse":
                            remindersSerializer = BM.EV(@"GetRemindersResponse");
                            messages.Add(remindersSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetRemindersResponse");
                            choices.Add(ItemsChoiceType4.GetRemindersResponse);
                            break;
                        case @"GetRoomListsResponse":
                            roomListsSerializer = UM.EV(@"GetRoomListsResponse");
                            messages.Add(roomListsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetRoomListsResponse");
                            choices.Add(ItemsChoiceType4.GetRoomListsResponse);
                            break;
                        // XOA is shared by the archive, copy, create, get and move item responses.
                        // Each passes its own element name to XOA.EV, and whatever comes back
                        // replaces itemInfoSerializer.
                        case @"ArchiveItemResponseMessage":
                            itemInfoSerializer = XOA.EV(@"ArchiveItemResponseMessage");
                            messages.Add(itemInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"ArchiveItemResponseMessage");
                            choices.Add(ItemsChoiceType4.ArchiveItemResponseMessage);
                            break;
                        // Here the type is written as Rebex.Exchange.VZ while others are
                        // unqualified. Inside this namespace both forms name the same type, so the
                        // qualification changes nothing.
                        case @"ConvertIdResponseMessage":
                            convertIdSerializer = Rebex.Exchange.VZ.EV(@"ConvertIdResponseMessage");
                            messages.Add(convertIdSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"ConvertIdResponseMessage");
                            choices.Add(ItemsChoiceType4.ConvertIdResponseMessage);
                            break;
                        // EOA serves copy, create, create path, create managed, get, move and
                        // update folder responses. FindFolder uses HOA and DeleteFolder uses JZ
                        // instead.
                        case @"CopyFolderResponseMessage":
                            folderInfoSerializer = EOA.EV(@"CopyFolderResponseMessage");
                            messages.Add(folderInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"CopyFolderResponseMessage");
                            choices.Add(ItemsChoiceType4.CopyFolderResponseMessage);
                            break;
                        case @"CopyItemResponseMessage":
                            itemInfoSerializer = XOA.EV(@"CopyItemResponseMessage");
                            messages.Add(itemInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"CopyItemResponseMessage");
                            choices.Add(ItemsChoiceType4.CopyItemResponseMessage);
                            break;
                        // NOA serves both the create and get attachment responses, while
                        // DeleteAttachment below uses AOA.
                        case @"CreateAttachmentResponseMessage":
                            // Writing this.attachmentInfoSerializer or the bare field name reaches
                            // the same field. The prefix varies between cases without changing
                            // behaviour.
                            this.attachmentInfoSerializer = NOA.EV(@"CreateAttachmentResponseMessage");
                            messages.Add(this.attachmentInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"CreateAttachmentResponseMessage");
                            choices.Add(ItemsChoiceType4.CreateAttachmentResponseMessage);
                            break;
                        case @"CreateFolderPathResponseMessage":
                            folderInfoSerializer = EOA.EV(@"CreateFolderPathResponseMessage");
                            messages.Add(folderInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"CreateFolderPathResponseMessage");
                            choices.Add(ItemsChoiceType4.CreateFolderPathResponseMessage);
                            break;
                        case @"CreateFolderResponseMessage":
                            folderInfoSerializer = EOA.EV(@"CreateFolderResponseMessage");
                            messages.Add(folderInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"CreateFolderResponseMessage");
                            choices.Add(ItemsChoiceType4.CreateFolderResponseMessage);
                            break;
                        case @"CreateItemResponseMessage":
                            itemInfoSerializer = XOA.EV(@"CreateItemResponseMessage");
                            messages.Add(itemInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"CreateItemResponseMessage");
                            choices.Add(ItemsChoiceType4.CreateItemResponseMessage);
                            break;
                        case @"CreateManagedFolderResponseMessage":
                            folderInfoSerializer = EOA.EV(@"CreateManagedFolderResponseMessage");
                            messages.Add(folderInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"CreateManagedFolderResponseMessage");
                            choices.Add(ItemsChoiceType4.CreateManagedFolderResponseMessage);
                            break;
                        case @"CreateUserConfigurationResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"CreateUserConfigurationResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"CreateUserConfigurationResponseMessage");
                            choices.Add(ItemsChoiceType4.CreateUserConfigurationResponseMessage);
                            break;
                        // The delete-attachment response is parsed by AOA rather than the JZ
                        // serializer used for the other delete responses.
                        case @"DeleteAttachmentResponseMessage":
                            this.deleteAttachmentSerializer = AOA.EV(@"DeleteAttachmentResponseMessage");
                            messages.Add(this.deleteAttachmentSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"DeleteAttachmentResponseMessage");
                            choices.Add(ItemsChoiceType4.DeleteAttachmentResponseMessage);
                            break;
                        case @"DeleteFolderResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"DeleteFolderResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"DeleteFolderResponseMessage");
                            choices.Add(ItemsChoiceType4.DeleteFolderResponseMessage);
                            break;
                        case @"DeleteItemResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"DeleteItemResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"DeleteItemResponseMessage");
                            choices.Add(ItemsChoiceType4.DeleteItemResponseMessage);
                            break;
                        case @"EmptyFolderResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"EmptyFolderResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"EmptyFolderResponseMessage");
                            choices.Add(ItemsChoiceType4.EmptyFolderResponseMessage);
                            break;
                        // Each of the cases from here to FindMailboxStatisticsByKeywords has a
                        // serializer type used by no other case in this switch.
                        case @"ExpandDLResponseMessage":
                            this.expandDLSerializer = JS.EV(@"ExpandDLResponseMessage");
                            messages.Add(this.expandDLSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"ExpandDLResponseMessage");
                            choices.Add(ItemsChoiceType4.ExpandDLResponseMessage);
                            break;
                        case @"ExportItemsResponseMessage":
                            this.exportItemsSerializer = QOA.EV(@"ExportItemsResponseMessage");
                            messages.Add(this.exportItemsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"ExportItemsResponseMessage");
                            choices.Add(ItemsChoiceType4.ExportItemsResponseMessage);
                            break;
                        case @"FindFolderResponseMessage":
                            this.findFolderSerializer = HOA.EV(@"FindFolderResponseMessage");
                            messages.Add(this.findFolderSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"FindFolderResponseMessage");
                            choices.Add(ItemsChoiceType4.FindFolderResponseMessage);
                            break;
                        case @"FindItemResponseMessage":
                            this.findItemSerializer = VY.EV(@"FindItemResponseMessage");
                            messages.Add(this.findItemSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"FindItemResponseMessage");
                            choices.Add(ItemsChoiceType4.FindItemResponseMessage);
                            break;
                        case @"FindMailboxStatisticsByKeywordsResponseMessage":
                            this.mailboxStatisticsSerializer = AT.EV(@"FindMailboxStatisticsByKeywordsResponseMessage");
                            messages.Add(this.mailboxStatisticsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"FindMailboxStatisticsByKeywordsResponseMessage");
                            choices.Add(ItemsChoiceType4.FindMailboxStatisticsByKeywordsResponseMessage);
                            break;
                        // GetAppManifests and GetClientExtension go through JZ like the setters,
                        // so they produce whatever JZ's OV returns for those names.
                        case @"GetAppManifestsResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"GetAppManifestsResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetAppManifestsResponseMessage");
                            choices.Add(ItemsChoiceType4.GetAppManifestsResponseMessage);
                            break;
                        case @"GetAttachmentResponseMessage":
                            this.attachmentInfoSerializer = NOA.EV(@"GetAttachmentResponseMessage");
                            messages.Add(this.attachmentInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetAttachmentResponseMessage");
                            choices.Add(ItemsChoiceType4.GetAttachmentResponseMessage);
                            break;
                        case @"GetClientAccessTokenResponseMessage":
                            this.clientAccessTokenSerializer = IY.EV(@"GetClientAccessTokenResponseMessage");
                            messages.Add(this.clientAccessTokenSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetClientAccessTokenResponseMessage");
                            choices.Add(ItemsChoiceType4.GetClientAccessTokenResponseMessage);
                            break;
                        case @"GetClientExtensionResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"GetClientExtensionResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetClientExtensionResponseMessage");
                            choices.Add(ItemsChoiceType4.GetClientExtensionResponseMessage);
                            break;
                        // The type is written fully qualified here, presumably because the bare
                        // name AV would resolve to this class's inherited member AV used in the
                        // loop condition below.
                        case @"GetConversationItemsResponseMessage":
                            this.conversationItemsSerializer = Rebex.Exchange.AV.EV(@"GetConversationItemsResponseMessage");
                            messages.Add(this.conversationItemsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetConversationItemsResponseMessage");
                            choices.Add(ItemsChoiceType4.GetConversationItemsResponseMessage);
                            break;
                        case @"GetDiscoverySearchConfigurationResponseMessage":
                            this.discoverySearchConfigurationSerializer = IP.EV(@"GetDiscoverySearchConfigurationResponseMessage");
                            messages.Add(this.discoverySearchConfigurationSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetDiscoverySearchConfigurationResponseMessage");
                            choices.Add(ItemsChoiceType4.GetDiscoverySearchConfigurationResponseMessage);
                            break;
                        case @"GetEncryptionConfigurationResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"GetEncryptionConfigurationResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetEncryptionConfigurationResponseMessage");
                            choices.Add(ItemsChoiceType4.GetEncryptionConfigurationResponseMessage);
                            break;
                        // GetEvents and GetStreamingEvents use different serializer types, CS and
                        // IS, and carry different tags, so callers can tell the two apart through
                        // A.
                        case @"GetEventsResponseMessage":
                            this.eventsSerializer = CS.EV(@"GetEventsResponseMessage");
                            messages.Add(this.eventsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetEventsResponseMessage");
                            choices.Add(ItemsChoiceType4.GetEventsResponseMessage);
                            break;
                        case @"GetFolderResponseMessage":
                            folderInfoSerializer = EOA.EV(@"GetFolderResponseMessage");
                            messages.Add(folderInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetFolderResponseMessage");
                            choices.Add(ItemsChoiceType4.GetFolderResponseMessage);
                            break;
                        case @"GetHoldOnMailboxesResponseMessage":
                            this.getHoldOnMailboxesSerializer = BP.EV(@"GetHoldOnMailboxesResponseMessage");
                            messages.Add(this.getHoldOnMailboxesSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetHoldOnMailboxesResponseMessage");
                            choices.Add(ItemsChoiceType4.GetHoldOnMailboxesResponseMessage);
                            break;
                        case @"GetItemResponseMessage":
                            itemInfoSerializer = XOA.EV(@"GetItemResponseMessage");
                            messages.Add(itemInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetItemResponseMessage");
                            choices.Add(ItemsChoiceType4.GetItemResponseMessage);
                            break;
                        case @"GetNonIndexableItemDetailsResponseMessage":
                            this.nonIndexableItemDetailsSerializer = XP.EV(@"GetNonIndexableItemDetailsResponseMessage");
                            messages.Add(this.nonIndexableItemDetailsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetNonIndexableItemDetailsResponseMessage");
                            choices.Add(ItemsChoiceType4.GetNonIndexableItemDetailsResponseMessage);
                            break;
                        case @"GetPersonaResponseMessage":
                            this.personaSerializer = DY.EV(@"GetPersonaResponseMessage");
                            messages.Add(this.personaSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetPersonaResponseMessage");
                            choices.Add(ItemsChoiceType4.GetPersonaResponseMessage);
                            break;
                        // ApplyConversationAction sits among the Get cases, but a string switch
                        // does not depend on case order, so its position has no effect.
                        case @"ApplyConversationActionResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"ApplyConversationActionResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"ApplyConversationActionResponseMessage");
                            choices.Add(ItemsChoiceType4.ApplyConversationActionResponseMessage);
                            break;
                        // GetRoomsResponse is parsed by CM, separate from GetRoomListsResponse,
                        // which uses UM.
                        case @"GetRoomsResponse":
                            this.roomsSerializer = CM.EV(@"GetRoomsResponse");
                            messages.Add(this.roomsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetRoomsResponse");
                            choices.Add(ItemsChoiceType4.GetRoomsResponse);
                            break;
                        case @"GetSearchableMailboxesResponseMessage":
                            this.searchableMailboxesSerializer = OT.EV(@"GetSearchableMailboxesResponseMessage");
                            messages.Add(this.searchableMailboxesSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetSearchableMailboxesResponseMessage");
                            choices.Add(ItemsChoiceType4.GetSearchableMailboxesResponseMessage);
                            break;
                        case @"GetServerTimeZonesResponseMessage":
                            this.serverTimeZonesSerializer = LS.EV(@"GetServerTimeZonesResponseMessage");
                            messages.Add(this.serverTimeZonesSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetServerTimeZonesResponseMessage");
                            choices.Add(ItemsChoiceType4.GetServerTimeZonesResponseMessage);
                            break;
                        case @"GetSharingFolderResponseMessage":
                            this.sharingFolderSerializer = SM.EV(@"GetSharingFolderResponseMessage");
                            messages.Add(this.sharingFolderSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetSharingFolderResponseMessage");
                            choices.Add(ItemsChoiceType4.GetSharingFolderResponseMessage);
                            break;
                        case @"GetSharingMetadataResponseMessage":
                            this.sharingMetadataSerializer = OG.EV(@"GetSharingMetadataResponseMessage");
                            messages.Add(this.sharingMetadataSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetSharingMetadataResponseMessage");
                            choices.Add(ItemsChoiceType4.GetSharingMetadataResponseMessage);
                            break;
                        case @"GetStreamingEventsResponseMessage":
                            this.streamingEventsSerializer = IS.EV(@"GetStreamingEventsResponseMessage");
                            messages.Add(this.streamingEventsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetStreamingEventsResponseMessage");
                            choices.Add(ItemsChoiceType4.GetStreamingEventsResponseMessage);
                            break;
                        // GetUserConfiguration is parsed by TM, while the create, update and
                        // delete user configuration responses all go through JZ.
                        case @"GetUserConfigurationResponseMessage":
                            this.userConfigurationSerializer = TM.EV(@"GetUserConfigurationResponseMessage");
                            messages.Add(this.userConfigurationSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetUserConfigurationResponseMessage");
                            choices.Add(ItemsChoiceType4.GetUserConfigurationResponseMessage);
                            break;
                        case @"GetUserPhotoResponseMessage":
                            this.userPhotoSerializer = SB.EV(@"GetUserPhotoResponseMessage");
                            messages.Add(this.userPhotoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetUserPhotoResponseMessage");
                            choices.Add(ItemsChoiceType4.GetUserPhotoResponseMessage);
                            break;
                        case @"GetUserRetentionPolicyTagsResponseMessage":
                            this.retentionPolicyTagsSerializer = YB.EV(@"GetUserRetentionPolicyTagsResponseMessage");
                            messages.Add(this.retentionPolicyTagsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"GetUserRetentionPolicyTagsResponseMessage");
                            choices.Add(ItemsChoiceType4.GetUserRetentionPolicyTagsResponseMessage);
                            break;
                        case @"MarkAllItemsAsReadResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"MarkAllItemsAsReadResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"MarkAllItemsAsReadResponseMessage");
                            choices.Add(ItemsChoiceType4.MarkAllItemsAsReadResponseMessage);
                            break;
                        // MarkAsJunk has its own serializer type, TC, while MarkAllItemsAsRead
                        // uses the JZ serializer.
                        case @"MarkAsJunkResponseMessage":
                            this.markAsJunkSerializer = TC.EV(@"MarkAsJunkResponseMessage");
                            messages.Add(this.markAsJunkSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"MarkAsJunkResponseMessage");
                            choices.Add(ItemsChoiceType4.MarkAsJunkResponseMessage);
                            break;
                        case @"MoveFolderResponseMessage":
                            folderInfoSerializer = EOA.EV(@"MoveFolderResponseMessage");
                            messages.Add(folderInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"MoveFolderResponseMessage");
                            choices.Add(ItemsChoiceType4.MoveFolderResponseMessage);
                            break;
                        case @"MoveItemResponseMessage":
                            itemInfoSerializer = XOA.EV(@"MoveItemResponseMessage");
                            messages.Add(itemInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"MoveItemResponseMessage");
                            choices.Add(ItemsChoiceType4.MoveItemResponseMessage);
                            break;
                        // PerformReminderActionResponse uses ZM, separate from
                        // GetRemindersResponse, which uses BM, and likewise has no Message suffix.
                        case @"PerformReminderActionResponse":
                            this.reminderActionSerializer = ZM.EV(@"PerformReminderActionResponse");
                            messages.Add(this.reminderActionSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"PerformReminderActionResponse");
                            choices.Add(ItemsChoiceType4.PerformReminderActionResponse);
                            break;
                        case @"RefreshSharingFolderResponseMessage":
                            this.refreshSharingFolderSerializer = YM.EV(@"RefreshSharingFolderResponseMessage");
                            messages.Add(this.refreshSharingFolderSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"RefreshSharingFolderResponseMessage");
                            choices.Add(ItemsChoiceType4.RefreshSharingFolderResponseMessage);
                            break;
                        case @"ResolveNamesResponseMessage":
                            this.resolveNamesSerializer = QY.EV(@"ResolveNamesResponseMessage");
                            messages.Add(this.resolveNamesSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"ResolveNamesResponseMessage");
                            choices.Add(ItemsChoiceType4.ResolveNamesResponseMessage);
                            break;
                        case @"SearchMailboxesResponseMessage":
                            this.searchMailboxesSerializer = LP.EV(@"SearchMailboxesResponseMessage");
                            messages.Add(this.searchMailboxesSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"SearchMailboxesResponseMessage");
                            choices.Add(ItemsChoiceType4.SearchMailboxesResponseMessage);
                            break;
                        case @"SendItemResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"SendItemResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"SendItemResponseMessage");
                            choices.Add(ItemsChoiceType4.SendItemResponseMessage);
                            break;
                        case @"SendNotificationResponseMessage":
                            this.sendNotificationSerializer = HS.EV(@"SendNotificationResponseMessage");
                            messages.Add(this.sendNotificationSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"SendNotificationResponseMessage");
                            choices.Add(ItemsChoiceType4.SendNotificationResponseMessage);
                            break;
                        case @"SetClientExtensionResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"SetClientExtensionResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"SetClientExtensionResponseMessage");
                            choices.Add(ItemsChoiceType4.SetClientExtensionResponseMessage);
                            break;
                        case @"SetEncryptionConfigurationResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"SetEncryptionConfigurationResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"SetEncryptionConfigurationResponseMessage");
                            choices.Add(ItemsChoiceType4.SetEncryptionConfigurationResponseMessage);
                            break;
                        // The get and set hold responses use different types, BP and EP, stored in
                        // separate fields.
                        case @"SetHoldOnMailboxesResponseMessage":
                            this.setHoldOnMailboxesSerializer = EP.EV(@"SetHoldOnMailboxesResponseMessage");
                            messages.Add(this.setHoldOnMailboxesSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"SetHoldOnMailboxesResponseMessage");
                            choices.Add(ItemsChoiceType4.SetHoldOnMailboxesResponseMessage);
                            break;
                        case @"SubscribeResponseMessage":
                            this.subscribeSerializer = VS.EV(@"SubscribeResponseMessage");
                            messages.Add(this.subscribeSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"SubscribeResponseMessage");
                            choices.Add(ItemsChoiceType4.SubscribeResponseMessage);
                            break;
                        // Hierarchy sync and item sync use separate types, MG and LG, and separate
                        // tags.
                        case @"SyncFolderHierarchyResponseMessage":
                            this.syncFolderHierarchySerializer = MG.EV(@"SyncFolderHierarchyResponseMessage");
                            messages.Add(this.syncFolderHierarchySerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"SyncFolderHierarchyResponseMessage");
                            choices.Add(ItemsChoiceType4.SyncFolderHierarchyResponseMessage);
                            break;
                        case @"SyncFolderItemsResponseMessage":
                            this.syncFolderItemsSerializer = LG.EV(@"SyncFolderItemsResponseMessage");
                            messages.Add(this.syncFolderItemsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"SyncFolderItemsResponseMessage");
                            choices.Add(ItemsChoiceType4.SyncFolderItemsResponseMessage);
                            break;
                        case @"UnsubscribeResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"UnsubscribeResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"UnsubscribeResponseMessage");
                            choices.Add(ItemsChoiceType4.UnsubscribeResponseMessage);
                            break;
                        case @"UpdateFolderResponseMessage":
                            folderInfoSerializer = EOA.EV(@"UpdateFolderResponseMessage");
                            messages.Add(folderInfoSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"UpdateFolderResponseMessage");
                            choices.Add(ItemsChoiceType4.UpdateFolderResponseMessage);
                            break;
                        // The recoverable-items update is parsed by WOA, distinct from both FOA
                        // for UpdateItem and XOA for the other item operations.
                        case @"UpdateItemInRecoverableItemsResponseMessage":
                            this.updateItemInRecoverableItemsSerializer = WOA.EV(@"UpdateItemInRecoverableItemsResponseMessage");
                            messages.Add(this.updateItemInRecoverableItemsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"UpdateItemInRecoverableItemsResponseMessage");
                            choices.Add(ItemsChoiceType4.UpdateItemInRecoverableItemsResponseMessage);
                            break;
                        // UpdateItemResponseMessage uses FOA rather than the XOA shared by the
                        // create, copy, move, archive and get item responses.
                        case @"UpdateItemResponseMessage":
                            this.updateItemSerializer = FOA.EV(@"UpdateItemResponseMessage");
                            messages.Add(this.updateItemSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"UpdateItemResponseMessage");
                            choices.Add(ItemsChoiceType4.UpdateItemResponseMessage);
                            break;
                        case @"UpdateMailboxAssociationResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"UpdateMailboxAssociationResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"UpdateMailboxAssociationResponseMessage");
                            choices.Add(ItemsChoiceType4.UpdateMailboxAssociationResponseMessage);
                            break;
                        case @"UpdateUserConfigurationResponseMessage":
                            responseMessageSerializer = Rebex.Exchange.JZ.EV(@"UpdateUserConfigurationResponseMessage");
                            messages.Add(responseMessageSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"UpdateUserConfigurationResponseMessage");
                            choices.Add(ItemsChoiceType4.UpdateUserConfigurationResponseMessage);
                            break;
                        case @"UploadItemsResponseMessage":
                            this.uploadItemsSerializer = ZOA.EV(@"UploadItemsResponseMessage");
                            messages.Add(this.uploadItemsSerializer.OV(reader.ReadSubtree()));
                            this.WV(reader, @"UploadItemsResponseMessage");
                            choices.Add(ItemsChoiceType4.UploadItemsResponseMessage);
                            break;
                        // An unrecognised name adds nothing to either list and WV is not called
                        // for it. The reader moves on only through the AV/XV step and FV.
                        default:
                            break;
                    }
                }
                // AV is checked after every node, matched or not; when it is true, XV is called on
                // the reader before FV decides whether the loop continues.
                if (this.AV)
                {
                    this.XV(reader);
                }
            } while (this.FV(reader));
            // The lists become fresh arrays that replace the caller's arrays. Even when nothing
            // matched and O and A were null, both end as empty arrays rather than null.
            result.O = messages.ToArray();
            result.A = choices.ToArray();
        }
        /// <summary>
        /// Each field is overwritten with EV's result whenever an element of its kind is read, and
        /// is read back only in that same case. Between calls a field just holds the serializer
        /// used most recently. The shared fields hold instances fetched under different element
        /// names.
        /// </summary>
        private JZ responseMessageSerializer;
        private SY findPeopleSerializer;
        private HP nonIndexableItemStatisticsSerializer;
        private EY passwordExpirationDateSerializer;
        private BM remindersSerializer;
        private UM roomListsSerializer;
        private XOA itemInfoSerializer;
        private VZ convertIdSerializer;
        private EOA folderInfoSerializer;
        private NOA attachmentInfoSerializer;
        private AOA deleteAttachmentSerializer;
        private JS expandDLSerializer;
        private QOA exportItemsSerializer;
        private HOA findFolderSerializer;
        private VY findItemSerializer;
        private AT mailboxStatisticsSerializer;
        private IY clientAccessTokenSerializer;
        private AV conversationItemsSerializer;
        private IP discoverySearchConfigurationSerializer;
        private CS eventsSerializer;
        private BP getHoldOnMailboxesSerializer;
        private XP nonIndexableItemDetailsSerializer;
        private DY personaSerializer;
        private CM roomsSerializer;
        private OT searchableMailboxesSerializer;
        private LS serverTimeZonesSerializer;
        private SM sharingFolderSerializer;
        private OG sharingMetadataSerializer;
        private IS streamingEventsSerializer;
        private TM userConfigurationSerializer;
        private SB userPhotoSerializer;
        private YB retentionPolicyTagsSerializer;
        private TC markAsJunkSerializer;
        private ZM reminderActionSerializer;
        private YM refreshSharingFolderSerializer;
        private QY resolveNamesSerializer;
        private LP searchMailboxesSerializer;
        private HS sendNotificationSerializer;
        private EP setHoldOnMailboxesSerializer;
        private VS subscribeSerializer;
        private MG syncFolderHierarchySerializer;
        private LG syncFolderItemsSerializer;
        private WOA updateItemInRecoverableItemsSerializer;
        private FOA updateItemSerializer;
        private ZOA uploadItemsSerializer;
    }

    /// <summary>
    /// Reads a YEX whose only recognised child element is ResponseMessages, handing the message
    /// list itself to FAA.
    /// </summary>
    internal class HAA : CZ<YEX>
    {
        /// <summary>
        /// The name is passed unchanged to the base; EV uses the same string as the QZ.Z lookup key
        /// and as the constructor argument on a miss.
        /// </summary>
        public HAA(string name) :
            base(name)
        {
        }
        /// <summary>
        /// Same lookup-or-create pattern as FAA.EV: QZ.Z&lt;HAA&gt; is asked first, and only a null
        /// result leads to a new HAA being built and passed to QZ.B.
        /// </summary>
        public static HAA EV(string name)
        {
            HAA instance = QZ.Z<HAA>(name);
            if (instance == null)
            {
                instance = new HAA(name);
                QZ.B(instance);
            }
            return instance;
        }
        /// <summary>
        /// Unlike FAA.OV, this does not append to earlier values. If ResponseMessages occurs twice,
        /// result.O ends with the second one, and if it is absent, result.O keeps whatever it held
        /// before.
        /// </summary>
        public override void OV(System.Xml.XmlReader reader, YEX result)
        {
            // The same NV/XV step as in FAA.OV runs once before the loop, so the two readers start
            // their walks in the same way.
            if (this.NV(reader))
            {
                this.XV(reader);
            }
            do
            {
                // Element and attribute nodes are matched by local name with the namespace
                // ignored; every other node type goes straight to the AV/XV step.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = reader.LocalName;
                    switch (localName)
                    {
                        // FAA.EV is called with the element name as instance name each time, and
                        // the returned instance replaces responseMessagesSerializer.
                        case @"ResponseMessages":
                            this.responseMessagesSerializer = FAA.EV(@"ResponseMessages");
                            // FAA's single-argument OV gets only this element's subtree, and its
                            // return value is assigned to result.O, replacing whatever was there.
                            result.O = this.responseMessagesSerializer.OV(reader.ReadSubtree());
                            this.WV(reader, @"ResponseMessages");
                            break;
                        // Any other child, whatever its name, is skipped here; nothing in result
                        // changes for it.
                        default:
                            break;
                    }
                }
                // As in FAA.OV, AV is checked after every node and XV runs when it is true, before
                // FV decides whether to keep looping.
                if (this.AV)
                {
                    this.XV(reader);
                }
            } while (this.FV(reader));
        }
        /// <summary>
        /// Holds the FAA instance fetched for the most recent ResponseMessages element; it is
        /// written and then read only inside that case.
        /// </summary>
        private FAA responseMessagesSerializer;
    }
}
