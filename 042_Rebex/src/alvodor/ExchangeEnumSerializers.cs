/*
 * Converts string enum values into members of internal enum types, with one static Parse method
 * for each target type. Each Parse tests the input against a fixed set of tokens and returns the
 * matching member. The tests use C# string equality or a string switch, and both compare ordinally
 * and case-sensitively. Anything unmatched, including null, ends in an InvalidOperationException.
 * Its message is built by bhyyi.koaov from a template that names the schema type, together with
 * the raw value. None of the classes has a field, and no Parse calls another, so each can be used
 * on its own.
 */
using System;
using System.Collections.Generic;

namespace alvodor
{
	/// <summary>
	/// Maps exactly three tokens onto yiubv. "HardDelete", "SoftDelete" and "MoveToDeletedItems"
	/// give vxegq, invrw and ehojs.
	/// </summary>
	internal class DisposalTypeParser
	{
		public static yiubv Parse(string value)
		{
			string text;
			// The input is copied to a local and tested for null before any comparison. A null
			// value skips all the tests and reaches the throw below.
			if ((text = value) != null)
			{
				// The test is whole-string and case-sensitive. "harddelete", or "HardDelete" with
				// a trailing space, matches nothing and throws.
				if (text == "HardDelete")
				{
					return yiubv.vxegq;
				}
				if (text == "SoftDelete")
				{
					return yiubv.invrw;
				}
				if (text == "MoveToDeletedItems")
				{
					return yiubv.ehojs;
				}
			}
			// This throw is reached for null and for any token not listed above. The raw value is
			// passed unchanged into the message.
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'DisposalType'.", value));
		}
	}

	/// <summary>
	/// Two tokens map onto zupru: "Delete" gives tdtnq and "Archive" gives mpogh. Any other string,
	/// including the empty string, throws.
	/// </summary>
	internal class RetentionTypeParser
	{
		public static zupru Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Delete")
				{
					return zupru.tdtnq;
				}
				if (text == "Archive")
				{
					return zupru.mpogh;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'RetentionType'.", value));
		}
	}

	/// <summary>
	/// Maps "Ascending" to acqib.rkvum and "Descending" to acqib.wccbc. Abbreviations such as "Asc"
	/// are not accepted and throw.
	/// </summary>
	internal class SortDirectionTypeParser
	{
		public static acqib Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Ascending")
				{
					return acqib.rkvum;
				}
				if (text == "Descending")
				{
					return acqib.wccbc;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'SortDirectionType'.", value));
		}
	}

	/// <summary>
	/// Maps "Minimum" to cbvig.adlmp and "Maximum" to cbvig.hfyeh. Every other input throws.
	/// </summary>
	internal class AggregateTypeParser
	{
		public static cbvig Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Minimum")
				{
					return cbvig.adlmp;
				}
				if (text == "Maximum")
				{
					return cbvig.hfyeh;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'AggregateType'.", value));
		}
	}

	/// <summary>
	/// Accepts a single token, "ConversationTopic", which returns zofum.cfpba. The null check is
	/// folded into the same condition, so null and every other string throw.
	/// </summary>
	internal class StandardGroupByTypeParser
	{
		public static zofum Parse(string value)
		{
			if (value != null && value == "ConversationTopic")
			{
				return zofum.cfpba;
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'StandardGroupByType'.", value));
		}
	}

	/// <summary>
	/// Maps "Beginning" to npuoz.colra and "End" to npuoz.rilxq. Because the match is on the whole
	/// string, "Ending" throws.
	/// </summary>
	internal class IndexBasePointTypeParser
	{
		public static npuoz Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Beginning")
				{
					return npuoz.colra;
				}
				if (text == "End")
				{
					return npuoz.rilxq;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'IndexBasePointType'.", value));
		}
	}

	/// <summary>
	/// Parse("UpdateOrCreate") fails the first two tests and returns gmywp.suhhf. Plain "Update"
	/// returns gmywp.udujk, because equality is never a prefix match.
	/// </summary>
	internal class CreateActionTypeParser
	{
		public static gmywp Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "CreateNew")
				{
					return gmywp.rhypw;
				}
				if (text == "Update")
				{
					return gmywp.udujk;
				}
				if (text == "UpdateOrCreate")
				{
					return gmywp.suhhf;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'CreateActionType'.", value));
		}
	}

