/*
 * Maps internal enumeration values to the fixed text tokens of an XML web-service protocol, with
 * one small static class per enumeration. Each class has a Write method that emits the token
 * through XmlWriter.WriteValue at the writer's current position, and a ToText method that returns
 * the same token as a string. The two methods of a class share no state and can be called in any
 * order. They agree only because their switch statements list the same members with the same
 * strings. A value that matches no case, such as an integer cast to the enum type, ends in
 * ArgumentOutOfRangeException.
 */
using System;
using System.Globalization;
using System.Security.Principal;
using System.Xml;
using Rebex.Mail;
using Rebex;

namespace gnyis
{
/// <summary>
/// Converts photo-size members to tokens of the form HR&lt;width&gt;x&lt;height&gt;. All nine
/// listed sizes are square, so skpol.frlbk becomes HR120x120 and skpol.injcr becomes HR648x648.
/// </summary>
internal class UserPhotoSizeConverter
{

	/// <summary>
	/// Writes the token as content of whatever the caller has already opened, either an element or
	/// an attribute. The method writes no start or end tags, so the caller must open and close the
	/// target around this call.
	/// </summary>
	public static void Write(XmlWriter p0, skpol p1) 
	{
		// Each case returns right after its single WriteValue call, so a successful call writes
		// exactly one token. No case falls through into the next one.
		switch (p1) {
			case skpol.rouwz:
				p0.WriteValue(@"HR48x48");
				return;
			case skpol.nljbe:
				p0.WriteValue(@"HR64x64");
				return;
			case skpol.gwtua:
				p0.WriteValue(@"HR96x96");
				return;
			case skpol.frlbk:
				p0.WriteValue(@"HR120x120");
				return;
			case skpol.nvmme:
				p0.WriteValue(@"HR240x240");
				return;
			case skpol.zbolq:
				p0.WriteValue(@"HR360x360");
				return;
			case skpol.verwg:
				p0.WriteValue(@"HR432x432");
				return;
			case skpol.vgbpp:
				p0.WriteValue(@"HR504x504");
				return;
			case skpol.injcr:
				p0.WriteValue(@"HR648x648");
				return;
			default:
				// Any skpol value without a case throws before anything reaches the writer, so the
				// XML output is left unchanged. The message is built by gliwq.golsa from the
				// format text and the rejected value.
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	/// <summary>
	/// Returns the string that Write would emit for the same member, for callers that need the
	/// token outside an XmlWriter. If a member is added, both switches must gain the same case, or
	/// the two forms of output will disagree.
	/// </summary>
	public static string ToText(skpol p0)
	{
		switch (p0) {
			case skpol.rouwz:
				return @"HR48x48";
			case skpol.nljbe:
				return @"HR64x64";
			case skpol.gwtua:
				return @"HR96x96";
			case skpol.frlbk:
				return @"HR120x120";
			case skpol.nvmme:
				return @"HR240x240";
			case skpol.zbolq:
				return @"HR360x360";
			case skpol.verwg:
				return @"HR432x432";
			case skpol.vgbpp:
				return @"HR504x504";
			case skpol.injcr:
				return @"HR648x648";
			default:
				// Matches the rejection in Write: an unlisted value throws here rather than
				// returning null or an empty string.
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Maps four reason members to tokens. stvyc.jhtyy yields NoReason, and the other three each yield
/// a token ending in ClientPerformance.
/// </summary>
internal class PerformanceReasonConverter
{

	public static void Write(XmlWriter p0, stvyc p1) 
	{
		switch (p1) {
			case stvyc.jhtyy:
				p0.WriteValue(@"NoReason");
				return;
			case stvyc.dfmnm:
				p0.WriteValue(@"OutlookClientPerformance");
				return;
			case stvyc.nxizd:
				p0.WriteValue(@"OWAClientPerformance");
				return;
			case stvyc.ogupn:
				p0.WriteValue(@"MobileClientPerformance");
				return;
			default:
				// A numeric stvyc outside the four listed members is rejected here, and nothing is
				// written.
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	/// <summary>
	/// Text counterpart of Write. For example, stvyc.ogupn returns MobileClientPerformance in both
	/// methods.
	/// </summary>
	public static string ToText(stvyc p0)
	{
		switch (p0) {
			case stvyc.jhtyy:
				return @"NoReason";
			case stvyc.dfmnm:
				return @"OutlookClientPerformance";
			case stvyc.nxizd:
				return @"OWAClientPerformance";
			case stvyc.ogupn:
				return @"MobileClientPerformance";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Converts four sort-order members. Each token joins an ordering basis, tree or date, with a
/// direction, so jtuda.emeow gives DateOrderAscending and jtuda.iryqv gives TreeOrderDescending.
/// </summary>
internal class ConversationSortOrderConverter
{

	public static void Write(XmlWriter p0, jtuda p1) 
	{
		switch (p1) {
			case jtuda.rxsks:
				p0.WriteValue(@"TreeOrderAscending");
				return;
			case jtuda.iryqv:
				p0.WriteValue(@"TreeOrderDescending");
				return;
			case jtuda.emeow:
				p0.WriteValue(@"DateOrderAscending");
				return;
			case jtuda.pkbam:
				p0.WriteValue(@"DateOrderDescending");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	/// <summary>
	/// The tokens must stay identical to those in Write above, letter case included, because XML
	/// text is compared case-sensitively.
	/// </summary>
	public static string ToText(jtuda p0)
	{
		switch (p0) {
			case jtuda.rxsks:
				return @"TreeOrderAscending";
			case jtuda.iryqv:
				return @"TreeOrderDescending";
			case jtuda.emeow:
				return @"DateOrderAscending";
			case jtuda.pkbam:
				return @"DateOrderDescending";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// A two-member mapping: jcric.qdcaj writes Previous and jcric.rcbrl writes Next. Any other numeric
/// jcric value throws.
/// </summary>
internal class NavigationDirectionConverter
{

	public static void Write(XmlWriter p0, jcric p1) 
	{
		switch (p1) {
			case jcric.qdcaj:
				p0.WriteValue(@"Previous");
				return;
			case jcric.rcbrl:
				p0.WriteValue(@"Next");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(jcric p0)
	{
		switch (p0) {
			case jcric.qdcaj:
				return @"Previous";
			case jcric.rcbrl:
				return @"Next";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Three operation members map to Create, Update and Remove. There is no token for a default or
/// unset member, so such a value throws.
/// </summary>
internal class OperationTypeConverter
{

	public static void Write(XmlWriter p0, vjutf p1) 
	{
		switch (p1) {
			case vjutf.ljqbh:
				p0.WriteValue(@"Create");
				return;
			case vjutf.qbcve:
				p0.WriteValue(@"Update");
				return;
			case vjutf.wyyjx:
				p0.WriteValue(@"Remove");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(vjutf p0)
	{
		switch (p0) {
			case vjutf.ljqbh:
				return @"Create";
			case vjutf.qbcve:
				return @"Update";
			case vjutf.wyyjx:
				return @"Remove";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Twelve category members map to tokens whose capitalisation is kept exactly as listed, such as Im
/// and Rssfeeds. Output text is case-sensitive, so changing a letter's case changes what is
/// written.
/// </summary>
internal class ItemCategoryConverter
{

	/// <summary>
	/// Writes one category per call. A caller that needs several categories calls this once for
	/// each value, inside whatever elements it opens.
	/// </summary>
	public static void Write(XmlWriter p0, ghpad p1) 
	{
		switch (p1) {
			case ghpad.xaiqg:
				p0.WriteValue(@"Email");
				return;
			case ghpad.bkweu:
				p0.WriteValue(@"Meetings");
				return;
			case ghpad.wyxse:
				p0.WriteValue(@"Tasks");
				return;
			case ghpad.ekegh:
				p0.WriteValue(@"Notes");
				return;
			case ghpad.puitc:
				p0.WriteValue(@"Docs");
				return;
			case ghpad.oxzkf:
				p0.WriteValue(@"Journals");
				return;
			case ghpad.nzgjg:
				p0.WriteValue(@"Contacts");
				return;
			case ghpad.obnih:
				p0.WriteValue(@"Im");
				return;
			case ghpad.fopvn:
				p0.WriteValue(@"Voicemail");
				return;
			case ghpad.wuqgx:
				p0.WriteValue(@"Faxes");
				return;
			case ghpad.vzutw:
				p0.WriteValue(@"Posts");
				return;
			case ghpad.oambm:
				p0.WriteValue(@"Rssfeeds");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	/// <summary>
	/// Returns the same twelve strings as Write. Tokens are distinct within this class, so each
	/// token identifies exactly one ghpad member.
	/// </summary>
	public static string ToText(ghpad p0)
	{
		switch (p0) {
			case ghpad.xaiqg:
				return @"Email";
			case ghpad.bkweu:
				return @"Meetings";
			case ghpad.wyxse:
				return @"Tasks";
			case ghpad.ekegh:
				return @"Notes";
			case ghpad.puitc:
				return @"Docs";
			case ghpad.oxzkf:
				return @"Journals";
			case ghpad.nzgjg:
				return @"Contacts";
			case ghpad.obnih:
				return @"Im";
			case ghpad.fopvn:
				return @"Voicemail";
			case ghpad.wuqgx:
				return @"Faxes";
			case ghpad.vzutw:
				return @"Posts";
			case ghpad.oambm:
				return @"Rssfeeds";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Two detail levels: ajpdr.htljr writes Summary and ajpdr.ztqpp writes RecipientPath.
/// </summary>
internal class ExpansionDetailConverter
{

	public static void Write(XmlWriter p0, ajpdr p1) 
	{
		switch (p1) {
			case ajpdr.htljr:
				p0.WriteValue(@"Summary");
				return;
			case ajpdr.ztqpp:
				p0.WriteValue(@"RecipientPath");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(ajpdr p0)
	{
		switch (p0) {
			case ajpdr.htljr:
				return @"Summary";
			case ajpdr.ztqpp:
				return @"RecipientPath";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Four configuration-section members map to tokens. Each call emits a single section name, and
/// combining several names is left to the caller.
/// </summary>
internal class ServiceConfigurationConverter
{

	public static void Write(XmlWriter p0, ymakw p1) 
	{
		switch (p1) {
			case ymakw.xqqqe:
				p0.WriteValue(@"MailTips");
				return;
			case ymakw.bsqhi:
				p0.WriteValue(@"UnifiedMessagingConfiguration");
				return;
			case ymakw.wtsbg:
				p0.WriteValue(@"ProtectionRules");
				return;
			case ymakw.bdamw:
				p0.WriteValue(@"PolicyNudges");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(ymakw p0)
	{
		switch (p0) {
			case ymakw.xqqqe:
				return @"MailTips";
			case ymakw.bsqhi:
				return @"UnifiedMessagingConfiguration";
			case ymakw.wtsbg:
				return @"ProtectionRules";
			case ymakw.bdamw:
				// Like every converter here, this one has no fallback token: an unlisted ymakw
				// value throws instead of being written as an empty string.
				return @"PolicyNudges";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Three scope members map to All, Current and Old. The token All also appears in other converters,
/// but there it belongs to different enum types.
/// </summary>
internal class ItemVersionScopeConverter
{

	public static void Write(XmlWriter p0, vzdef p1) 
	{
		switch (p1) {
			case vzdef.rudgt:
				p0.WriteValue(@"All");
				return;
			case vzdef.hwrka:
				p0.WriteValue(@"Current");
				return;
			case vzdef.afjnp:
				p0.WriteValue(@"Old");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(vzdef p0)
	{
		switch (p0) {
			case vzdef.rudgt:
				return @"All";
			case vzdef.hwrka:
				return @"Current";
			case vzdef.afjnp:
				return @"Old";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Four link-state members map to Active, Closed, Unlinked and PendingDelete.
/// </summary>
internal class LinkStateConverter
{

	public static void Write(XmlWriter p0, cowtw p1) 
	{
		switch (p1) {
			case cowtw.rvkse:
				p0.WriteValue(@"Active");
				return;
			case cowtw.mrpvo:
				p0.WriteValue(@"Closed");
				return;
			case cowtw.gjvpa:
				p0.WriteValue(@"Unlinked");
				return;
			case cowtw.njcxo:
				p0.WriteValue(@"PendingDelete");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	/// <summary>
	/// Text form of the link state. It must be extended together with Write whenever cowtw gains a
	/// member.
	/// </summary>
	public static string ToText(cowtw p0)
	{
		switch (p0) {
			case cowtw.rvkse:
				return @"Active";
			case cowtw.mrpvo:
				return @"Closed";
			case cowtw.gjvpa:
				return @"Unlinked";
			case cowtw.njcxo:
				return @"PendingDelete";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Five property members are mapped, and iwhqa.jtvzh writes All as a member of its own. The switch
/// tests for equality, so a value equal to none of the five, such as a bitwise combination of
/// members if the enum allows one, has no case and throws.
/// </summary>
internal class UserConfigurationPropertiesConverter
{

	public static void Write(XmlWriter p0, iwhqa p1) 
	{
		switch (p1) {
			case iwhqa.ydbxw:
				p0.WriteValue(@"Id");
				return;
			case iwhqa.piviw:
				p0.WriteValue(@"Dictionary");
				return;
			case iwhqa.lsqvc:
				p0.WriteValue(@"XmlData");
				return;
			case iwhqa.eajbl:
				p0.WriteValue(@"BinaryData");
				return;
			case iwhqa.jtvzh:
				p0.WriteValue(@"All");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(iwhqa p0)
	{
		switch (p0) {
			case iwhqa.ydbxw:
				return @"Id";
			case iwhqa.piviw:
				return @"Dictionary";
			case iwhqa.lsqvc:
				return @"XmlData";
			case iwhqa.eajbl:
				return @"BinaryData";
			case iwhqa.jtvzh:
				return @"All";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Two folder kinds: evmys.xktbj writes Calendar and evmys.obanx writes Contacts.
/// </summary>
internal class FolderKindConverter
{

	public static void Write(XmlWriter p0, evmys p1) 
	{
		switch (p1) {
			case evmys.xktbj:
				p0.WriteValue(@"Calendar");
				return;
			case evmys.obanx:
				p0.WriteValue(@"Contacts");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(evmys p0)
	{
		switch (p0) {
			case evmys.xktbj:
				return @"Calendar";
			case evmys.obanx:
				return @"Contacts";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Two sync scopes: mnfcl.toptj writes NormalItems and mnfcl.kncrm writes NormalAndAssociatedItems.
/// </summary>
internal class SyncScopeConverter
{

	public static void Write(XmlWriter p0, mnfcl p1) 
	{
		switch (p1) {
			case mnfcl.toptj:
				p0.WriteValue(@"NormalItems");
				return;
			case mnfcl.kncrm:
				p0.WriteValue(@"NormalAndAssociatedItems");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(mnfcl p0)
	{
		switch (p0) {
			case mnfcl.toptj:
				return @"NormalItems";
			case mnfcl.kncrm:
				return @"NormalAndAssociatedItems";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Four lookup-scope members are mapped. bbqrk and ghbzg produce tokens built from the same two
/// words in opposite order, so swapping those cases would silently reverse the meaning.
/// </summary>
internal class ResolveNamesScopeConverter
{

	public static void Write(XmlWriter p0, emtxj p1) 
	{
		switch (p1) {
			case emtxj.vnjwh:
				p0.WriteValue(@"ActiveDirectory");
				return;
			case emtxj.bbqrk:
				p0.WriteValue(@"ActiveDirectoryContacts");
				return;
			case emtxj.oyqlf:
				p0.WriteValue(@"Contacts");
				return;
			case emtxj.ghbzg:
				p0.WriteValue(@"ContactsActiveDirectory");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	/// <summary>
	/// The same four strings as Write, in the same order of cases.
	/// </summary>
	public static string ToText(emtxj p0)
	{
		switch (p0) {
			case emtxj.vnjwh:
				return @"ActiveDirectory";
			case emtxj.bbqrk:
				return @"ActiveDirectoryContacts";
			case emtxj.oyqlf:
				return @"Contacts";
			case emtxj.ghbzg:
				return @"ContactsActiveDirectory";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Two traversal depths for this enum: fqdtg.wbhyu writes Shallow and fqdtg.zvotp writes Deep.
/// </summary>
internal class SearchFolderTraversalConverter
{

	public static void Write(XmlWriter p0, fqdtg p1) 
	{
		switch (p1) {
			case fqdtg.wbhyu:
				p0.WriteValue(@"Shallow");
				return;
			case fqdtg.zvotp:
				p0.WriteValue(@"Deep");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(fqdtg p0)
	{
		switch (p0) {
			case fqdtg.wbhyu:
				return @"Shallow";
			case fqdtg.zvotp:
				return @"Deep";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Ten filter members map to tokens. rwbqb.pxmje writes All, and the three task filters share the
/// prefix Task, for example rwbqb.aijxt writes TaskOverdue.
/// </summary>
internal class ViewFilterConverter
{

	public static void Write(XmlWriter p0, rwbqb p1) 
	{
		switch (p1) {
			case rwbqb.pxmje:
				p0.WriteValue(@"All");
				return;
			case rwbqb.fwmeo:
				p0.WriteValue(@"Flagged");
				return;
			case rwbqb.otwby:
				p0.WriteValue(@"HasAttachment");
				return;
			case rwbqb.umdxw:
				p0.WriteValue(@"ToOrCcMe");
				return;
			case rwbqb.ntoze:
				p0.WriteValue(@"Unread");
				return;
			case rwbqb.nhdcx:
				p0.WriteValue(@"TaskActive");
				return;
			case rwbqb.aijxt:
				p0.WriteValue(@"TaskOverdue");
				return;
			case rwbqb.dvhii:
				p0.WriteValue(@"TaskCompleted");
				return;
			case rwbqb.dtetz:
				p0.WriteValue(@"NoClutter");
				return;
			case rwbqb.alabk:
				p0.WriteValue(@"Clutter");
				return;
			default:
				// An unlisted rwbqb value reaches this line and throws without writing anything.
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	/// <summary>
	/// Returns the filter token. All ten strings are distinct, so each one identifies a single
	/// rwbqb member.
	/// </summary>
	public static string ToText(rwbqb p0)
	{
		switch (p0) {
			case rwbqb.pxmje:
				return @"All";
			case rwbqb.fwmeo:
				return @"Flagged";
			case rwbqb.otwby:
				return @"HasAttachment";
			case rwbqb.umdxw:
				return @"ToOrCcMe";
			case rwbqb.ntoze:
				return @"Unread";
			case rwbqb.nhdcx:
				return @"TaskActive";
			case rwbqb.aijxt:
				return @"TaskOverdue";
			case rwbqb.dvhii:
				return @"TaskCompleted";
			case rwbqb.dtetz:
				return @"NoClutter";
			case rwbqb.alabk:
				return @"Clutter";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Three traversal members: Shallow, SoftDeleted and Associated. Unlike the folder-query converter
/// below, this enum has no Deep token.
/// </summary>
internal class ItemQueryTraversalConverter
{

	public static void Write(XmlWriter p0, qfqjs p1) 
	{
		switch (p1) {
			case qfqjs.dmfoe:
				p0.WriteValue(@"Shallow");
				return;
			case qfqjs.vdksx:
				p0.WriteValue(@"SoftDeleted");
				return;
			case qfqjs.htmyv:
				p0.WriteValue(@"Associated");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(qfqjs p0)
	{
		switch (p0) {
			case qfqjs.dmfoe:
				return @"Shallow";
			case qfqjs.vdksx:
				return @"SoftDeleted";
			case qfqjs.htmyv:
				return @"Associated";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Three notification modes: ttnor.xggme writes SendToNone, ttnor.zybyh writes SendOnlyToAll and
/// ttnor.sugjz writes SendToAllAndSaveCopy.
/// </summary>
internal class CancellationNotificationConverter
{

	public static void Write(XmlWriter p0, ttnor p1) 
	{
		switch (p1) {
			case ttnor.xggme:
				p0.WriteValue(@"SendToNone");
				return;
			case ttnor.zybyh:
				p0.WriteValue(@"SendOnlyToAll");
				return;
			case ttnor.sugjz:
				p0.WriteValue(@"SendToAllAndSaveCopy");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(ttnor p0)
	{
		switch (p0) {
			case ttnor.xggme:
				return @"SendToNone";
			case ttnor.zybyh:
				return @"SendOnlyToAll";
			case ttnor.sugjz:
				return @"SendToAllAndSaveCopy";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Two scopes: ykdey.ufxlb writes AllOccurrences and ykdey.zktvw writes SpecifiedOccurrenceOnly.
/// </summary>
internal class AffectedOccurrencesConverter
{

	public static void Write(XmlWriter p0, ykdey p1) 
	{
		switch (p1) {
			case ykdey.ufxlb:
				p0.WriteValue(@"AllOccurrences");
				return;
			case ykdey.zktvw:
				p0.WriteValue(@"SpecifiedOccurrenceOnly");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(ykdey p0)
	{
		switch (p0) {
			case ykdey.ufxlb:
				return @"AllOccurrences";
			case ykdey.zktvw:
				return @"SpecifiedOccurrenceOnly";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Three conflict modes, ordered from NeverOverwrite through AutoResolve to AlwaysOverwrite.
/// </summary>
internal class ConflictResolutionConverter
{

	public static void Write(XmlWriter p0, ytxzm p1) 
	{
		switch (p1) {
			case ytxzm.jftev:
				p0.WriteValue(@"NeverOverwrite");
				return;
			case ytxzm.oeygl:
				p0.WriteValue(@"AutoResolve");
				return;
			case ytxzm.mgtba:
				p0.WriteValue(@"AlwaysOverwrite");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(ytxzm p0)
	{
		switch (p0) {
			case ytxzm.jftev:
				return @"NeverOverwrite";
			case ytxzm.oeygl:
				return @"AutoResolve";
			case ytxzm.mgtba:
				return @"AlwaysOverwrite";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Three disposition members map to SaveOnly, SendOnly and SendAndSaveCopy.
/// </summary>
internal class MessageDispositionConverter
{

	public static void Write(XmlWriter p0, ufrsm p1) 
	{
		switch (p1) {
			case ufrsm.bczvn:
				p0.WriteValue(@"SaveOnly");
				return;
			case ufrsm.mnxxh:
				p0.WriteValue(@"SendOnly");
				return;
			case ufrsm.fgzjc:
				p0.WriteValue(@"SendAndSaveCopy");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(ufrsm p0)
	{
		switch (p0) {
			case ufrsm.bczvn:
				return @"SaveOnly";
			case ufrsm.mnxxh:
				return @"SendOnly";
			case ufrsm.fgzjc:
				return @"SendAndSaveCopy";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Five update modes are mapped. Three of the tokens are the same strings used by
/// CancellationNotificationConverter, but this class takes its own enum drauu, so a ttnor value
/// cannot be passed here without a cast.
/// </summary>
internal class InvitationUpdateModeConverter
{

	public static void Write(XmlWriter p0, drauu p1) 
	{
		switch (p1) {
			case drauu.hlfbn:
				p0.WriteValue(@"SendToNone");
				return;
			case drauu.qwdfw:
				p0.WriteValue(@"SendOnlyToAll");
				return;
			case drauu.ltshh:
				p0.WriteValue(@"SendOnlyToChanged");
				return;
			case drauu.wshtg:
				p0.WriteValue(@"SendToAllAndSaveCopy");
				return;
			case drauu.qgkey:
				p0.WriteValue(@"SendToChangedAndSaveCopy");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	/// <summary>
	/// Text form for the five drauu members. The two SendToChanged variants exist only in this
	/// converter.
	/// </summary>
	public static string ToText(drauu p0)
	{
		switch (p0) {
			case drauu.hlfbn:
				return @"SendToNone";
			case drauu.qwdfw:
				return @"SendOnlyToAll";
			case drauu.ltshh:
				return @"SendOnlyToChanged";
			case drauu.wshtg:
				return @"SendToAllAndSaveCopy";
			case drauu.qgkey:
				return @"SendToChangedAndSaveCopy";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Three traversal members: qvebl.snubo writes Shallow, qvebl.bnhia writes Deep and qvebl.wbxcf
/// writes SoftDeleted.
/// </summary>
internal class FolderQueryTraversalConverter
{

	public static void Write(XmlWriter p0, qvebl p1) 
	{
		switch (p1) {
			case qvebl.snubo:
				p0.WriteValue(@"Shallow");
				return;
			case qvebl.bnhia:
				p0.WriteValue(@"Deep");
				return;
			case qvebl.wbxcf:
				p0.WriteValue(@"SoftDeleted");
				return;
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	public static string ToText(qvebl p0)
	{
		switch (p0) {
			case qvebl.snubo:
				return @"Shallow";
			case qvebl.bnhia:
				return @"Deep";
			case qvebl.wbxcf:
				return @"SoftDeleted";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}

/// <summary>
/// Seven version members map to version tokens, listed in ascending order. Service-pack variants
/// append _SP1 or _SP2 to a base token, so mtusy.kezvd writes the token of mtusy.nzgcz followed by
/// _SP1.
/// </summary>
internal class ExchangeVersionConverter
{

	/// <summary>
	/// Writes the version token at the writer's current position. As with the other converters, the
	/// caller must already have opened the element or attribute that receives it.
	/// </summary>
	public static void Write(XmlWriter p0, mtusy p1) 
	{
		switch (p1) {
			case mtusy.twcql:
				p0.WriteValue(@"Exchange2007");
				return;
			case mtusy.cyzqy:
				p0.WriteValue(@"Exchange2007_SP1");
				return;
			case mtusy.nzgcz:
				p0.WriteValue(@"Exchange2010");
				return;
			case mtusy.kezvd:
				p0.WriteValue(@"Exchange2010_SP1");
				return;
			case mtusy.dajfu:
				p0.WriteValue(@"Exchange2010_SP2");
				return;
			case mtusy.qrdvs:
				p0.WriteValue(@"Exchange2013");
				return;
			case mtusy.fbbfw:
				p0.WriteValue(@"Exchange2013_SP1");
				return;
			default:
				// A version member with no case here throws, so adding an mtusy member without
				// extending this switch makes every Write call for that member fail.
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p1));
		}
	}

	/// <summary>
	/// Returns the same seven version strings as Write, for use where an XmlWriter is not involved.
	/// </summary>
	public static string ToText(mtusy p0)
	{
		switch (p0) {
			case mtusy.twcql:
				return @"Exchange2007";
			case mtusy.cyzqy:
				return @"Exchange2007_SP1";
			case mtusy.nzgcz:
				return @"Exchange2010";
			case mtusy.kezvd:
				return @"Exchange2010_SP1";
			case mtusy.dajfu:
				return @"Exchange2010_SP2";
			case mtusy.qrdvs:
				return @"Exchange2013";
			case mtusy.fbbfw:
				return @"Exchange2013_SP1";
			default:
				throw new ArgumentOutOfRangeException("value", gliwq.golsa(@"Argument value '{0}' is out of range of valid values.", p0));
		}
	}
}


}
