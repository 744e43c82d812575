/*
 * Parses SOAP-style envelope responses from XML. ReadEnvelope walks the envelope's nodes. It hands
 * the Header element to the ServerVersionInfo serializer and the Body element to the serializer
 * registered for the requested type T, then returns both results. ReadFault is a separate static
 * scan that pulls error code and message text out of a fault reply by matching element local names
 * at any depth. Both loops step through the reader with the inherited NeedsAdvance, Advance,
 * AdvancePending and MoveNext members: NeedsAdvance is checked once before the loop, and
 * AdvancePending is checked at the end of each pass. The per-instance serializers table is filled
 * in the constructor, and a result type must have an entry there before ReadEnvelope can produce
 * it.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Net.Security;
using System.Collections.Generic;
using System.Xml;


namespace Ews.Internal
{
    /// <summary>
    /// Provides access to the envelope of the message.
    /// </summary>
    internal class EnvelopeSerializer : ElementSerializer
    {
        /// <summary>
        /// Maps a CLR type to the ElementSerializer that reads it. ReadEnvelope looks up typeof(T)
        /// for the Body and typeof(ServerVersionInfo) for the Header. The constructor fills the
        /// table, and the reading methods here only look entries up.
        /// </summary>
        private Dictionary<Type, ElementSerializer> serializers;

        /// <summary>
        /// Wraps the stream in a StreamReader and an XmlReader and delegates to the XmlReader
        /// overload. Both readers are disposed when it returns or throws. Disposing the
        /// StreamReader also closes p0 by default, so the caller cannot reuse the stream
        /// afterwards.
        /// </summary>
        public T ReadEnvelope<T>(Stream p0, out ServerVersionInfo p1)
        {
            using (StreamReader reader = new StreamReader(p0))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // With CheckCharacters off, the reader accepts characters outside the XML
                // character range, such as control characters inside message text, instead of
                // throwing an XmlException on them.
                settings.CheckCharacters = false;
                using (XmlReader xmlReader = System.Xml.XmlReader.Create(reader, settings))
                {
                    // The return happens inside both using blocks, so the whole envelope has been
                    // read before the readers and the stream are disposed.
                    return this.ReadEnvelope<T>(xmlReader, out p1);
                }
            }
        }

        /// <summary>
        /// Reads an envelope from an XmlReader. p1 receives the server version parsed from the
        /// Header, or stays null when no Header element is met. The return value is the Body
        /// deserialized as T, or default(T) (null for reference types) when no Body is met. If
        /// several Header or Body elements appear, the last one read wins.
        /// </summary>
        public T ReadEnvelope<T>(XmlReader p0, out ServerVersionInfo p1)
        {
            // This one-off inherited step positions the reader before the do loop, because the
            // loop examines the current node first and only calls MoveNext at the end of each
            // pass.
            if (NeedsAdvance(p0)) { Advance(p0); }
            p1 = null;
            T result;
            // Both outputs start empty, so a reply lacking a Header or a Body still returns
            // without error.
            result = default(T);
            do
            {
                // Start and end tags both reach the switch. Text, whitespace and other node kinds
                // go straight to the advance step.
                if (p0.NodeType == System.Xml.XmlNodeType.Element || p0.NodeType == System.Xml.XmlNodeType.EndElement)
                {
                    // Matching uses LocalName only, so Header and Body are recognised under any
                    // namespace prefix or URI and at any depth the loop reaches. The default
                    // case's position between the two named cases has no effect on matching.
                    switch (p0.LocalName)
                    {
                        case "Header":
                            // The ServerVersionInfo entry from the constructor is cast to
                            // ServerVersionInfoSerializer to reach DeserializeHeader. That cast
                            // throws InvalidCastException if the entry holds another serializer
                            // type. ReadSubtree gives the header parser a reader bounded to the
                            // Header element and its descendants, so it cannot run on into the
                            // Body.
                            p1 = ((ServerVersionInfoSerializer)(serializers[typeof(ServerVersionInfo)])).DeserializeHeader(p0.ReadSubtree());
                            break;
                        default:
                            break;
                        case "Body":
                            // The dictionary indexer throws KeyNotFoundException when T has no
                            // entry in the constructor's table. For example,
                            // ReadEnvelope<FindItemResponse> uses the serializer made by
                            // FindItemResponseSerializer.Create. The whole Body subtree is passed
                            // to that serializer, and the object it returns is cast to T.
                            result = (T)((serializers[typeof(T)])).Deserialize(p0.ReadSubtree());
                            break;
                    }
                }
                // When the inherited AdvancePending flag is set, the extra Advance runs before the
                // loop condition calls MoveNext.
                if ((AdvancePending))
                {
                    Advance(p0);
                }
            }
            while (MoveNext(p0));
            // Reached once MoveNext returns false. Nothing checks that a Body was found, so a
            // missing Body gives default(T) rather than an exception.
            return result;
        }

        /// <summary>
        /// Extracts an error message (p1) and an error code (p2) from a fault reply. It scans every
        /// element by local name, regardless of nesting or namespace, for faultstring, faultcode,
        /// ResponseCode and Message, keeping the last value seen for each. ResponseCode and Message
        /// take priority over faultcode and faultstring when both kinds are present.
        /// </summary>
        public static void ReadFault(Stream p0, out string p1, out string p2)
        {
            string faultString = null;
            string faultCode = null;
            string errorCode = null;
            string errorMessage = null;
            using (StreamReader reader = new StreamReader(p0))
            {
                // Unlike ReadEnvelope, this reader uses default settings, so characters outside
                // the XML character range raise an XmlException here.
                using (XmlReader xmlReader = System.Xml.XmlReader.Create(p0))
                {
                    // The method is static, so it creates a separate EnvelopeSerializer instance
                    // to use the inherited stepping members. Its constructor still builds the full
                    // serializers table.
                    EnvelopeSerializer envelope = new EnvelopeSerializer();
                    if (envelope.NeedsAdvance(xmlReader)) { envelope.Advance(xmlReader); }
                    do
                    {
                        // Only start tags are inspected. End tags and other nodes go straight to
                        // the advance step.
                        if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            bool skipped = false;
                            switch (xmlReader.LocalName)
                            {
                                case "faultstring":
                                    // ReadElementContentAsString reads the element's text and
                                    // moves the reader past its end tag onto the next node. It
                                    // throws XmlException if the element contains child elements.
                                    faultString = xmlReader.ReadElementContentAsString();
                                    break;
                                case "faultcode":
                                    faultCode = xmlReader.ReadElementContentAsString();
                                    break;
                                case "ResponseCode":
                                    errorCode = xmlReader.ReadElementContentAsString();
                                    break;
                                case "Message":
                                    errorMessage = xmlReader.ReadElementContentAsString();
                                    break;
                                default:
                                    // Unmatched elements leave the reader where it is, so they
                                    // still need the advance step below.
                                    skipped = true;
                                    break;
                            }
                            // For a matched element the reader already sits on the following node,
                            // so continue skips the AdvancePending step. In a do-while, continue
                            // jumps to the loop condition, so MoveNext is still called.
                            if (!skipped) { continue; }
                        }
                        if ((envelope.AdvancePending))
                        {
                            envelope.Advance(xmlReader);
                        }
                    }
                    while (envelope.MoveNext(xmlReader));
                }
            }
            // Example: a fault with faultcode F and faultstring S but no ResponseCode or Message
            // gives p2 = F and p1 = S. If ResponseCode R and Message M are also present, p2 = R
            // and p1 = M. Either output is null when neither of its two elements appears.
            p2 = errorCode ?? faultCode;
            p1 = errorMessage ?? faultString;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvelopeSerializer"/> class.
        /// </summary>
        public EnvelopeSerializer() : base("Envelope")
        {
            // Dictionary.Add throws ArgumentException on a duplicate type, so each type can be
            // registered once. The table is rebuilt for every instance, including the one
            // ReadFault creates. In each entry, the string passed to Create equals the name of the
            // keyed type.
            serializers = new Dictionary<Type, ElementSerializer>();
            serializers.Add(typeof(GetImItemListResponse), (ElementSerializer)(GetImItemListResponseSerializer.Create("GetImItemListResponse")));
            serializers.Add(typeof(GetImItemsResponse), (ElementSerializer)(GetImItemsResponseSerializer.Create("GetImItemsResponse")));
            serializers.Add(typeof(RemoveContactFromImListResponse), (ElementSerializer)(RemoveContactFromImListResponseSerializer.Create("RemoveContactFromImListResponse")));
            serializers.Add(typeof(RemoveDistributionGroupFromImListResponse), (ElementSerializer)(RemoveDistributionGroupFromImListResponseSerializer.Create("RemoveDistributionGroupFromImListResponse")));
            serializers.Add(typeof(RemoveImGroupResponse), (ElementSerializer)(RemoveImGroupResponseSerializer.Create("RemoveImGroupResponse")));
            serializers.Add(typeof(SetImGroupResponse), (ElementSerializer)(SetImGroupResponseSerializer.Create("SetImGroupResponse")));
            serializers.Add(typeof(SetImListMigrationCompletedResponse), (ElementSerializer)(SetImListMigrationCompletedResponseSerializer.Create("SetImListMigrationCompletedResponse")));
            serializers.Add(typeof(GetUserRetentionPolicyTagsResponse), (ElementSerializer)(GetUserRetentionPolicyTagsResponseSerializer.Create("GetUserRetentionPolicyTagsResponse")));
            serializers.Add(typeof(InstallAppResponse), (ElementSerializer)(InstallAppResponseSerializer.Create("InstallAppResponse")));
            serializers.Add(typeof(UninstallAppResponse), (ElementSerializer)(UninstallAppResponseSerializer.Create("UninstallAppResponse")));
            serializers.Add(typeof(DisableAppResponse), (ElementSerializer)(DisableAppResponseSerializer.Create("DisableAppResponse")));
            serializers.Add(typeof(GetAppMarketplaceUrlResponse), (ElementSerializer)(GetAppMarketplaceUrlResponseSerializer.Create("GetAppMarketplaceUrlResponse")));
            serializers.Add(typeof(GetUserPhotoResponse), (ElementSerializer)(GetUserPhotoResponseSerializer.Create("GetUserPhotoResponse")));
            serializers.Add(typeof(GetRoomListsResponse), (ElementSerializer)(GetRoomListsResponseSerializer.Create("GetRoomListsResponse")));
            serializers.Add(typeof(GetRoomsResponse), (ElementSerializer)(GetRoomsResponseSerializer.Create("GetRoomsResponse")));
            serializers.Add(typeof(FindMessageTrackingReportResponse), (ElementSerializer)(FindMessageTrackingReportResponseSerializer.Create("FindMessageTrackingReportResponse")));
            serializers.Add(typeof(GetMessageTrackingReportResponse), (ElementSerializer)(GetMessageTrackingReportResponseSerializer.Create("GetMessageTrackingReportResponse")));
            serializers.Add(typeof(FindConversationResponse), (ElementSerializer)(FindConversationResponseSerializer.Create("FindConversationResponse")));
            serializers.Add(typeof(ApplyConversationActionResponse), (ElementSerializer)(ApplyConversationActionResponseSerializer.Create("ApplyConversationActionResponse")));
            serializers.Add(typeof(GetConversationItemsResponse), (ElementSerializer)(GetConversationItemsResponseSerializer.Create("GetConversationItemsResponse")));
            serializers.Add(typeof(FindPeopleResponse), (ElementSerializer)(FindPeopleResponseSerializer.Create("FindPeopleResponse")));
            serializers.Add(typeof(GetPersonaResponseMessage), (ElementSerializer)(GetPersonaResponseMessageSerializer.Create("GetPersonaResponseMessage")));
            serializers.Add(typeof(GetInboxRulesResponse), (ElementSerializer)(GetInboxRulesResponseSerializer.Create("GetInboxRulesResponse")));
            serializers.Add(typeof(UpdateInboxRulesResponse), (ElementSerializer)(UpdateInboxRulesResponseSerializer.Create("UpdateInboxRulesResponse")));
            serializers.Add(typeof(GetPasswordExpirationDateResponse), (ElementSerializer)(GetPasswordExpirationDateResponseSerializer.Create("GetPasswordExpirationDateResponse")));
            serializers.Add(typeof(GetSearchableMailboxesResponse), (ElementSerializer)(GetSearchableMailboxesResponseSerializer.Create("GetSearchableMailboxesResponse")));
            serializers.Add(typeof(SearchMailboxesResponse), (ElementSerializer)(SearchMailboxesResponseSerializer.Create("SearchMailboxesResponse")));
            serializers.Add(typeof(GetDiscoverySearchConfigurationResponse), (ElementSerializer)(GetDiscoverySearchConfigurationResponseSerializer.Create("GetDiscoverySearchConfigurationResponse")));
            serializers.Add(typeof(GetHoldOnMailboxesResponse), (ElementSerializer)(GetHoldOnMailboxesResponseSerializer.Create("GetHoldOnMailboxesResponse")));
            serializers.Add(typeof(SetHoldOnMailboxesResponse), (ElementSerializer)(SetHoldOnMailboxesResponseSerializer.Create("SetHoldOnMailboxesResponse")));
            serializers.Add(typeof(GetNonIndexableItemStatisticsResponse), (ElementSerializer)(GetNonIndexableItemStatisticsResponseSerializer.Create("GetNonIndexableItemStatisticsResponse")));
            serializers.Add(typeof(GetNonIndexableItemDetailsResponse), (ElementSerializer)(GetNonIndexableItemDetailsResponseSerializer.Create("GetNonIndexableItemDetailsResponse")));
            serializers.Add(typeof(MarkAllItemsAsReadResponse), (ElementSerializer)(MarkAllItemsAsReadResponseSerializer.Create("MarkAllItemsAsReadResponse")));
            serializers.Add(typeof(MarkAsJunkResponse), (ElementSerializer)(MarkAsJunkResponseSerializer.Create("MarkAsJunkResponse")));
            serializers.Add(typeof(GetAppManifestsResponse), (ElementSerializer)(GetAppManifestsResponseSerializer.Create("GetAppManifestsResponse")));
            serializers.Add(typeof(AddNewImContactToGroupResponse), (ElementSerializer)(AddNewImContactToGroupResponseSerializer.Create("AddNewImContactToGroupResponse")));
            serializers.Add(typeof(AddNewTelUriContactToGroupResponse), (ElementSerializer)(AddNewTelUriContactToGroupResponseSerializer.Create("AddNewTelUriContactToGroupResponse")));
            serializers.Add(typeof(AddImContactToGroupResponse), (ElementSerializer)(AddImContactToGroupResponseSerializer.Create("AddImContactToGroupResponse")));
            serializers.Add(typeof(RemoveImContactFromGroupResponse), (ElementSerializer)(RemoveImContactFromGroupResponseSerializer.Create("RemoveImContactFromGroupResponse")));
            serializers.Add(typeof(AddImGroupResponse), (ElementSerializer)(AddImGroupResponseSerializer.Create("AddImGroupResponse")));
            serializers.Add(typeof(AddDistributionGroupToImListResponse), (ElementSerializer)(AddDistributionGroupToImListResponseSerializer.Create("AddDistributionGroupToImListResponse")));
            serializers.Add(typeof(SendItemResponse), (ElementSerializer)(SendItemResponseSerializer.Create("SendItemResponse")));
            serializers.Add(typeof(MoveItemResponse), (ElementSerializer)(MoveItemResponseSerializer.Create("MoveItemResponse")));
            serializers.Add(typeof(CopyItemResponse), (ElementSerializer)(CopyItemResponseSerializer.Create("CopyItemResponse")));
            serializers.Add(typeof(ArchiveItemResponse), (ElementSerializer)(ArchiveItemResponseSerializer.Create("ArchiveItemResponse")));
            serializers.Add(typeof(CreateAttachmentResponse), (ElementSerializer)(CreateAttachmentResponseSerializer.Create("CreateAttachmentResponse")));
            serializers.Add(typeof(DeleteAttachmentResponse), (ElementSerializer)(DeleteAttachmentResponseSerializer.Create("DeleteAttachmentResponse")));
            serializers.Add(typeof(GetAttachmentResponse), (ElementSerializer)(GetAttachmentResponseSerializer.Create("GetAttachmentResponse")));
            serializers.Add(typeof(GetClientAccessTokenResponse), (ElementSerializer)(GetClientAccessTokenResponseSerializer.Create("GetClientAccessTokenResponse")));
            serializers.Add(typeof(GetDelegateResponse), (ElementSerializer)(GetDelegateResponseSerializer.Create("GetDelegateResponse")));
            serializers.Add(typeof(AddDelegateResponse), (ElementSerializer)(AddDelegateResponseSerializer.Create("AddDelegateResponse")));
            serializers.Add(typeof(RemoveDelegateResponse), (ElementSerializer)(RemoveDelegateResponseSerializer.Create("RemoveDelegateResponse")));
            serializers.Add(typeof(UpdateDelegateResponse), (ElementSerializer)(UpdateDelegateResponseSerializer.Create("UpdateDelegateResponse")));
            serializers.Add(typeof(CreateUserConfigurationResponse), (ElementSerializer)(CreateUserConfigurationResponseSerializer.Create("CreateUserConfigurationResponse")));
            serializers.Add(typeof(DeleteUserConfigurationResponse), (ElementSerializer)(DeleteUserConfigurationResponseSerializer.Create("DeleteUserConfigurationResponse")));
            serializers.Add(typeof(GetUserConfigurationResponse), (ElementSerializer)(GetUserConfigurationResponseSerializer.Create("GetUserConfigurationResponse")));
            serializers.Add(typeof(UpdateUserConfigurationResponse), (ElementSerializer)(UpdateUserConfigurationResponseSerializer.Create("UpdateUserConfigurationResponse")));
            serializers.Add(typeof(GetUserAvailabilityResponse), (ElementSerializer)(GetUserAvailabilityResponseSerializer.Create("GetUserAvailabilityResponse")));
            serializers.Add(typeof(GetUserOofSettingsResponse), (ElementSerializer)(GetUserOofSettingsResponseSerializer.Create("GetUserOofSettingsResponse")));
            serializers.Add(typeof(SetUserOofSettingsResponse), (ElementSerializer)(SetUserOofSettingsResponseSerializer.Create("SetUserOofSettingsResponse")));
            serializers.Add(typeof(GetServiceConfigurationResponse), (ElementSerializer)(GetServiceConfigurationResponseSerializer.Create("GetServiceConfigurationResponse")));
            serializers.Add(typeof(GetMailTipsResponse), (ElementSerializer)(GetMailTipsResponseSerializer.Create("GetMailTipsResponse")));
            serializers.Add(typeof(PlayOnPhoneResponse), (ElementSerializer)(PlayOnPhoneResponseSerializer.Create("PlayOnPhoneResponse")));
            serializers.Add(typeof(GetPhoneCallInformationResponse), (ElementSerializer)(GetPhoneCallInformationResponseSerializer.Create("GetPhoneCallInformationResponse")));
            serializers.Add(typeof(DisconnectPhoneCallResponse), (ElementSerializer)(DisconnectPhoneCallResponseSerializer.Create("DisconnectPhoneCallResponse")));
            serializers.Add(typeof(GetSharingMetadataResponse), (ElementSerializer)(GetSharingMetadataResponseSerializer.Create("GetSharingMetadataResponse")));
            serializers.Add(typeof(RefreshSharingFolderResponse), (ElementSerializer)(RefreshSharingFolderResponseSerializer.Create("RefreshSharingFolderResponse")));
            serializers.Add(typeof(GetSharingFolderResponse), (ElementSerializer)(GetSharingFolderResponseSerializer.Create("GetSharingFolderResponse")));
            serializers.Add(typeof(SetTeamMailboxResponse), (ElementSerializer)(SetTeamMailboxResponseSerializer.Create("SetTeamMailboxResponse")));
            serializers.Add(typeof(UnpinTeamMailboxResponse), (ElementSerializer)(UnpinTeamMailboxResponseSerializer.Create("UnpinTeamMailboxResponse")));
            serializers.Add(typeof(ResolveNamesResponse), (ElementSerializer)(ResolveNamesResponseSerializer.Create("ResolveNamesResponse")));
            serializers.Add(typeof(ExpandDLResponse), (ElementSerializer)(ExpandDLResponseSerializer.Create("ExpandDLResponse")));
            serializers.Add(typeof(GetServerTimeZonesResponse), (ElementSerializer)(GetServerTimeZonesResponseSerializer.Create("GetServerTimeZonesResponse")));
            serializers.Add(typeof(FindFolderResponse), (ElementSerializer)(FindFolderResponseSerializer.Create("FindFolderResponse")));
            serializers.Add(typeof(FindItemResponse), (ElementSerializer)(FindItemResponseSerializer.Create("FindItemResponse")));
            serializers.Add(typeof(GetFolderResponse), (ElementSerializer)(GetFolderResponseSerializer.Create("GetFolderResponse")));
            serializers.Add(typeof(UploadItemsResponse), (ElementSerializer)(UploadItemsResponseSerializer.Create("UploadItemsResponse")));
            serializers.Add(typeof(ExportItemsResponse), (ElementSerializer)(ExportItemsResponseSerializer.Create("ExportItemsResponse")));
            serializers.Add(typeof(ConvertIdResponse), (ElementSerializer)(ConvertIdResponseSerializer.Create("ConvertIdResponse")));
            serializers.Add(typeof(CreateFolderResponse), (ElementSerializer)(CreateFolderResponseSerializer.Create("CreateFolderResponse")));
            serializers.Add(typeof(CreateFolderPathResponse), (ElementSerializer)(CreateFolderPathResponseSerializer.Create("CreateFolderPathResponse")));
            serializers.Add(typeof(DeleteFolderResponse), (ElementSerializer)(DeleteFolderResponseSerializer.Create("DeleteFolderResponse")));
            serializers.Add(typeof(EmptyFolderResponse), (ElementSerializer)(EmptyFolderResponseSerializer.Create("EmptyFolderResponse")));
            serializers.Add(typeof(UpdateFolderResponse), (ElementSerializer)(UpdateFolderResponseSerializer.Create("UpdateFolderResponse")));
            serializers.Add(typeof(MoveFolderResponse), (ElementSerializer)(MoveFolderResponseSerializer.Create("MoveFolderResponse")));
            serializers.Add(typeof(CopyFolderResponse), (ElementSerializer)(CopyFolderResponseSerializer.Create("CopyFolderResponse")));
            serializers.Add(typeof(SubscribeResponse), (ElementSerializer)(SubscribeResponseSerializer.Create("SubscribeResponse")));
            serializers.Add(typeof(UnsubscribeResponse), (ElementSerializer)(UnsubscribeResponseSerializer.Create("UnsubscribeResponse")));
            serializers.Add(typeof(GetEventsResponse), (ElementSerializer)(GetEventsResponseSerializer.Create("GetEventsResponse")));
            serializers.Add(typeof(GetStreamingEventsResponse), (ElementSerializer)(GetStreamingEventsResponseSerializer.Create("GetStreamingEventsResponse")));
            serializers.Add(typeof(SyncFolderHierarchyResponse), (ElementSerializer)(SyncFolderHierarchyResponseSerializer.Create("SyncFolderHierarchyResponse")));
            serializers.Add(typeof(SyncFolderItemsResponse), (ElementSerializer)(SyncFolderItemsResponseSerializer.Create("SyncFolderItemsResponse")));
            serializers.Add(typeof(CreateManagedFolderResponse), (ElementSerializer)(CreateManagedFolderResponseSerializer.Create("CreateManagedFolderResponse")));
            serializers.Add(typeof(GetItemResponse), (ElementSerializer)(GetItemResponseSerializer.Create("GetItemResponse")));
            serializers.Add(typeof(CreateItemResponse), (ElementSerializer)(CreateItemResponseSerializer.Create("CreateItemResponse")));
            serializers.Add(typeof(DeleteItemResponse), (ElementSerializer)(DeleteItemResponseSerializer.Create("DeleteItemResponse")));
            serializers.Add(typeof(UpdateItemResponse), (ElementSerializer)(UpdateItemResponseSerializer.Create("UpdateItemResponse")));
            serializers.Add(typeof(UpdateItemInRecoverableItemsResponse), (ElementSerializer)(UpdateItemInRecoverableItemsResponseSerializer.Create("UpdateItemInRecoverableItemsResponse")));
            // The entries from here on are not response types that ReadEnvelope returns from a
            // Body.
            serializers.Add(typeof(MailboxCultureType), (ElementSerializer)(MailboxCultureTypeSerializer.Create("MailboxCultureType")));
            // ReadEnvelope's Header case depends on this entry and casts it to
            // ServerVersionInfoSerializer.
            serializers.Add(typeof(ServerVersionInfo), (ElementSerializer)(ServerVersionInfoSerializer.Create("ServerVersionInfo")));
            serializers.Add(typeof(TimeZoneContextType), (ElementSerializer)(TimeZoneContextTypeSerializer.Create("TimeZoneContextType")));
            serializers.Add(typeof(ExchangeImpersonationType), (ElementSerializer)(ExchangeImpersonationTypeSerializer.Create("ExchangeImpersonationType")));
            serializers.Add(typeof(RequestServerVersion), (ElementSerializer)(RequestServerVersionSerializer.Create("RequestServerVersion")));
            serializers.Add(typeof(ManagementRoleType), (ElementSerializer)(ManagementRoleTypeSerializer.Create("ManagementRoleType")));
            serializers.Add(typeof(DateTimePrecisionType), (ElementSerializer)(DateTimePrecisionTypeSerializer.Create("DateTimePrecisionType")));
        }
    }
}
