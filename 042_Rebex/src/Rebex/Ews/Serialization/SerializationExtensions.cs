/*
 * Turns EWS enumeration values into the exact text tokens that go into XML, with one internal
 * serializer class per enum type. Each class has a WriteValue method, which writes the token into
 * whatever element or attribute the caller's XmlWriter has open. It also has a ToXmlString method,
 * which returns the same token as a string and leaves placing it to the caller. The two methods in
 * a class repeat one mapping in two separate switches, so they stay in agreement only if both are
 * edited together. No class keeps state, and every method is static. A value without a case throws
 * ArgumentOutOfRangeException and produces no output.
 */
using Rebex.EWS;
using System;
using System.Xml;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	/// <exclude />
	internal class PrivacyTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, PrivacyType value)
		{
			// Matching is by enum member, and only the four named PrivacyType members produce
			// output. For example, PrivacyType.Secret goes to the Secret case and writes the text
			// Secret. The writer is used only after a case matches, so an undefined value reports
			// ArgumentOutOfRangeException even when writer is null. A valid value with a null
			// writer fails with NullReferenceException instead. This method opens and closes no
			// node, so the caller must already be positioned in an element or attribute.
			switch (value)
			{
				case PrivacyType.None:
					writer.WriteValue("None");
					break;
				case PrivacyType.Private:
					writer.WriteValue("Private");
					break;
				case PrivacyType.Secret:
					writer.WriteValue("Secret");
					break;
				case PrivacyType.Public:
					writer.WriteValue("Public");
					break;
				default:
					// Reached by any value that is not a declared member, such as an integer cast
					// to PrivacyType. The value is boxed to Object so it can be passed as the
					// format argument of the message. The parameter name "value" matches this
					// method's argument.
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(PrivacyType value)
		{
			// Returns the same four tokens that WriteValue writes, so a value sent down either
			// path appears in the XML identically. If a new PrivacyType member gets a case in only
			// one of the two switches, the other method throws for that member at run time.
			switch (value)
			{
				case PrivacyType.None:
					return "None";
				case PrivacyType.Private:
					return "Private";
				case PrivacyType.Secret:
					return "Secret";
				case PrivacyType.Public:
					return "Public";
				default:
					// Undefined values fail here exactly as in WriteValue, so neither method ever
					// returns a fallback token such as an empty string or the numeric value.
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class OofStateTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, OofStateType value)
		{
			// Accepts three OofStateType members: Disabled, Enabled and Scheduled. Anything else,
			// such as a cast integer, falls through to the default branch. That branch throws
			// before the writer is touched, so a failed call leaves no partial text in the XML.
			switch (value)
			{
				case OofStateType.Disabled:
					writer.WriteValue("Disabled");
					break;
				case OofStateType.Enabled:
					writer.WriteValue("Enabled");
					break;
				case OofStateType.Scheduled:
					writer.WriteValue("Scheduled");
					break;
				default:
					// No token is written when this branch is taken, so the element or attribute
					// the caller opened stays empty when the exception propagates.
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(OofStateType value)
		{
			// Mirrors the WriteValue switch above, case for case. For example,
			// OofStateType.Scheduled gives "Scheduled" from both methods.
			switch (value)
			{
				case OofStateType.Disabled:
					return "Disabled";
				case OofStateType.Enabled:
					return "Enabled";
				case OofStateType.Scheduled:
					return "Scheduled";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class ExternalAudienceTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, ExternalAudienceType value)
		{
			// Writes one of three tokens: None, Known or All. The text None is also what
			// PrivacyType.None produces, so the written token on its own does not tell which enum
			// it came from.
			switch (value)
			{
				case ExternalAudienceType.None:
					writer.WriteValue("None");
					break;
				case ExternalAudienceType.Known:
					writer.WriteValue("Known");
					break;
				case ExternalAudienceType.All:
					writer.WriteValue("All");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(ExternalAudienceType value)
		{
			// String form of the mapping in WriteValue. The order of the cases has no effect on
			// the result, because each member maps to exactly one return statement.
			switch (value)
			{
				case ExternalAudienceType.None:
					return "None";
				case ExternalAudienceType.Known:
					return "Known";
				case ExternalAudienceType.All:
					return "All";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class SuggestionQualityTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, SuggestionQualityType value)
		{
			// Only maps names. The four quality levels are not compared or ranked, so their
			// numeric values play no part in what is written. For example,
			// SuggestionQualityType.Fair always writes Fair, regardless of its position among the
			// members.
			switch (value)
			{
				case SuggestionQualityType.Excellent:
					writer.WriteValue("Excellent");
					break;
				case SuggestionQualityType.Good:
					writer.WriteValue("Good");
					break;
				case SuggestionQualityType.Fair:
					writer.WriteValue("Fair");
					break;
				case SuggestionQualityType.Poor:
					writer.WriteValue("Poor");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(SuggestionQualityType value)
		{
			// Returns the same four tokens as WriteValue. Any value outside Excellent, Good, Fair
			// and Poor throws instead of returning.
			switch (value)
			{
				case SuggestionQualityType.Excellent:
					return "Excellent";
				case SuggestionQualityType.Good:
					return "Good";
				case SuggestionQualityType.Fair:
					return "Fair";
				case SuggestionQualityType.Poor:
					return "Poor";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class FreeBusyViewTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, FreeBusyViewType value)
		{
			// Six members are accepted. Each merged variant is a member of its own with a complete
			// token, not a base name with "Merged" added. For example,
			// FreeBusyViewType.DetailedMerged writes DetailedMerged directly from its own case.
			switch (value)
			{
				case FreeBusyViewType.None:
					writer.WriteValue("None");
					break;
				case FreeBusyViewType.MergedOnly:
					writer.WriteValue("MergedOnly");
					break;
				case FreeBusyViewType.FreeBusy:
					writer.WriteValue("FreeBusy");
					break;
				case FreeBusyViewType.FreeBusyMerged:
					writer.WriteValue("FreeBusyMerged");
					break;
				case FreeBusyViewType.Detailed:
					writer.WriteValue("Detailed");
					break;
				case FreeBusyViewType.DetailedMerged:
					writer.WriteValue("DetailedMerged");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(FreeBusyViewType value)
		{
			// Returns the tokens that WriteValue writes for the same six members. A new view
			// member has to be added to both switches to be usable through both methods.
			switch (value)
			{
				case FreeBusyViewType.None:
					return "None";
				case FreeBusyViewType.MergedOnly:
					return "MergedOnly";
				case FreeBusyViewType.FreeBusy:
					return "FreeBusy";
				case FreeBusyViewType.FreeBusyMerged:
					return "FreeBusyMerged";
				case FreeBusyViewType.Detailed:
					return "Detailed";
				case FreeBusyViewType.DetailedMerged:
					return "DetailedMerged";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class ResponseMessageTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, ResponseMessageType value)
		{
			// The largest mapping here. The cases are in alphabetical order by member name, and
			// every token is the member name spelled exactly. Most names end in "ResponseMessage",
			// but five end in just "Response", so no token can be built by adding or removing a
			// common suffix. For example, ResponseMessageType.GetItemResponseMessage writes
			// GetItemResponseMessage, while ResponseMessageType.GetRoomsResponse writes
			// GetRoomsResponse.
			switch (value)
			{
				case ResponseMessageType.ApplyConversationActionResponseMessage:
					writer.WriteValue("ApplyConversationActionResponseMessage");
					break;
				case ResponseMessageType.ArchiveItemResponseMessage:
					writer.WriteValue("ArchiveItemResponseMessage");
					break;
				case ResponseMessageType.ConvertIdResponseMessage:
					writer.WriteValue("ConvertIdResponseMessage");
					break;
				case ResponseMessageType.CopyFolderResponseMessage:
					writer.WriteValue("CopyFolderResponseMessage");
					break;
				case ResponseMessageType.CopyItemResponseMessage:
					writer.WriteValue("CopyItemResponseMessage");
					break;
				case ResponseMessageType.CreateAttachmentResponseMessage:
					writer.WriteValue("CreateAttachmentResponseMessage");
					break;
				case ResponseMessageType.CreateFolderPathResponseMessage:
					writer.WriteValue("CreateFolderPathResponseMessage");
					break;
				case ResponseMessageType.CreateFolderResponseMessage:
					writer.WriteValue("CreateFolderResponseMessage");
					break;
				case ResponseMessageType.CreateItemResponseMessage:
					writer.WriteValue("CreateItemResponseMessage");
					break;
				case ResponseMessageType.CreateManagedFolderResponseMessage:
					writer.WriteValue("CreateManagedFolderResponseMessage");
					break;
				case ResponseMessageType.CreateUserConfigurationResponseMessage:
					writer.WriteValue("CreateUserConfigurationResponseMessage");
					break;
				case ResponseMessageType.DeleteAttachmentResponseMessage:
					writer.WriteValue("DeleteAttachmentResponseMessage");
					break;
				case ResponseMessageType.DeleteFolderResponseMessage:
					writer.WriteValue("DeleteFolderResponseMessage");
					break;
				case ResponseMessageType.DeleteItemResponseMessage:
					writer.WriteValue("DeleteItemResponseMessage");
					break;
				case ResponseMessageType.DeleteUserConfigurationResponseMessage:
					writer.WriteValue("DeleteUserConfigurationResponseMessage");
					break;
				case ResponseMessageType.EmptyFolderResponseMessage:
					writer.WriteValue("EmptyFolderResponseMessage");
					break;
				// ExpandDL keeps its capital letters as declared, because XML text compares
				// case-sensitively.
				case ResponseMessageType.ExpandDLResponseMessage:
					writer.WriteValue("ExpandDLResponseMessage");
					break;
				case ResponseMessageType.ExportItemsResponseMessage:
					writer.WriteValue("ExportItemsResponseMessage");
					break;
				case ResponseMessageType.FindFolderResponseMessage:
					writer.WriteValue("FindFolderResponseMessage");
					break;
				case ResponseMessageType.FindItemResponseMessage:
					writer.WriteValue("FindItemResponseMessage");
					break;
				case ResponseMessageType.FindMailboxStatisticsByKeywordsResponseMessage:
					writer.WriteValue("FindMailboxStatisticsByKeywordsResponseMessage");
					break;
				case ResponseMessageType.FindPeopleResponseMessage:
					writer.WriteValue("FindPeopleResponseMessage");
					break;
				case ResponseMessageType.GetAppManifestsResponseMessage:
					writer.WriteValue("GetAppManifestsResponseMessage");
					break;
				case ResponseMessageType.GetAttachmentResponseMessage:
					writer.WriteValue("GetAttachmentResponseMessage");
					break;
				case ResponseMessageType.GetClientAccessTokenResponseMessage:
					writer.WriteValue("GetClientAccessTokenResponseMessage");
					break;
				case ResponseMessageType.GetClientExtensionResponseMessage:
					writer.WriteValue("GetClientExtensionResponseMessage");
					break;
				case ResponseMessageType.GetConversationItemsResponseMessage:
					writer.WriteValue("GetConversationItemsResponseMessage");
					break;
				case ResponseMessageType.GetDiscoverySearchConfigurationResponseMessage:
					writer.WriteValue("GetDiscoverySearchConfigurationResponseMessage");
					break;
				case ResponseMessageType.GetEncryptionConfigurationResponseMessage:
					writer.WriteValue("GetEncryptionConfigurationResponseMessage");
					break;
				case ResponseMessageType.GetEventsResponseMessage:
					writer.WriteValue("GetEventsResponseMessage");
					break;
				case ResponseMessageType.GetFolderResponseMessage:
					writer.WriteValue("GetFolderResponseMessage");
					break;
				case ResponseMessageType.GetHoldOnMailboxesResponseMessage:
					writer.WriteValue("GetHoldOnMailboxesResponseMessage");
					break;
				case ResponseMessageType.GetItemResponseMessage:
					writer.WriteValue("GetItemResponseMessage");
					break;
				case ResponseMessageType.GetNonIndexableItemDetailsResponseMessage:
					writer.WriteValue("GetNonIndexableItemDetailsResponseMessage");
					break;
				case ResponseMessageType.GetNonIndexableItemStatisticsResponseMessage:
					writer.WriteValue("GetNonIndexableItemStatisticsResponseMessage");
					break;
				// One of the five tokens that end in "Response" without "Message". It is written
				// exactly as spelled and is not completed to match the names around it.
				case ResponseMessageType.GetPasswordExpirationDateResponse:
					writer.WriteValue("GetPasswordExpirationDateResponse");
					break;
				case ResponseMessageType.GetPersonaResponseMessage:
					writer.WriteValue("GetPersonaResponseMessage");
					break;
				case ResponseMessageType.GetRemindersResponse:
					writer.WriteValue("GetRemindersResponse");
					break;
				case ResponseMessageType.GetRoomListsResponse:
					writer.WriteValue("GetRoomListsResponse");
					break;
				case ResponseMessageType.GetRoomsResponse:
					writer.WriteValue("GetRoomsResponse");
					break;
				case ResponseMessageType.GetSearchableMailboxesResponseMessage:
					writer.WriteValue("GetSearchableMailboxesResponseMessage");
					break;
				case ResponseMessageType.GetServerTimeZonesResponseMessage:
					writer.WriteValue("GetServerTimeZonesResponseMessage");
					break;
				case ResponseMessageType.GetSharingFolderResponseMessage:
					writer.WriteValue("GetSharingFolderResponseMessage");
					break;
				case ResponseMessageType.GetSharingMetadataResponseMessage:
					writer.WriteValue("GetSharingMetadataResponseMessage");
					break;
				case ResponseMessageType.GetStreamingEventsResponseMessage:
					writer.WriteValue("GetStreamingEventsResponseMessage");
					break;
				case ResponseMessageType.GetUserConfigurationResponseMessage:
					writer.WriteValue("GetUserConfigurationResponseMessage");
					break;
				case ResponseMessageType.GetUserPhotoResponseMessage:
					writer.WriteValue("GetUserPhotoResponseMessage");
					break;
				case ResponseMessageType.GetUserRetentionPolicyTagsResponseMessage:
					writer.WriteValue("GetUserRetentionPolicyTagsResponseMessage");
					break;
				case ResponseMessageType.MarkAllItemsAsReadResponseMessage:
					writer.WriteValue("MarkAllItemsAsReadResponseMessage");
					break;
				case ResponseMessageType.MarkAsJunkResponseMessage:
					writer.WriteValue("MarkAsJunkResponseMessage");
					break;
				case ResponseMessageType.MoveFolderResponseMessage:
					writer.WriteValue("MoveFolderResponseMessage");
					break;
				case ResponseMessageType.MoveItemResponseMessage:
					writer.WriteValue("MoveItemResponseMessage");
					break;
				// Another token ending in plain "Response". Its spelling is taken from the member
				// name alone.
				case ResponseMessageType.PerformReminderActionResponse:
					writer.WriteValue("PerformReminderActionResponse");
					break;
				case ResponseMessageType.RefreshSharingFolderResponseMessage:
					writer.WriteValue("RefreshSharingFolderResponseMessage");
					break;
				case ResponseMessageType.ResolveNamesResponseMessage:
					writer.WriteValue("ResolveNamesResponseMessage");
					break;
				case ResponseMessageType.SearchMailboxesResponseMessage:
					writer.WriteValue("SearchMailboxesResponseMessage");
					break;
				case ResponseMessageType.SendItemResponseMessage:
					writer.WriteValue("SendItemResponseMessage");
					break;
				case ResponseMessageType.SendNotificationResponseMessage:
					writer.WriteValue("SendNotificationResponseMessage");
					break;
				case ResponseMessageType.SetClientExtensionResponseMessage:
					writer.WriteValue("SetClientExtensionResponseMessage");
					break;
				case ResponseMessageType.SetEncryptionConfigurationResponseMessage:
					writer.WriteValue("SetEncryptionConfigurationResponseMessage");
					break;
				case ResponseMessageType.SetHoldOnMailboxesResponseMessage:
					writer.WriteValue("SetHoldOnMailboxesResponseMessage");
					break;
				case ResponseMessageType.SubscribeResponseMessage:
					writer.WriteValue("SubscribeResponseMessage");
					break;
				case ResponseMessageType.SyncFolderHierarchyResponseMessage:
					writer.WriteValue("SyncFolderHierarchyResponseMessage");
					break;
				case ResponseMessageType.SyncFolderItemsResponseMessage:
					writer.WriteValue("SyncFolderItemsResponseMessage");
					break;
				case ResponseMessageType.UnsubscribeResponseMessage:
					writer.WriteValue("UnsubscribeResponseMessage");
					break;
				case ResponseMessageType.UpdateFolderResponseMessage:
					writer.WriteValue("UpdateFolderResponseMessage");
					break;
				case ResponseMessageType.UpdateItemInRecoverableItemsResponseMessage:
					writer.WriteValue("UpdateItemInRecoverableItemsResponseMessage");
					break;
				case ResponseMessageType.UpdateItemResponseMessage:
					writer.WriteValue("UpdateItemResponseMessage");
					break;
				case ResponseMessageType.UpdateMailboxAssociationResponseMessage:
					writer.WriteValue("UpdateMailboxAssociationResponseMessage");
					break;
				case ResponseMessageType.UpdateUserConfigurationResponseMessage:
					writer.WriteValue("UpdateUserConfigurationResponseMessage");
					break;
				case ResponseMessageType.UploadItemsResponseMessage:
					writer.WriteValue("UploadItemsResponseMessage");
					break;
				// A ResponseMessageType member added to the enum without a case in this switch
				// arrives here at run time. The C# compiler does not require a switch statement
				// over an enum to cover every member, so nothing flags the omission when the code
				// is built.
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(ResponseMessageType value)
		{
			// The case list repeats the WriteValue switch entry for entry and in the same
			// alphabetical order, so the two tables can be compared side by side when one of them
			// is edited. For example, ResponseMessageType.UploadItemsResponseMessage returns
			// "UploadItemsResponseMessage" here and writes the same text there.
			switch (value)
			{
				case ResponseMessageType.ApplyConversationActionResponseMessage:
					return "ApplyConversationActionResponseMessage";
				case ResponseMessageType.ArchiveItemResponseMessage:
					return "ArchiveItemResponseMessage";
				case ResponseMessageType.ConvertIdResponseMessage:
					return "ConvertIdResponseMessage";
				case ResponseMessageType.CopyFolderResponseMessage:
					return "CopyFolderResponseMessage";
				case ResponseMessageType.CopyItemResponseMessage:
					return "CopyItemResponseMessage";
				case ResponseMessageType.CreateAttachmentResponseMessage:
					return "CreateAttachmentResponseMessage";
				case ResponseMessageType.CreateFolderPathResponseMessage:
					return "CreateFolderPathResponseMessage";
				case ResponseMessageType.CreateFolderResponseMessage:
					return "CreateFolderResponseMessage";
				case ResponseMessageType.CreateItemResponseMessage:
					return "CreateItemResponseMessage";
				case ResponseMessageType.CreateManagedFolderResponseMessage:
					return "CreateManagedFolderResponseMessage";
				case ResponseMessageType.CreateUserConfigurationResponseMessage:
					return "CreateUserConfigurationResponseMessage";
				case ResponseMessageType.DeleteAttachmentResponseMessage:
					return "DeleteAttachmentResponseMessage";
				case ResponseMessageType.DeleteFolderResponseMessage:
					return "DeleteFolderResponseMessage";
				case ResponseMessageType.DeleteItemResponseMessage:
					return "DeleteItemResponseMessage";
				case ResponseMessageType.DeleteUserConfigurationResponseMessage:
					return "DeleteUserConfigurationResponseMessage";
				case ResponseMessageType.EmptyFolderResponseMessage:
					return "EmptyFolderResponseMessage";
				case ResponseMessageType.ExpandDLResponseMessage:
					return "ExpandDLResponseMessage";
				case ResponseMessageType.ExportItemsResponseMessage:
					return "ExportItemsResponseMessage";
				case ResponseMessageType.FindFolderResponseMessage:
					return "FindFolderResponseMessage";
				case ResponseMessageType.FindItemResponseMessage:
					return "FindItemResponseMessage";
				case ResponseMessageType.FindMailboxStatisticsByKeywordsResponseMessage:
					return "FindMailboxStatisticsByKeywordsResponseMessage";
				case ResponseMessageType.FindPeopleResponseMessage:
					return "FindPeopleResponseMessage";
				case ResponseMessageType.GetAppManifestsResponseMessage:
					return "GetAppManifestsResponseMessage";
				case ResponseMessageType.GetAttachmentResponseMessage:
					return "GetAttachmentResponseMessage";
				case ResponseMessageType.GetClientAccessTokenResponseMessage:
					return "GetClientAccessTokenResponseMessage";
				case ResponseMessageType.GetClientExtensionResponseMessage:
					return "GetClientExtensionResponseMessage";
				case ResponseMessageType.GetConversationItemsResponseMessage:
					return "GetConversationItemsResponseMessage";
				case ResponseMessageType.GetDiscoverySearchConfigurationResponseMessage:
					return "GetDiscoverySearchConfigurationResponseMessage";
				case ResponseMessageType.GetEncryptionConfigurationResponseMessage:
					return "GetEncryptionConfigurationResponseMessage";
				case ResponseMessageType.GetEventsResponseMessage:
					return "GetEventsResponseMessage";
				case ResponseMessageType.GetFolderResponseMessage:
					return "GetFolderResponseMessage";
				case ResponseMessageType.GetHoldOnMailboxesResponseMessage:
					return "GetHoldOnMailboxesResponseMessage";
				case ResponseMessageType.GetItemResponseMessage:
					return "GetItemResponseMessage";
				case ResponseMessageType.GetNonIndexableItemDetailsResponseMessage:
					return "GetNonIndexableItemDetailsResponseMessage";
				case ResponseMessageType.GetNonIndexableItemStatisticsResponseMessage:
					return "GetNonIndexableItemStatisticsResponseMessage";
				// The same "Response" ending as in WriteValue, returned unchanged.
				case ResponseMessageType.GetPasswordExpirationDateResponse:
					return "GetPasswordExpirationDateResponse";
				case ResponseMessageType.GetPersonaResponseMessage:
					return "GetPersonaResponseMessage";
				case ResponseMessageType.GetRemindersResponse:
					return "GetRemindersResponse";
				case ResponseMessageType.GetRoomListsResponse:
					return "GetRoomListsResponse";
				case ResponseMessageType.GetRoomsResponse:
					return "GetRoomsResponse";
				case ResponseMessageType.GetSearchableMailboxesResponseMessage:
					return "GetSearchableMailboxesResponseMessage";
				case ResponseMessageType.GetServerTimeZonesResponseMessage:
					return "GetServerTimeZonesResponseMessage";
				case ResponseMessageType.GetSharingFolderResponseMessage:
					return "GetSharingFolderResponseMessage";
				case ResponseMessageType.GetSharingMetadataResponseMessage:
					return "GetSharingMetadataResponseMessage";
				case ResponseMessageType.GetStreamingEventsResponseMessage:
					return "GetStreamingEventsResponseMessage";
				case ResponseMessageType.GetUserConfigurationResponseMessage:
					return "GetUserConfigurationResponseMessage";
				case ResponseMessageType.GetUserPhotoResponseMessage:
					return "GetUserPhotoResponseMessage";
				case ResponseMessageType.GetUserRetentionPolicyTagsResponseMessage:
					return "GetUserRetentionPolicyTagsResponseMessage";
				case ResponseMessageType.MarkAllItemsAsReadResponseMessage:
					return "MarkAllItemsAsReadResponseMessage";
				case ResponseMessageType.MarkAsJunkResponseMessage:
					return "MarkAsJunkResponseMessage";
				case ResponseMessageType.MoveFolderResponseMessage:
					return "MoveFolderResponseMessage";
				case ResponseMessageType.MoveItemResponseMessage:
					return "MoveItemResponseMessage";
				case ResponseMessageType.PerformReminderActionResponse:
					return "PerformReminderActionResponse";
				case ResponseMessageType.RefreshSharingFolderResponseMessage:
					return "RefreshSharingFolderResponseMessage";
				case ResponseMessageType.ResolveNamesResponseMessage:
					return "ResolveNamesResponseMessage";
				case ResponseMessageType.SearchMailboxesResponseMessage:
					return "SearchMailboxesResponseMessage";
				case ResponseMessageType.SendItemResponseMessage:
					return "SendItemResponseMessage";
				case ResponseMessageType.SendNotificationResponseMessage:
					return "SendNotificationResponseMessage";
				case ResponseMessageType.SetClientExtensionResponseMessage:
					return "SetClientExtensionResponseMessage";
				case ResponseMessageType.SetEncryptionConfigurationResponseMessage:
					return "SetEncryptionConfigurationResponseMessage";
				case ResponseMessageType.SetHoldOnMailboxesResponseMessage:
					return "SetHoldOnMailboxesResponseMessage";
				case ResponseMessageType.SubscribeResponseMessage:
					return "SubscribeResponseMessage";
				case ResponseMessageType.SyncFolderHierarchyResponseMessage:
					return "SyncFolderHierarchyResponseMessage";
				case ResponseMessageType.SyncFolderItemsResponseMessage:
					return "SyncFolderItemsResponseMessage";
				case ResponseMessageType.UnsubscribeResponseMessage:
					return "UnsubscribeResponseMessage";
				case ResponseMessageType.UpdateFolderResponseMessage:
					return "UpdateFolderResponseMessage";
				case ResponseMessageType.UpdateItemInRecoverableItemsResponseMessage:
					return "UpdateItemInRecoverableItemsResponseMessage";
				case ResponseMessageType.UpdateItemResponseMessage:
					return "UpdateItemResponseMessage";
				case ResponseMessageType.UpdateMailboxAssociationResponseMessage:
					return "UpdateMailboxAssociationResponseMessage";
				case ResponseMessageType.UpdateUserConfigurationResponseMessage:
					return "UpdateUserConfigurationResponseMessage";
				case ResponseMessageType.UploadItemsResponseMessage:
					return "UploadItemsResponseMessage";
				// As in WriteValue, a member missing from this switch is not reported when the
				// code is built. It surfaces only when that value is first converted.
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class AppActionTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, AppActionType value)
		{
			// Three AppActionType members are accepted: Install, Uninstall and Configure. Each
			// writes its own name as the token, and any other value throws before the writer is
			// used.
			switch (value)
			{
				case AppActionType.Install:
					writer.WriteValue("Install");
					break;
				case AppActionType.Uninstall:
					writer.WriteValue("Uninstall");
					break;
				case AppActionType.Configure:
					writer.WriteValue("Configure");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(AppActionType value)
		{
			// Returns the same three tokens as WriteValue, with the same exception for values that
			// have no case.
			switch (value)
			{
				case AppActionType.Install:
					return "Install";
				case AppActionType.Uninstall:
					return "Uninstall";
				case AppActionType.Configure:
					return "Configure";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class DisplayModeTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, DisplayModeType value)
		{
			// Matching is by member, so the token Default is written only for
			// DisplayModeType.Default, whatever numeric value that member has. Compact is the only
			// other value accepted.
			switch (value)
			{
				case DisplayModeType.Default:
					writer.WriteValue("Default");
					break;
				case DisplayModeType.Compact:
					writer.WriteValue("Compact");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(DisplayModeType value)
		{
			// Returns "Default" or "Compact". Any other value of the type throws
			// ArgumentOutOfRangeException.
			switch (value)
			{
				case DisplayModeType.Default:
					return "Default";
				case DisplayModeType.Compact:
					return "Compact";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class ReminderActionTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, ReminderActionType value)
		{
			// Two ReminderActionType members are accepted: Dismiss and Snooze. A value that is
			// neither throws, so every call either writes exactly one of these two tokens or
			// writes nothing.
			switch (value)
			{
				case ReminderActionType.Dismiss:
					writer.WriteValue("Dismiss");
					break;
				case ReminderActionType.Snooze:
					writer.WriteValue("Snooze");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(ReminderActionType value)
		{
			// String form of the same two-entry mapping used by WriteValue.
			switch (value)
			{
				case ReminderActionType.Dismiss:
					return "Dismiss";
				case ReminderActionType.Snooze:
					return "Snooze";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class MeetingAttendeeTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, MeetingAttendeeType value)
		{
			// Five attendee roles are accepted: Organizer, Required, Optional, Room and Resource.
			// For example, MeetingAttendeeType.Room writes Room, and nothing is inferred from the
			// role beyond its name.
			switch (value)
			{
				case MeetingAttendeeType.Organizer:
					writer.WriteValue("Organizer");
					break;
				case MeetingAttendeeType.Required:
					writer.WriteValue("Required");
					break;
				case MeetingAttendeeType.Optional:
					writer.WriteValue("Optional");
					break;
				case MeetingAttendeeType.Room:
					writer.WriteValue("Room");
					break;
				case MeetingAttendeeType.Resource:
					writer.WriteValue("Resource");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(MeetingAttendeeType value)
		{
			// Returns the same five tokens as WriteValue. An undefined role throws instead of
			// defaulting to any attendee type.
			switch (value)
			{
				case MeetingAttendeeType.Organizer:
					return "Organizer";
				case MeetingAttendeeType.Required:
					return "Required";
				case MeetingAttendeeType.Optional:
					return "Optional";
				case MeetingAttendeeType.Room:
					return "Room";
				case MeetingAttendeeType.Resource:
					return "Resource";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class NotificationEventTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, NotificationEventType value)
		{
			// Seven event kinds are accepted. Each token keeps the "Event" ending of its member
			// name, so NotificationEventType.NewMailEvent writes NewMailEvent, not NewMail.
			switch (value)
			{
				case NotificationEventType.CopiedEvent:
					writer.WriteValue("CopiedEvent");
					break;
				case NotificationEventType.CreatedEvent:
					writer.WriteValue("CreatedEvent");
					break;
				case NotificationEventType.DeletedEvent:
					writer.WriteValue("DeletedEvent");
					break;
				case NotificationEventType.ModifiedEvent:
					writer.WriteValue("ModifiedEvent");
					break;
				case NotificationEventType.MovedEvent:
					writer.WriteValue("MovedEvent");
					break;
				case NotificationEventType.NewMailEvent:
					writer.WriteValue("NewMailEvent");
					break;
				case NotificationEventType.FreeBusyChangedEvent:
					writer.WriteValue("FreeBusyChangedEvent");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(NotificationEventType value)
		{
			// Returns the same seven tokens. An event kind added to the enum needs a case here and
			// in WriteValue before either method accepts it.
			switch (value)
			{
				case NotificationEventType.CopiedEvent:
					return "CopiedEvent";
				case NotificationEventType.CreatedEvent:
					return "CreatedEvent";
				case NotificationEventType.DeletedEvent:
					return "DeletedEvent";
				case NotificationEventType.ModifiedEvent:
					return "ModifiedEvent";
				case NotificationEventType.MovedEvent:
					return "MovedEvent";
				case NotificationEventType.NewMailEvent:
					return "NewMailEvent";
				case NotificationEventType.FreeBusyChangedEvent:
					return "FreeBusyChangedEvent";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class BodyTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, BodyType value)
		{
			// Three BodyType members are accepted: Best, Html and Text. This is the one mapping in
			// this code where a token does not match its member's spelling (see the Html case
			// below).
			switch (value)
			{
				case BodyType.Best:
					writer.WriteValue("Best");
					break;
				// BodyType.Html is written in capitals as HTML. XML text compares
				// case-sensitively, so a shortcut such as value.ToString() would produce Html here
				// and change the output.
				case BodyType.Html:
					writer.WriteValue("HTML");
					break;
				case BodyType.Text:
					writer.WriteValue("Text");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(BodyType value)
		{
			// The same three tokens as WriteValue, including the capitalised HTML for the Html
			// member.
			switch (value)
			{
				case BodyType.Best:
					return "Best";
				// Must stay HTML in capitals to match what WriteValue writes for the same member.
				case BodyType.Html:
					return "HTML";
				case BodyType.Text:
					return "Text";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class PrivacyChoiceTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, PrivacyChoiceType value)
		{
			// Writes the same four tokens as PrivacyTypeSerializer but switches on
			// PrivacyChoiceType's own members. The output therefore does not depend on the two
			// enum types sharing numeric values. For example, PrivacyChoiceType.Private writes
			// Private.
			switch (value)
			{
				case PrivacyChoiceType.None:
					writer.WriteValue("None");
					break;
				case PrivacyChoiceType.Private:
					writer.WriteValue("Private");
					break;
				case PrivacyChoiceType.Secret:
					writer.WriteValue("Secret");
					break;
				case PrivacyChoiceType.Public:
					writer.WriteValue("Public");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(PrivacyChoiceType value)
		{
			// Returns None, Private, Secret or Public. Any other PrivacyChoiceType value throws.
			switch (value)
			{
				case PrivacyChoiceType.None:
					return "None";
				case PrivacyChoiceType.Private:
					return "Private";
				case PrivacyChoiceType.Secret:
					return "Secret";
				case PrivacyChoiceType.Public:
					return "Public";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class DefaultShapeNamesTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, DefaultShapeNamesType value)
		{
			// Three shape names are accepted: IdOnly, Default and AllProperties. Each writes its
			// member name unchanged.
			switch (value)
			{
				case DefaultShapeNamesType.IdOnly:
					writer.WriteValue("IdOnly");
					break;
				case DefaultShapeNamesType.Default:
					writer.WriteValue("Default");
					break;
				case DefaultShapeNamesType.AllProperties:
					writer.WriteValue("AllProperties");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(DefaultShapeNamesType value)
		{
			// String counterpart of the WriteValue mapping above, with identical tokens and the
			// same exception for unlisted values.
			switch (value)
			{
				case DefaultShapeNamesType.IdOnly:
					return "IdOnly";
				case DefaultShapeNamesType.Default:
					return "Default";
				case DefaultShapeNamesType.AllProperties:
					return "AllProperties";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class ConversationActionTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, ConversationActionType value)
		{
			// Nine conversation actions are accepted. The "Always" variants are separate members
			// with tokens of their own, so ConversationActionType.AlwaysMove writes AlwaysMove and
			// ConversationActionType.Move writes Move. Neither is derived from the other.
			switch (value)
			{
				case ConversationActionType.AlwaysCategorize:
					writer.WriteValue("AlwaysCategorize");
					break;
				case ConversationActionType.AlwaysDelete:
					writer.WriteValue("AlwaysDelete");
					break;
				case ConversationActionType.AlwaysMove:
					writer.WriteValue("AlwaysMove");
					break;
				case ConversationActionType.Delete:
					writer.WriteValue("Delete");
					break;
				case ConversationActionType.Move:
					writer.WriteValue("Move");
					break;
				case ConversationActionType.Copy:
					writer.WriteValue("Copy");
					break;
				case ConversationActionType.SetReadState:
					writer.WriteValue("SetReadState");
					break;
				case ConversationActionType.SetRetentionPolicy:
					writer.WriteValue("SetRetentionPolicy");
					break;
				case ConversationActionType.Flag:
					writer.WriteValue("Flag");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(ConversationActionType value)
		{
			// Returns the same nine tokens that WriteValue writes. For example, SetRetentionPolicy
			// gives "SetRetentionPolicy" from both methods.
			switch (value)
			{
				case ConversationActionType.AlwaysCategorize:
					return "AlwaysCategorize";
				case ConversationActionType.AlwaysDelete:
					return "AlwaysDelete";
				case ConversationActionType.AlwaysMove:
					return "AlwaysMove";
				case ConversationActionType.Delete:
					return "Delete";
				case ConversationActionType.Move:
					return "Move";
				case ConversationActionType.Copy:
					return "Copy";
				case ConversationActionType.SetReadState:
					return "SetReadState";
				case ConversationActionType.SetRetentionPolicy:
					return "SetRetentionPolicy";
				case ConversationActionType.Flag:
					return "Flag";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class DisposalTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, DisposalType value)
		{
			// Three disposal modes are accepted: HardDelete, SoftDelete and MoveToDeletedItems.
			// The switch passes each name through as written and does not check which mode an
			// operation allows.
			switch (value)
			{
				case DisposalType.HardDelete:
					writer.WriteValue("HardDelete");
					break;
				case DisposalType.SoftDelete:
					writer.WriteValue("SoftDelete");
					break;
				case DisposalType.MoveToDeletedItems:
					writer.WriteValue("MoveToDeletedItems");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(DisposalType value)
		{
			// Returns the disposal token as a string. A value that is not one of the three members
			// throws instead of returning.
			switch (value)
			{
				case DisposalType.HardDelete:
					return "HardDelete";
				case DisposalType.SoftDelete:
					return "SoftDelete";
				case DisposalType.MoveToDeletedItems:
					return "MoveToDeletedItems";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
	/// <exclude />
	internal class RetentionActionTypeSerializer
	{
		/// <exclude />
		public static void WriteValue(XmlWriter writer, RetentionActionType value)
		{
			// Two retention actions are accepted: Delete and Archive. The token Delete is the same
			// text that ConversationActionType.Delete produces, so the written value is not unique
			// to this enum.
			switch (value)
			{
				case RetentionActionType.Delete:
					writer.WriteValue("Delete");
					break;
				case RetentionActionType.Archive:
					writer.WriteValue("Archive");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}

		/// <exclude />
		public static string ToXmlString(RetentionActionType value)
		{
			// Returns "Delete" or "Archive", matching WriteValue. Any other value throws
			// ArgumentOutOfRangeException, as in every other serializer here.
			switch (value)
			{
				case RetentionActionType.Delete:
					return "Delete";
				case RetentionActionType.Archive:
					return "Archive";
				default:
					throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", (Object)value));
			}
		}
	}
}