	/// <summary>
	/// Maps "Day", "Month" and "Total" to hpvrk.bnloc, zeggp and ipmgz in that order. Anything else
	/// throws.
	/// </summary>
	internal class UMCDRGroupByTypeParser
	{
		public static hpvrk Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Day")
				{
					return hpvrk.bnloc;
				}
				if (text == "Month")
				{
					return hpvrk.zeggp;
				}
				if (text == "Total")
				{
					return hpvrk.ipmgz;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'UMCDRGroupByType'.", value));
		}
	}

	/// <summary>
	/// Maps "FilterByUser" to zoebm.ubfzk and "FilterByDate" to zoebm.vwntd. Any other input
	/// throws.
	/// </summary>
	internal class UMCDRFilterByTypeParser
	{
		public static zoebm Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "FilterByUser")
				{
					return zoebm.ubfzk;
				}
				if (text == "FilterByDate")
				{
					return zoebm.vwntd;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'UMCDRFilterByType'.", value));
		}
	}

	/// <summary>
	/// A string switch over nine square size tokens, each of the form "HR" plus width "x" height,
	/// such as "HR96x96" giving ddtae.ymfrj. A lowercase "hr96x96" or an unlisted size such as
	/// "HR100x100" throws.
	/// </summary>
	internal class UserPhotoSizeTypeParser
	{
		public static ddtae Parse(string value)
		{
			string text = value;
			if (text != null)
			{
				switch (text)
				{
				case "HR48x48":
					return ddtae.stdcu;
				case "HR64x64":
					return ddtae.jkhjf;
				case "HR96x96":
					return ddtae.ymfrj;
				case "HR120x120":
					return ddtae.pxwiq;
				case "HR240x240":
					return ddtae.svemm;
				case "HR360x360":
					return ddtae.arttu;
				case "HR432x432":
					return ddtae.cxqyv;
				case "HR504x504":
					return ddtae.lergh;
				case "HR648x648":
					return ddtae.eofiu;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'UserPhotoSizeType'.", value));
		}
	}

	/// <summary>
	/// Maps four tokens onto woezc, from "NoReason" (uwmfy) through "MobileClientPerformance"
	/// (funfu). The prefix "OWA" is matched in capitals only.
	/// </summary>
	internal class DisableReasonTypeParser
	{
		public static woezc Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "NoReason")
				{
					return woezc.uwmfy;
				}
				if (text == "OutlookClientPerformance")
				{
					return woezc.iunlw;
				}
				if (text == "OWAClientPerformance")
				{
					return woezc.wjvgg;
				}
				if (text == "MobileClientPerformance")
				{
					return woezc.funfu;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'DisableReasonType'.", value));
		}
	}

	/// <summary>
	/// Maps the four tree-order and date-order tokens onto aucfl. For example,
	/// "DateOrderDescending" passes three failed tests and returns aucfl.fzsga.
	/// </summary>
	internal class ConversationNodeSortOrderParser
	{
		public static aucfl Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "TreeOrderAscending")
				{
					return aucfl.ncxea;
				}
				if (text == "TreeOrderDescending")
				{
					return aucfl.hcasi;
				}
				if (text == "DateOrderAscending")
				{
					return aucfl.ihndv;
				}
				if (text == "DateOrderDescending")
				{
					return aucfl.fzsga;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ConversationNodeSortOrder'.", value));
		}
	}

	/// <summary>
	/// Maps "Previous" to ggiea.mmxge and "Next" to ggiea.havuf. Any other input throws.
	/// </summary>
	internal class SearchPageDirectionTypeParser
	{
		public static ggiea Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Previous")
				{
					return ggiea.mmxge;
				}
				if (text == "Next")
				{
					return ggiea.havuf;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'SearchPageDirectionType'.", value));
		}
	}

	/// <summary>
	/// Maps "Create", "Update" and "Remove" onto ituml. "Update" also appears in
	/// CreateActionTypeParser, but each parser returns its own enum type, so the two never collide.
	/// </summary>
	internal class HoldActionTypeParser
	{
		public static ituml Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Create")
				{
					return ituml.urase;
				}
				if (text == "Update")
				{
					return ituml.llynn;
				}
				if (text == "Remove")
				{
					return ituml.letug;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'HoldActionType'.", value));
		}
	}

	/// <summary>
	/// A string switch over twelve item-kind tokens mapped onto bffwh. The spellings are exact:
	/// "Im" and "Rssfeeds" match, while "IM" or "RssFeeds" throw.
	/// </summary>
	internal class SearchItemKindTypeParser
	{
		public static bffwh Parse(string value)
		{
			string text = value;
			if (text != null)
			{
				switch (text)
				{
				case "Email":
					return bffwh.iafiq;
				case "Meetings":
					return bffwh.wjfta;
				case "Tasks":
					return bffwh.moenl;
				case "Notes":
					return bffwh.oqtix;
				case "Docs":
					return bffwh.prjre;
				case "Journals":
					return bffwh.udxvr;
				case "Contacts":
					return bffwh.tmnqa;
				case "Im":
					return bffwh.sppsc;
				case "Voicemail":
					return bffwh.wuvfh;
				case "Faxes":
					return bffwh.rhtmi;
				case "Posts":
					return bffwh.glwlr;
				case "Rssfeeds":
					return bffwh.qvjuc;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'SearchItemKindType'.", value));
		}
	}

	/// <summary>
	/// Maps "Summary" to vyhvx.edogh and "RecipientPath" to vyhvx.xmwrz. Any other input throws.
	/// </summary>
	internal class MessageTrackingReportTemplateTypeParser
	{
		public static vyhvx Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Summary")
				{
					return vyhvx.edogh;
				}
				if (text == "RecipientPath")
				{
					return vyhvx.xmwrz;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'MessageTrackingReportTemplateType'.", value));
		}
	}

	/// <summary>
	/// Maps four configuration tokens onto frfxj, from "MailTips" (svzop) to "PolicyNudges"
	/// (oftjy). Any other input throws.
	/// </summary>
	internal class ServiceConfigurationTypeParser
	{
		public static frfxj Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "MailTips")
				{
					return frfxj.svzop;
				}
				if (text == "UnifiedMessagingConfiguration")
				{
					return frfxj.berxy;
				}
				if (text == "ProtectionRules")
				{
					return frfxj.yasok;
				}
				if (text == "PolicyNudges")
				{
					return frfxj.oftjy;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ServiceConfigurationType'.", value));
		}
	}

	/// <summary>
	/// Maps "All", "Current" and "Old" to pgkgg.vsocs, kggod and iiuhk. Any other input throws.
	/// </summary>
	internal class GetRemindersTypeReminderTypeParser
	{
		public static pgkgg Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "All")
				{
					return pgkgg.vsocs;
				}
				if (text == "Current")
				{
					return pgkgg.kggod;
				}
				if (text == "Old")
				{
					return pgkgg.iiuhk;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'GetRemindersTypeReminderType'.", value));
		}
	}

	/// <summary>
	/// Maps four lifecycle tokens onto jbdgr. "PendingDelete" returns lwdar, and a spaced "Pending
	/// Delete" throws.
	/// </summary>
	internal class TeamMailboxLifecycleStateTypeParser
	{
		public static jbdgr Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Active")
				{
					return jbdgr.gxodi;
				}
				if (text == "Closed")
				{
					return jbdgr.yhyjv;
				}
				if (text == "Unlinked")
				{
					return jbdgr.ytdpt;
				}
				if (text == "PendingDelete")
				{
					return jbdgr.lwdar;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'TeamMailboxLifecycleStateType'.", value));
		}
	}

	/// <summary>
	/// Maps five tokens onto rmjov, ending with "All" (ioqlq). This "All" is a separate member from
	/// the "All" handled by other parsers in this file.
	/// </summary>
	internal class UserConfigurationPropertyTypeParser
	{
		public static rmjov Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Id")
				{
					return rmjov.varpo;
				}
				if (text == "Dictionary")
				{
					return rmjov.ztptf;
				}
				if (text == "XmlData")
				{
					return rmjov.rfulj;
				}
				if (text == "BinaryData")
				{
					return rmjov.dzvxu;
				}
				if (text == "All")
				{
					return rmjov.ioqlq;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'UserConfigurationPropertyType'.", value));
		}
	}

	/// <summary>
	/// Maps "Calendar" to rbmhz.cemcw and "Contacts" to rbmhz.lbzur. Any other input throws.
	/// </summary>
	internal class SharingDataTypeParser
	{
		public static rbmhz Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Calendar")
				{
					return rbmhz.cemcw;
				}
				if (text == "Contacts")
				{
					return rbmhz.lbzur;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'SharingDataType'.", value));
		}
	}

	/// <summary>
	/// Maps "NormalItems" to gzauq.dtshq and "NormalAndAssociatedItems" to gzauq.kaspa. Any other
	/// input throws.
	/// </summary>
	internal class SyncFolderItemsScopeTypeParser
	{
		public static gzauq Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "NormalItems")
				{
					return gzauq.dtshq;
				}
				if (text == "NormalAndAssociatedItems")
				{
					return gzauq.kaspa;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'SyncFolderItemsScopeType'.", value));
		}
	}

	/// <summary>
	/// The four tokens share prefixes. Because each test is whole-string equality,
	/// "ActiveDirectoryContacts" reaches rrbuq rather than stopping at the "ActiveDirectory" test,
	/// so the order of the tests does not affect the result.
	/// </summary>
	internal class ResolveNamesSearchScopeTypeParser
	{
		public static bfjrc Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "ActiveDirectory")
				{
					return bfjrc.fyzvf;
				}
				if (text == "ActiveDirectoryContacts")
				{
					return bfjrc.rrbuq;
				}
				if (text == "Contacts")
				{
					return bfjrc.funbx;
				}
				if (text == "ContactsActiveDirectory")
				{
					return bfjrc.bhzmu;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ResolveNamesSearchScopeType'.", value));
		}
	}

	/// <summary>
	/// Maps "Shallow" to tznri.wtyga and "Deep" to tznri.qgljb. "SoftDeleted", which the item and
	/// folder traversal parsers accept, throws here.
	/// </summary>
	internal class ConversationQueryTraversalTypeParser
	{
		public static tznri Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Shallow")
				{
					return tznri.wtyga;
				}
				if (text == "Deep")
				{
					return tznri.qgljb;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ConversationQueryTraversalType'.", value));
		}
	}

	/// <summary>
	/// A string switch over ten filter tokens mapped onto gagfb. "NoClutter" and "Clutter" are
	/// distinct cases, each matched in full.
	/// </summary>
	internal class ViewFilterTypeParser
	{
		public static gagfb Parse(string value)
		{
			string text = value;
			if (text != null)
			{
				switch (text)
				{
				case "All":
					return gagfb.juxit;
				case "Flagged":
					return gagfb.ihmtc;
				case "HasAttachment":
					return gagfb.dvjdo;
				case "ToOrCcMe":
					return gagfb.jmbsi;
				case "Unread":
					return gagfb.nmozx;
				case "TaskActive":
					return gagfb.zeqyn;
				case "TaskOverdue":
					return gagfb.qhsld;
				case "TaskCompleted":
					return gagfb.ajzoy;
				case "NoClutter":
					return gagfb.avmeb;
				case "Clutter":
					return gagfb.eyzup;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ViewFilterType'.", value));
		}
	}

	/// <summary>
	/// Maps "Shallow", "SoftDeleted" and "Associated" onto pkbco. "Deep" is not among them and
	/// throws.
	/// </summary>
	internal class ItemQueryTraversalTypeParser
	{
		public static pkbco Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Shallow")
				{
					return pkbco.efpjf;
				}
				if (text == "SoftDeleted")
				{
					return pkbco.dtdrb;
				}
				if (text == "Associated")
				{
					return pkbco.mvzma;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ItemQueryTraversalType'.", value));
		}
	}

	/// <summary>
	/// Maps three send options onto ygumj. The changed-recipient variants accepted by
	/// CalendarItemUpdateOperationTypeParser throw here.
	/// </summary>
	internal class CalendarItemCreateOrDeleteOperationTypeParser
	{
		public static ygumj Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "SendToNone")
				{
					return ygumj.kgrwu;
				}
				if (text == "SendOnlyToAll")
				{
					return ygumj.qryou;
				}
				if (text == "SendToAllAndSaveCopy")
				{
					return ygumj.leuja;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'CalendarItemCreateOrDeleteOperationType'.", value));
		}
	}

	/// <summary>
	/// Maps "AllOccurrences" to ebvce.feypx and "SpecifiedOccurrenceOnly" to ebvce.ughla. Any other
	/// input throws.
	/// </summary>
	internal class AffectedTaskOccurrencesTypeParser
	{
		public static ebvce Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "AllOccurrences")
				{
					return ebvce.feypx;
				}
				if (text == "SpecifiedOccurrenceOnly")
				{
					return ebvce.ughla;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'AffectedTaskOccurrencesType'.", value));
		}
	}

	/// <summary>
	/// Maps "NeverOverwrite", "AutoResolve" and "AlwaysOverwrite" to pccsm.xtzfc, pnpdj and fqiqa.
	/// Any other input throws.
	/// </summary>
	internal class ConflictResolutionTypeParser
	{
		public static pccsm Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "NeverOverwrite")
				{
					return pccsm.xtzfc;
				}
				if (text == "AutoResolve")
				{
					return pccsm.pnpdj;
				}
				if (text == "AlwaysOverwrite")
				{
					return pccsm.fqiqa;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ConflictResolutionType'.", value));
		}
	}

	/// <summary>
	/// Maps "SaveOnly", "SendOnly" and "SendAndSaveCopy" to cgkuk.ssjrz, sceqh and oaowc. Any other
	/// input throws.
	/// </summary>
	internal class MessageDispositionTypeParser
	{
		public static cgkuk Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "SaveOnly")
				{
					return cgkuk.ssjrz;
				}
				if (text == "SendOnly")
				{
					return cgkuk.sceqh;
				}
				if (text == "SendAndSaveCopy")
				{
					return cgkuk.oaowc;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'MessageDispositionType'.", value));
		}
	}

	/// <summary>
	/// Maps five send options onto bhxak, two more than the create-or-delete parser accepts. For
	/// example, "SendToChangedAndSaveCopy" is tested last and returns joqgs.
	/// </summary>
	internal class CalendarItemUpdateOperationTypeParser
	{
		public static bhxak Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "SendToNone")
				{
					return bhxak.vgoge;
				}
				if (text == "SendOnlyToAll")
				{
					return bhxak.dpuwr;
				}
				if (text == "SendOnlyToChanged")
				{
					return bhxak.kczuj;
				}
				if (text == "SendToAllAndSaveCopy")
				{
					return bhxak.ipmse;
				}
				if (text == "SendToChangedAndSaveCopy")
				{
					return bhxak.joqgs;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'CalendarItemUpdateOperationType'.", value));
		}
	}

	/// <summary>
	/// Maps "Shallow", "Deep" and "SoftDeleted" to eeyqo.eexhj, ksujk and fgizi. Any other input
	/// throws.
	/// </summary>
	internal class FolderQueryTraversalTypeParser
	{
		public static eeyqo Parse(string value)
		{
			string text;
			if ((text = value) != null)
			{
				if (text == "Shallow")
				{
					return eeyqo.eexhj;
				}
				if (text == "Deep")
				{
					return eeyqo.ksujk;
				}
				if (text == "SoftDeleted")
				{
					return eeyqo.fgizi;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'FolderQueryTraversalType'.", value));
		}
	}

	/// <summary>
	/// A string switch over seven version tokens mapped onto kmxfk. A service-pack token must use
	/// the exact underscore form shown in its case label, and any other spelling throws.
	/// </summary>
	internal class ExchangeVersionTypeParser
	{
		public static kmxfk Parse(string value)
		{
			string text = value;
			if (text != null)
			{
				switch (text)
				{
				case "Exchange2007":
					return kmxfk.iwqwg;
				case "Exchange2007_SP1":
					return kmxfk.uqhbc;
				case "Exchange2010":
					return kmxfk.uxkad;
				case "Exchange2010_SP1":
					return kmxfk.xxuzg;
				case "Exchange2010_SP2":
					return kmxfk.wtika;
				case "Exchange2013":
					return kmxfk.qktwf;
				case "Exchange2013_SP1":
					return kmxfk.nowdu;
				}
			}
			throw new InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ExchangeVersionType'.", value));
		}
	}
}
