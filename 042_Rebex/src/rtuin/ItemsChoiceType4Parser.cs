/*
 * Maps the element name of a response message to a qbgok member, so a caller can tell which kind
 * of response it is handling. Seventy-one names are accepted. Each case compares the whole string,
 * ordinally and case-sensitively, and returns at once. Any unlisted name, null or a differently
 * cased name throws InvalidOperationException, which stops the caller instead of yielding a
 * default member.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class ItemsChoiceType4Parser {
		/// <summary>
		/// Supporting another response name means adding a case that returns a qbgok member;
		/// without it, that name reaches the default branch and throws.
		/// </summary>
		public static qbgok Parse(string value) {
			switch (value) {
				case "ApplyConversationActionResponseMessage":
					return qbgok.hcekl;
				case "ArchiveItemResponseMessage":
					return qbgok.mjseq;
				case "ConvertIdResponseMessage":
					return qbgok.nfrcy;
				case "CopyFolderResponseMessage":
					return qbgok.uytep;
				case "CopyItemResponseMessage":
					return qbgok.omobe;
				case "CreateAttachmentResponseMessage":
					return qbgok.ubjja;
				// CreateFolderPathResponseMessage and CreateFolderResponseMessage share a prefix.
				// Each case is a whole-string comparison, so neither one catches the other,
				// whatever their order.
				case "CreateFolderPathResponseMessage":
					return qbgok.hxmqd;
				case "CreateFolderResponseMessage":
					return qbgok.piyqy;
				case "CreateItemResponseMessage":
					return qbgok.qirny;
				case "CreateManagedFolderResponseMessage":
					return qbgok.njpwj;
				case "CreateUserConfigurationResponseMessage":
					return qbgok.tgkoz;
				case "DeleteAttachmentResponseMessage":
					return qbgok.rzovd;
				case "DeleteFolderResponseMessage":
					return qbgok.odpyk;
				case "DeleteItemResponseMessage":
					return qbgok.iotwj;
				case "DeleteUserConfigurationResponseMessage":
					return qbgok.scuit;
				case "EmptyFolderResponseMessage":
					return qbgok.tqohm;
				case "ExpandDLResponseMessage":
					return qbgok.ljvuh;
				case "ExportItemsResponseMessage":
					return qbgok.ybvro;
				case "FindFolderResponseMessage":
					return qbgok.pizfm;
				case "FindItemResponseMessage":
					return qbgok.vpnhq;
				case "FindMailboxStatisticsByKeywordsResponseMessage":
					return qbgok.hitnv;
				case "FindPeopleResponseMessage":
					return qbgok.yiakn;
				case "GetAppManifestsResponseMessage":
					return qbgok.mtgzq;
				case "GetAttachmentResponseMessage":
					return qbgok.wnjhs;
				case "GetClientAccessTokenResponseMessage":
					return qbgok.qgtmu;
				case "GetClientExtensionResponseMessage":
					return qbgok.lxfpf;
				case "GetConversationItemsResponseMessage":
					return qbgok.eyczf;
				case "GetDiscoverySearchConfigurationResponseMessage":
					return qbgok.pzwdl;
				case "GetEncryptionConfigurationResponseMessage":
					return qbgok.tnmta;
				case "GetEventsResponseMessage":
					return qbgok.quprd;
				case "GetFolderResponseMessage":
					return qbgok.sgzlh;
				case "GetHoldOnMailboxesResponseMessage":
					return qbgok.rcmar;
				case "GetItemResponseMessage":
					return qbgok.jxttw;
				case "GetNonIndexableItemDetailsResponseMessage":
					return qbgok.rmhts;
				case "GetNonIndexableItemStatisticsResponseMessage":
					return qbgok.uuvix;
				// This name and four others end in "Response" instead of "ResponseMessage":
				// GetRemindersResponse, GetRoomListsResponse, GetRoomsResponse and
				// PerformReminderActionResponse. They match only as written here, so
				// "GetRemindersResponseMessage" would throw.
				case "GetPasswordExpirationDateResponse":
					return qbgok.gibqq;
				case "GetPersonaResponseMessage":
					return qbgok.afrqh;
				case "GetRemindersResponse":
					return qbgok.ekqsg;
				case "GetRoomListsResponse":
					return qbgok.rlcxe;
				case "GetRoomsResponse":
					return qbgok.ecmvc;
				case "GetSearchableMailboxesResponseMessage":
					return qbgok.edkbz;
				case "GetServerTimeZonesResponseMessage":
					return qbgok.bcdqw;
				case "GetSharingFolderResponseMessage":
					return qbgok.imayu;
				case "GetSharingMetadataResponseMessage":
					return qbgok.uvwfg;
				case "GetStreamingEventsResponseMessage":
					return qbgok.ybasl;
				case "GetUserConfigurationResponseMessage":
					return qbgok.tqwhk;
				case "GetUserPhotoResponseMessage":
					return qbgok.kldso;
				case "GetUserRetentionPolicyTagsResponseMessage":
					return qbgok.btvey;
				case "MarkAllItemsAsReadResponseMessage":
					return qbgok.xdahz;
				case "MarkAsJunkResponseMessage":
					return qbgok.xizds;
				case "MoveFolderResponseMessage":
					return qbgok.qirov;
				case "MoveItemResponseMessage":
					return qbgok.eldfl;
				case "PerformReminderActionResponse":
					return qbgok.hwnnm;
				case "RefreshSharingFolderResponseMessage":
					return qbgok.anuhh;
				case "ResolveNamesResponseMessage":
					return qbgok.lwfef;
				case "SearchMailboxesResponseMessage":
					return qbgok.jjuag;
				case "SendItemResponseMessage":
					return qbgok.plvhq;
				case "SendNotificationResponseMessage":
					return qbgok.hjzga;
				case "SetClientExtensionResponseMessage":
					return qbgok.vxsfo;
				case "SetEncryptionConfigurationResponseMessage":
					return qbgok.syiss;
				case "SetHoldOnMailboxesResponseMessage":
					return qbgok.jkuud;
				case "SubscribeResponseMessage":
					return qbgok.qraji;
				case "SyncFolderHierarchyResponseMessage":
					return qbgok.xxmox;
				case "SyncFolderItemsResponseMessage":
					return qbgok.xvnkf;
				case "UnsubscribeResponseMessage":
					return qbgok.qbnjg;
				case "UpdateFolderResponseMessage":
					return qbgok.mcfry;
				// UpdateItemInRecoverableItemsResponseMessage starts the same way as
				// UpdateItemResponseMessage, but exact matching keeps the two apart.
				case "UpdateItemInRecoverableItemsResponseMessage":
					return qbgok.ynedh;
				case "UpdateItemResponseMessage":
					return qbgok.bcepp;
				case "UpdateMailboxAssociationResponseMessage":
					return qbgok.loeue;
				case "UpdateUserConfigurationResponseMessage":
					return qbgok.aydje;
				case "UploadItemsResponseMessage":
					return qbgok.ybyil;
				// The offending value is passed with the {0} template, so the error can name the
				// unrecognized element.
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType4'.", value));
			}
		}
	}
}
