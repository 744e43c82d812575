/*
 * Turns values of several internal enums into the fixed text tokens that appear in XML, with one
 * converter class per enum. Every converter pairs a Write method, which pushes the token into an
 * XmlWriter at its current position, with a ToXmlValue method that returns the same token as a
 * string for callers that need the text itself. Both methods hold their own copy of the mapping,
 * so the two must be edited together whenever an enum member is added or renamed. Any value
 * without a mapping, such as an undefined integer cast to the enum, throws
 * ArgumentOutOfRangeException naming the parameter "value" before anything is written. Nothing
 * here parses text back into enum values.
 */
using System;
using System.Xml;

namespace xxeeh {
	/// <summary>
	/// Maps the handled sdpba members to "Disabled", "Enabled" and "Scheduled". The class holds no
	/// state, so its static methods can be called from anywhere without an instance.
	/// </summary>
	internal class OofStateConverter {
		/// <summary>
		/// Writes the token with XmlWriter.WriteValue, which emits it as escaped text at the
		/// writer's current position, so the caller must already have opened the element or
		/// attribute that should hold it; for example, sdpba.rrers produces the text Scheduled
		/// inside that node.
		/// </summary>
		public static void Write(XmlWriter writer, sdpba value) {
			switch (value) {
				case sdpba.rlxyz:
					writer.WriteValue("Disabled");
					break;
				case sdpba.ubszu:
					writer.WriteValue("Enabled");
					break;
				case sdpba.rrers:
					writer.WriteValue("Scheduled");
					break;
				default:
					// Reached for any sdpba value not listed above, e.g. (sdpba)99. The exception
					// is thrown before the writer is touched, so the output holds no partial
					// token, and the message text carries a {0} placeholder with the offending
					// value passed alongside it.
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same token Write would emit, for callers that have no XmlWriter at hand. The
		/// cases here must match Write one for one, otherwise the two paths would produce different
		/// text for the same value.
		/// </summary>
		public static string ToXmlValue(sdpba value) {
			switch (value) {
				case sdpba.rlxyz:
					return "Disabled";
				case sdpba.ubszu:
					return "Enabled";
				case sdpba.rrers:
					return "Scheduled";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Converts djzyk members to "None", "Known" and "All", with the same Write and ToXmlValue
	/// pairing as the other converters in this file.
	/// </summary>
	internal class IndexStateConverter {
		/// <summary>
		/// Emits the token as element or attribute text; djzyk.jqobh, for instance, yields Known.
		/// The spelling and case must match the expected token exactly, because XML text comparison
		/// is case-sensitive.
		/// </summary>
		public static void Write(XmlWriter writer, djzyk value) {
			switch (value) {
				case djzyk.qkjgx:
					writer.WriteValue("None");
					break;
				case djzyk.jqobh:
					writer.WriteValue("Known");
					break;
				case djzyk.afkrm:
					writer.WriteValue("All");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// String form of the same mapping. Keep its cases identical to Write so that a value
		/// serialized through either method reads the same.
		/// </summary>
		public static string ToXmlValue(djzyk value) {
			switch (value) {
				case djzyk.qkjgx:
					return "None";
				case djzyk.jqobh:
					return "Known";
				case djzyk.afkrm:
					return "All";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Handles ibjik, whose handled members map to Excellent, Good, Fair and Poor in that case
	/// order.
	/// </summary>
	internal class ResolutionQualityConverter {
		/// <summary>
		/// Writes one of the quality tokens; ibjik.igxgf becomes Fair. An unlisted value throws
		/// instead of falling back to a default word.
		/// </summary>
		public static void Write(XmlWriter writer, ibjik value) {
			switch (value) {
				case ibjik.bdzsm:
					writer.WriteValue("Excellent");
					break;
				case ibjik.ilzwt:
					writer.WriteValue("Good");
					break;
				case ibjik.igxgf:
					writer.WriteValue("Fair");
					break;
				case ibjik.uyllr:
					writer.WriteValue("Poor");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the token as a string, using the same mapping as Write. The default branch
		/// throws rather than returning null or an empty string, so callers never receive a missing
		/// value.
		/// </summary>
		public static string ToXmlValue(ibjik value) {
			switch (value) {
				case ibjik.bdzsm:
					return "Excellent";
				case ibjik.ilzwt:
					return "Good";
				case ibjik.igxgf:
					return "Fair";
				case ibjik.uyllr:
					return "Poor";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Maps dnjov to six view tokens. Each merged variant has its own member, so "FreeBusy" and
	/// "FreeBusyMerged" are distinct outputs rather than one token with a suffix added.
	/// </summary>
	internal class FreeBusyViewTypeConverter {
		/// <summary>
		/// Writes the chosen token in a single WriteValue call; dnjov.zlcmy yields FreeBusyMerged
		/// and dnjov.fqtuk yields DetailedMerged.
		/// </summary>
		public static void Write(XmlWriter writer, dnjov value) {
			switch (value) {
				case dnjov.tdswb:
					writer.WriteValue("None");
					break;
				case dnjov.kiqnl:
					writer.WriteValue("MergedOnly");
					break;
				case dnjov.kvcyu:
					writer.WriteValue("FreeBusy");
					break;
				case dnjov.zlcmy:
					writer.WriteValue("FreeBusyMerged");
					break;
				case dnjov.qtznd:
					writer.WriteValue("Detailed");
					break;
				case dnjov.fqtuk:
					writer.WriteValue("DetailedMerged");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// String counterpart to Write, with the same six cases in the same order, which keeps a
		/// side-by-side check of the two switches straightforward.
		/// </summary>
		public static string ToXmlValue(dnjov value) {
			switch (value) {
				case dnjov.tdswb:
					return "None";
				case dnjov.kiqnl:
					return "MergedOnly";
				case dnjov.kvcyu:
					return "FreeBusy";
				case dnjov.zlcmy:
					return "FreeBusyMerged";
				case dnjov.qtznd:
					return "Detailed";
				case dnjov.fqtuk:
					return "DetailedMerged";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Converts bqmys members to response message names in a long switch whose cases are ordered
	/// alphabetically by their output text. Both methods follow that order, so placing a new member
	/// at the same alphabetical spot in each keeps them easy to compare.
	/// </summary>
	internal class ResponseMessageTypeConverter {
		/// <summary>
		/// Writes the name as text, not as an element: WriteValue emits the string itself, so
		/// bqmys.viqiz produces the characters GetItemResponseMessage inside whatever node is open.
		/// </summary>
		public static void Write(XmlWriter writer, bqmys value) {
			switch (value) {
				case bqmys.mibsx:
					writer.WriteValue("ApplyConversationActionResponseMessage");
					break;
				case bqmys.etrgc:
					writer.WriteValue("ArchiveItemResponseMessage");
					break;
				case bqmys.ewcso:
					writer.WriteValue("ConvertIdResponseMessage");
					break;
				case bqmys.ctsci:
					writer.WriteValue("CopyFolderResponseMessage");
					break;
				case bqmys.tgfvc:
					writer.WriteValue("CopyItemResponseMessage");
					break;
				case bqmys.rrxye:
					writer.WriteValue("CreateAttachmentResponseMessage");
					break;
				case bqmys.ivwnt:
					writer.WriteValue("CreateFolderPathResponseMessage");
					break;
				case bqmys.kptul:
					writer.WriteValue("CreateFolderResponseMessage");
					break;
				case bqmys.rlwhb:
					writer.WriteValue("CreateItemResponseMessage");
					break;
				case bqmys.zhkbz:
					writer.WriteValue("CreateManagedFolderResponseMessage");
					break;
				case bqmys.epmvs:
					writer.WriteValue("CreateUserConfigurationResponseMessage");
					break;
				case bqmys.gmign:
					writer.WriteValue("DeleteAttachmentResponseMessage");
					break;
				case bqmys.cdbhm:
					writer.WriteValue("DeleteFolderResponseMessage");
					break;
				case bqmys.lyjjg:
					writer.WriteValue("DeleteItemResponseMessage");
					break;
				case bqmys.uqflt:
					writer.WriteValue("DeleteUserConfigurationResponseMessage");
					break;
				case bqmys.mbxzh:
					writer.WriteValue("EmptyFolderResponseMessage");
					break;
				case bqmys.rdzkk:
					writer.WriteValue("ExpandDLResponseMessage");
					break;
				case bqmys.isbct:
					writer.WriteValue("ExportItemsResponseMessage");
					break;
				case bqmys.upxtu:
					writer.WriteValue("FindFolderResponseMessage");
					break;
				case bqmys.dtoav:
					writer.WriteValue("FindItemResponseMessage");
					break;
				case bqmys.wgupi:
					writer.WriteValue("FindMailboxStatisticsByKeywordsResponseMessage");
					break;
				case bqmys.dwvyx:
					writer.WriteValue("FindPeopleResponseMessage");
					break;
				case bqmys.pjfox:
					writer.WriteValue("GetAppManifestsResponseMessage");
					break;
				case bqmys.ssrpv:
					writer.WriteValue("GetAttachmentResponseMessage");
					break;
				case bqmys.mlwaf:
					writer.WriteValue("GetClientAccessTokenResponseMessage");
					break;
				case bqmys.brrdu:
					writer.WriteValue("GetClientExtensionResponseMessage");
					break;
				case bqmys.scbhv:
					writer.WriteValue("GetConversationItemsResponseMessage");
					break;
				case bqmys.ztdqk:
					writer.WriteValue("GetDiscoverySearchConfigurationResponseMessage");
					break;
				case bqmys.sgbww:
					writer.WriteValue("GetEncryptionConfigurationResponseMessage");
					break;
				case bqmys.gspnb:
					writer.WriteValue("GetEventsResponseMessage");
					break;
				case bqmys.cqqvk:
					writer.WriteValue("GetFolderResponseMessage");
					break;
				case bqmys.kulim:
					writer.WriteValue("GetHoldOnMailboxesResponseMessage");
					break;
				case bqmys.viqiz:
					writer.WriteValue("GetItemResponseMessage");
					break;
				case bqmys.mdnga:
					writer.WriteValue("GetNonIndexableItemDetailsResponseMessage");
					break;
				case bqmys.oyucj:
					writer.WriteValue("GetNonIndexableItemStatisticsResponseMessage");
					break;
				case bqmys.wxkma:
					// Unlike most entries, this name ends in "Response" without "Message". The
					// exact text is what gets written, so names like this must not be brought into
					// line with their neighbours.
					writer.WriteValue("GetPasswordExpirationDateResponse");
					break;
				case bqmys.mrblf:
					writer.WriteValue("GetPersonaResponseMessage");
					break;
				case bqmys.gmkth:
					// This one also ends in plain "Response", as do the two room entries just
					// below and the reminder action entry further down.
					writer.WriteValue("GetRemindersResponse");
					break;
				case bqmys.dcwem:
					writer.WriteValue("GetRoomListsResponse");
					break;
				case bqmys.utoyd:
					writer.WriteValue("GetRoomsResponse");
					break;
				case bqmys.awtvr:
					writer.WriteValue("GetSearchableMailboxesResponseMessage");
					break;
				case bqmys.dmvrl:
					writer.WriteValue("GetServerTimeZonesResponseMessage");
					break;
				case bqmys.eehwa:
					writer.WriteValue("GetSharingFolderResponseMessage");
					break;
				case bqmys.bsltj:
					writer.WriteValue("GetSharingMetadataResponseMessage");
					break;
				case bqmys.oipzb:
					writer.WriteValue("GetStreamingEventsResponseMessage");
					break;
				case bqmys.sbjcr:
					writer.WriteValue("GetUserConfigurationResponseMessage");
					break;
				case bqmys.tplcv:
					writer.WriteValue("GetUserPhotoResponseMessage");
					break;
				case bqmys.mjawy:
					writer.WriteValue("GetUserRetentionPolicyTagsResponseMessage");
					break;
				case bqmys.shpap:
					writer.WriteValue("MarkAllItemsAsReadResponseMessage");
					break;
				case bqmys.kjjgz:
					writer.WriteValue("MarkAsJunkResponseMessage");
					break;
				case bqmys.kaesw:
					writer.WriteValue("MoveFolderResponseMessage");
					break;
				case bqmys.jtcil:
					writer.WriteValue("MoveItemResponseMessage");
					break;
				case bqmys.qqgmv:
					writer.WriteValue("PerformReminderActionResponse");
					break;
				case bqmys.djosp:
					writer.WriteValue("RefreshSharingFolderResponseMessage");
					break;
				case bqmys.bxgdm:
					writer.WriteValue("ResolveNamesResponseMessage");
					break;
				case bqmys.vogbn:
					writer.WriteValue("SearchMailboxesResponseMessage");
					break;
				case bqmys.vwuje:
					writer.WriteValue("SendItemResponseMessage");
					break;
				case bqmys.xfrbr:
					writer.WriteValue("SendNotificationResponseMessage");
					break;
				case bqmys.povlb:
					writer.WriteValue("SetClientExtensionResponseMessage");
					break;
				case bqmys.eaije:
					writer.WriteValue("SetEncryptionConfigurationResponseMessage");
					break;
				case bqmys.ollzz:
					writer.WriteValue("SetHoldOnMailboxesResponseMessage");
					break;
				case bqmys.ltlmb:
					writer.WriteValue("SubscribeResponseMessage");
					break;
				case bqmys.dryvr:
					writer.WriteValue("SyncFolderHierarchyResponseMessage");
					break;
				case bqmys.cxcul:
					writer.WriteValue("SyncFolderItemsResponseMessage");
					break;
				case bqmys.ftdhk:
					writer.WriteValue("UnsubscribeResponseMessage");
					break;
				case bqmys.yxwhg:
					writer.WriteValue("UpdateFolderResponseMessage");
					break;
				case bqmys.lhriw:
					writer.WriteValue("UpdateItemInRecoverableItemsResponseMessage");
					break;
				case bqmys.ucygq:
					writer.WriteValue("UpdateItemResponseMessage");
					break;
				case bqmys.uquus:
					writer.WriteValue("UpdateMailboxAssociationResponseMessage");
					break;
				case bqmys.jshus:
					writer.WriteValue("UpdateUserConfigurationResponseMessage");
					break;
				case bqmys.vtdir:
					writer.WriteValue("UploadItemsResponseMessage");
					break;
				// Any bqmys value missing from the list above ends here, including a member that
				// was added to the enum but not to this switch.
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Mirrors Write case for case and returns the name as a string; for example, bqmys.ltlmb
		/// returns "SubscribeResponseMessage". The shorter "Response" names appear here exactly as
		/// they do in Write.
		/// </summary>
		public static string ToXmlValue(bqmys value) {
			switch (value) {
				case bqmys.mibsx:
					return "ApplyConversationActionResponseMessage";
				case bqmys.etrgc:
					return "ArchiveItemResponseMessage";
				case bqmys.ewcso:
					return "ConvertIdResponseMessage";
				case bqmys.ctsci:
					return "CopyFolderResponseMessage";
				case bqmys.tgfvc:
					return "CopyItemResponseMessage";
				case bqmys.rrxye:
					return "CreateAttachmentResponseMessage";
				case bqmys.ivwnt:
					return "CreateFolderPathResponseMessage";
				case bqmys.kptul:
					return "CreateFolderResponseMessage";
				case bqmys.rlwhb:
					return "CreateItemResponseMessage";
				case bqmys.zhkbz:
					return "CreateManagedFolderResponseMessage";
				case bqmys.epmvs:
					return "CreateUserConfigurationResponseMessage";
				case bqmys.gmign:
					return "DeleteAttachmentResponseMessage";
				case bqmys.cdbhm:
					return "DeleteFolderResponseMessage";
				case bqmys.lyjjg:
					return "DeleteItemResponseMessage";
				case bqmys.uqflt:
					return "DeleteUserConfigurationResponseMessage";
				case bqmys.mbxzh:
					return "EmptyFolderResponseMessage";
				case bqmys.rdzkk:
					return "ExpandDLResponseMessage";
				case bqmys.isbct:
					return "ExportItemsResponseMessage";
				case bqmys.upxtu:
					return "FindFolderResponseMessage";
				case bqmys.dtoav:
					return "FindItemResponseMessage";
				case bqmys.wgupi:
					return "FindMailboxStatisticsByKeywordsResponseMessage";
				case bqmys.dwvyx:
					return "FindPeopleResponseMessage";
				case bqmys.pjfox:
					return "GetAppManifestsResponseMessage";
				case bqmys.ssrpv:
					return "GetAttachmentResponseMessage";
				case bqmys.mlwaf:
					return "GetClientAccessTokenResponseMessage";
				case bqmys.brrdu:
					return "GetClientExtensionResponseMessage";
				case bqmys.scbhv:
					return "GetConversationItemsResponseMessage";
				case bqmys.ztdqk:
					return "GetDiscoverySearchConfigurationResponseMessage";
				case bqmys.sgbww:
					return "GetEncryptionConfigurationResponseMessage";
				case bqmys.gspnb:
					return "GetEventsResponseMessage";
				case bqmys.cqqvk:
					return "GetFolderResponseMessage";
				case bqmys.kulim:
					return "GetHoldOnMailboxesResponseMessage";
				case bqmys.viqiz:
					return "GetItemResponseMessage";
				case bqmys.mdnga:
					return "GetNonIndexableItemDetailsResponseMessage";
				case bqmys.oyucj:
					return "GetNonIndexableItemStatisticsResponseMessage";
				case bqmys.wxkma:
					return "GetPasswordExpirationDateResponse";
				case bqmys.mrblf:
					return "GetPersonaResponseMessage";
				case bqmys.gmkth:
					return "GetRemindersResponse";
				case bqmys.dcwem:
					return "GetRoomListsResponse";
				case bqmys.utoyd:
					return "GetRoomsResponse";
				case bqmys.awtvr:
					return "GetSearchableMailboxesResponseMessage";
				case bqmys.dmvrl:
					return "GetServerTimeZonesResponseMessage";
				case bqmys.eehwa:
					return "GetSharingFolderResponseMessage";
				case bqmys.bsltj:
					return "GetSharingMetadataResponseMessage";
				case bqmys.oipzb:
					return "GetStreamingEventsResponseMessage";
				case bqmys.sbjcr:
					return "GetUserConfigurationResponseMessage";
				case bqmys.tplcv:
					return "GetUserPhotoResponseMessage";
				case bqmys.mjawy:
					return "GetUserRetentionPolicyTagsResponseMessage";
				case bqmys.shpap:
					return "MarkAllItemsAsReadResponseMessage";
				case bqmys.kjjgz:
					return "MarkAsJunkResponseMessage";
				case bqmys.kaesw:
					return "MoveFolderResponseMessage";
				case bqmys.jtcil:
					return "MoveItemResponseMessage";
				case bqmys.qqgmv:
					return "PerformReminderActionResponse";
				case bqmys.djosp:
					return "RefreshSharingFolderResponseMessage";
				case bqmys.bxgdm:
					return "ResolveNamesResponseMessage";
				case bqmys.vogbn:
					return "SearchMailboxesResponseMessage";
				case bqmys.vwuje:
					return "SendItemResponseMessage";
				case bqmys.xfrbr:
					return "SendNotificationResponseMessage";
				case bqmys.povlb:
					return "SetClientExtensionResponseMessage";
				case bqmys.eaije:
					return "SetEncryptionConfigurationResponseMessage";
				case bqmys.ollzz:
					return "SetHoldOnMailboxesResponseMessage";
				case bqmys.ltlmb:
					return "SubscribeResponseMessage";
				case bqmys.dryvr:
					return "SyncFolderHierarchyResponseMessage";
				case bqmys.cxcul:
					return "SyncFolderItemsResponseMessage";
				case bqmys.ftdhk:
					return "UnsubscribeResponseMessage";
				case bqmys.yxwhg:
					return "UpdateFolderResponseMessage";
				case bqmys.lhriw:
					return "UpdateItemInRecoverableItemsResponseMessage";
				case bqmys.ucygq:
					return "UpdateItemResponseMessage";
				case bqmys.uquus:
					return "UpdateMailboxAssociationResponseMessage";
				case bqmys.jshus:
					return "UpdateUserConfigurationResponseMessage";
				case bqmys.vtdir:
					return "UploadItemsResponseMessage";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Maps rkkmc to the action words "Install", "Uninstall" and "Configure".
	/// </summary>
	internal class AppActionConverter {
		/// <summary>
		/// Writes the action word into the open node; rkkmc.hkscy yields Uninstall.
		/// </summary>
		public static void Write(XmlWriter writer, rkkmc value) {
			switch (value) {
				case rkkmc.ffcxx:
					writer.WriteValue("Install");
					break;
				case rkkmc.hkscy:
					writer.WriteValue("Uninstall");
					break;
				case rkkmc.fhgdo:
					writer.WriteValue("Configure");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same action word Write would emit, and throws for any unlisted rkkmc value.
		/// </summary>
		public static string ToXmlValue(rkkmc value) {
			switch (value) {
				case rkkmc.ffcxx:
					return "Install";
				case rkkmc.hkscy:
					return "Uninstall";
				case rkkmc.fhgdo:
					return "Configure";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Handles invsi with an if/else chain instead of a switch. The outcome is the same: two values
	/// map to "Default" and "Compact", and everything else is rejected.
	/// </summary>
	internal class DisplayModeConverter {
		/// <summary>
		/// Compares against each handled member in turn; invsi.onddf fails the first test, passes
		/// the second and writes Compact.
		/// </summary>
		public static void Write(XmlWriter writer, invsi value) {
			if (value == invsi.ksgah) {
				writer.WriteValue("Default");
			}
			else if (value == invsi.onddf) {
				writer.WriteValue("Compact");
			}
			else {
				// The final else catches every value other than the two handled ones, so an
				// unrecognized invsi is never written.
				throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Each matched branch returns, so no else is needed; a value that passes neither test
		/// falls through to the throw after the checks.
		/// </summary>
		public static string ToXmlValue(invsi value) {
			if (value == invsi.ksgah) {
				return "Default";
			}
			if (value == invsi.onddf) {
				return "Compact";
			}
			throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
		}

	}

	/// <summary>
	/// Converts xzenz to "Dismiss" or "Snooze", using the same two-branch if/else form as the
	/// display mode converter.
	/// </summary>
	internal class ReminderActionConverter {
		public static void Write(XmlWriter writer, xzenz value) {
			if (value == xzenz.kcild) {
				writer.WriteValue("Dismiss");
			}
			else if (value == xzenz.tdcam) {
				writer.WriteValue("Snooze");
			}
			else {
				throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns "Dismiss" for xzenz.kcild and "Snooze" for xzenz.tdcam. Any other value reaches
		/// the throw below the two checks.
		/// </summary>
		public static string ToXmlValue(xzenz value) {
			if (value == xzenz.kcild) {
				return "Dismiss";
			}
			if (value == xzenz.tdcam) {
				return "Snooze";
			}
			throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
		}

	}

	/// <summary>
	/// Maps rimze to attendee roles; "Room" and "Resource" have their own members alongside
	/// "Organizer", "Required" and "Optional".
	/// </summary>
	internal class AttendeeTypeConverter {
		public static void Write(XmlWriter writer, rimze value) {
			switch (value) {
				case rimze.llbeq:
					writer.WriteValue("Organizer");
					break;
				case rimze.ddxta:
					writer.WriteValue("Required");
					break;
				case rimze.ojgye:
					writer.WriteValue("Optional");
					break;
				case rimze.buwra:
					writer.WriteValue("Room");
					break;
				case rimze.rggts:
					writer.WriteValue("Resource");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the role token that matches Write; for example, rimze.ojgye returns "Optional".
		/// </summary>
		public static string ToXmlValue(rimze value) {
			switch (value) {
				case rimze.llbeq:
					return "Organizer";
				case rimze.ddxta:
					return "Required";
				case rimze.ojgye:
					return "Optional";
				case rimze.buwra:
					return "Room";
				case rimze.rggts:
					return "Resource";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Converts petzi to event type names, and each emitted name carries the "Event" suffix.
	/// </summary>
	internal class EventTypeConverter {
		/// <summary>
		/// Writes the event name as text; petzi.bwfxj produces NewMailEvent, and the full text,
		/// suffix included, is what reaches the writer.
		/// </summary>
		public static void Write(XmlWriter writer, petzi value) {
			switch (value) {
				case petzi.ierhs:
					writer.WriteValue("CopiedEvent");
					break;
				case petzi.yqiuq:
					writer.WriteValue("CreatedEvent");
					break;
				case petzi.jrnpg:
					writer.WriteValue("DeletedEvent");
					break;
				case petzi.ennwk:
					writer.WriteValue("ModifiedEvent");
					break;
				case petzi.vcfti:
					writer.WriteValue("MovedEvent");
					break;
				case petzi.bwfxj:
					writer.WriteValue("NewMailEvent");
					break;
				case petzi.muczd:
					writer.WriteValue("FreeBusyChangedEvent");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same seven names as Write, in the same order, as strings.
		/// </summary>
		public static string ToXmlValue(petzi value) {
			switch (value) {
				case petzi.ierhs:
					return "CopiedEvent";
				case petzi.yqiuq:
					return "CreatedEvent";
				case petzi.jrnpg:
					return "DeletedEvent";
				case petzi.ennwk:
					return "ModifiedEvent";
				case petzi.vcfti:
					return "MovedEvent";
				case petzi.bwfxj:
					return "NewMailEvent";
				case petzi.muczd:
					return "FreeBusyChangedEvent";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Maps fgjya to the body format tokens "Best", "HTML" and "Text".
	/// </summary>
	internal class BodyTypeConverter {
		public static void Write(XmlWriter writer, fgjya value) {
			switch (value) {
				case fgjya.hnpnk:
					writer.WriteValue("Best");
					break;
				case fgjya.wxugh:
					// This token is written in upper case, unlike its mixed-case neighbours.
					// Matching is case-sensitive, so it must keep its capitals.
					writer.WriteValue("HTML");
					break;
				case fgjya.ttzxw:
					writer.WriteValue("Text");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same tokens as Write, so fgjya.wxugh gives "HTML", not "Html".
		/// </summary>
		public static string ToXmlValue(fgjya value) {
			switch (value) {
				case fgjya.hnpnk:
					return "Best";
				case fgjya.wxugh:
					return "HTML";
				case fgjya.ttzxw:
					return "Text";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Maps jlvfs to "None", "Private", "Secret" and "Public". The first case writes an actual
	/// "None" token rather than leaving the output empty.
	/// </summary>
	internal class PrivacyConverter {
		public static void Write(XmlWriter writer, jlvfs value) {
			switch (value) {
				case jlvfs.tnlfm:
					writer.WriteValue("None");
					break;
				case jlvfs.ljxic:
					writer.WriteValue("Private");
					break;
				case jlvfs.vnrsr:
					writer.WriteValue("Secret");
					break;
				case jlvfs.bubxk:
					writer.WriteValue("Public");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// String form of Write's mapping; jlvfs.vnrsr returns "Secret".
		/// </summary>
		public static string ToXmlValue(jlvfs value) {
			switch (value) {
				case jlvfs.tnlfm:
					return "None";
				case jlvfs.ljxic:
					return "Private";
				case jlvfs.vnrsr:
					return "Secret";
				case jlvfs.bubxk:
					return "Public";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Converts gtily to the shape tokens "IdOnly", "Default" and "AllProperties".
	/// </summary>
	internal class BaseShapeConverter {
		public static void Write(XmlWriter writer, gtily value) {
			switch (value) {
				case gtily.dddsj:
					writer.WriteValue("IdOnly");
					break;
				case gtily.pgfmn:
					writer.WriteValue("Default");
					break;
				case gtily.rmzhb:
					writer.WriteValue("AllProperties");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the shape token, e.g. "AllProperties" for gtily.rmzhb. Keep these cases in step
		/// with Write.
		/// </summary>
		public static string ToXmlValue(gtily value) {
			switch (value) {
				case gtily.dddsj:
					return "IdOnly";
				case gtily.pgfmn:
					return "Default";
				case gtily.rmzhb:
					return "AllProperties";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Maps ytgxm to nine action tokens. The "Always" variants are separate members and produce
	/// separate words, rather than a prefix added to "Delete" or "Move".
	/// </summary>
	internal class FilterActionConverter {
		public static void Write(XmlWriter writer, ytgxm value) {
			switch (value) {
				case ytgxm.wdtic:
					writer.WriteValue("AlwaysCategorize");
					break;
				case ytgxm.baijy:
					writer.WriteValue("AlwaysDelete");
					break;
				case ytgxm.ijlze:
					writer.WriteValue("AlwaysMove");
					break;
				case ytgxm.rrdjw:
					writer.WriteValue("Delete");
					break;
				case ytgxm.ktsns:
					writer.WriteValue("Move");
					break;
				case ytgxm.pfyts:
					writer.WriteValue("Copy");
					break;
				case ytgxm.kltyg:
					writer.WriteValue("SetReadState");
					break;
				case ytgxm.fvprc:
					writer.WriteValue("SetRetentionPolicy");
					break;
				case ytgxm.miika:
					writer.WriteValue("Flag");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the action token; ytgxm.baijy gives "AlwaysDelete" while ytgxm.rrdjw gives
		/// "Delete", so swapping those two cases would change the meaning of the output without
		/// raising any error.
		/// </summary>
		public static string ToXmlValue(ytgxm value) {
			switch (value) {
				case ytgxm.wdtic:
					return "AlwaysCategorize";
				case ytgxm.baijy:
					return "AlwaysDelete";
				case ytgxm.ijlze:
					return "AlwaysMove";
				case ytgxm.rrdjw:
					return "Delete";
				case ytgxm.ktsns:
					return "Move";
				case ytgxm.pfyts:
					return "Copy";
				case ytgxm.kltyg:
					return "SetReadState";
				case ytgxm.fvprc:
					return "SetRetentionPolicy";
				case ytgxm.miika:
					return "Flag";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Maps mdlyv to "HardDelete", "SoftDelete" and "MoveToDeletedItems".
	/// </summary>
	internal class DisposalTypeConverter {
		public static void Write(XmlWriter writer, mdlyv value) {
			switch (value) {
				case mdlyv.twmup:
					writer.WriteValue("HardDelete");
					break;
				case mdlyv.aeial:
					writer.WriteValue("SoftDelete");
					break;
				case mdlyv.ifirf:
					writer.WriteValue("MoveToDeletedItems");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same tokens as Write; mdlyv.ifirf returns "MoveToDeletedItems".
		/// </summary>
		public static string ToXmlValue(mdlyv value) {
			switch (value) {
				case mdlyv.twmup:
					return "HardDelete";
				case mdlyv.aeial:
					return "SoftDelete";
				case mdlyv.ifirf:
					return "MoveToDeletedItems";
				default:
					throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

	}

	/// <summary>
	/// Converts zglcz to "Delete" or "Archive", using the if/else form of the other two-value
	/// converters.
	/// </summary>
	internal class RetentionActionConverter {
		public static void Write(XmlWriter writer, zglcz value) {
			// zglcz.tlubs writes Delete; zglcz.garnx, checked second, writes Archive.
			if (value == zglcz.tlubs) {
				writer.WriteValue("Delete");
			}
			else if (value == zglcz.garnx) {
				writer.WriteValue("Archive");
			}
			else {
				throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the word for zglcz.tlubs or zglcz.garnx. The checks run in order and the first
		/// match returns.
		/// </summary>
		public static string ToXmlValue(zglcz value) {
			if (value == zglcz.tlubs) {
				return "Delete";
			}
			if (value == zglcz.garnx) {
				return "Archive";
			}
			// Reached only when neither check matched, in the same role as the default branch of
			// the switch-based converters.
			throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value '{0}' is out of range of valid values.", value));
		}

	}
}
