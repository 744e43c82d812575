/*
 * Sends EWS SOAP actions over an HTTP client and turns each reply into a typed result or an
 * EwsException. Every public action method hands its action name and request to Invoke. Invoke
 * looks up the header kinds registered for that action in a static table shared by all instances
 * and filled once. It serializes the request with the matching SOAP headers, sets the HTTP headers
 * and posts the body. It then deserializes the reply, keeps any new Exchange cookie and TLS
 * session for later calls, and overwrites ServerVersionInfo. Non-OK replies go through
 * GetResponseStream, which builds the error message from the status, WWW-Authenticate,
 * x-ms-diagnostics or a SOAP fault.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace xxeeh
{
  /// <summary>
  /// Per-instance settings (token, cookie, timeout, header objects) are read afresh on every
  /// Invoke, so changing them between calls affects only later requests. The action-to-header table
  /// is static and shared across all instances.
  /// </summary>
  internal class EwsSoapClient : IDisposable
  {
    /// <summary>
    /// Capacity passed to the kwkje stream that holds the serialized request body in Invoke.
    /// </summary>
    private const int InitialBufferSize = 16384;
    /// <summary>
    /// Used both to write the outgoing Cookie header and to find the value inside Set-Cookie
    /// headers, so both directions depend on this exact, case-sensitive text.
    /// </summary>
    private const string ExchangeCookiePrefix = "exchangecookie=";
    /// <summary>
    /// Label used in the debug log entry written when TryStoreCookie stores a changed cookie value.
    /// </summary>
    private const string ExchangeCookieName = "Exchange cookie";
    /// <summary>
    /// Guards the lazy creation and filling of actionHeaders in the constructor, so concurrent
    /// constructors build the table only once.
    /// </summary>
    private static readonly object syncRoot = new object();
    /// <summary>
    /// Maps an action name to the header kinds its SOAP envelope may carry, in registration order.
    /// GetHeaders uses the Dictionary indexer, so invoking an action that was never registered
    /// throws KeyNotFoundException.
    /// </summary>
    private static Dictionary<string, sqfyi[]> actionHeaders;
    /// <summary>
    /// When non-null, it is assigned to the client before each request and replaced by the session
    /// the client reports afterwards. When null, no session is set and none is captured.
    /// </summary>
    private TlsSession tlsSession;
    private bool logActions;
    private string oauthToken;
    private string exchangeCookie;
    /// <summary>
    /// A negative value disables the check. Otherwise a body whose byte length exceeds it sets
    /// jtjhk on the client. With the default 0, any non-empty body qualifies: for example, 500 &gt;
    /// 0 sets jtjhk.
    /// </summary>
    private int largeRequestThreshold;
    /// <summary>
    /// Copied to the client's rhqdo on every Invoke, so a change takes effect on the next request.
    /// </summary>
    private int timeout;
    private System.Net.WebHeaderCollection customHeaders;
    private bool closeConnectionAfterRequest;
    /// <summary>
    /// Assigned to the client's vxhnx only when the request does not take the large-request path.
    /// </summary>
    private bool smallRequestSetting;
    private readonly innng httpClient;
    private readonly string servicePath;
    private readonly zzvrg logger;
    /// <summary>
    /// Each of these header objects is added to the SOAP envelope only when it is non-null and its
    /// kind is registered for the action. Impersonation also supplies the X-AnchorMailbox HTTP
    /// header. ServerVersionInfo is overwritten by each successful response parse.
    /// </summary>
    public fqpkm Impersonation;
    public kopnp MailboxCulture;
    public loffy RequestServerVersion;
    public ylfei ServerVersionInfo;
    public nczix TimeZoneContext;
    public wnlqy ManagementRole;
    public ueatv DateTimePrecision;

    /// <summary>
    /// Each wrapper passes a literal action name that must equal a key registered in
    /// RegisterActions. The name also becomes the SOAPAction suffix, and Invoke&lt;T&gt;
    /// deserializes the reply into the wrapper's return type.
    /// </summary>
    public dwowt SyncFolderItems(zsrlv request) => this.Invoke<dwowt>("SyncFolderItems", request);

    public pamdx MarkAllItemsAsRead(rkvzg request) => this.Invoke<pamdx>("MarkAllItemsAsRead", request);

    public mxrxm SetUserOofSettings(yuzen request) => this.Invoke<mxrxm>("SetUserOofSettings", request);

    public rhmyq MoveItem(aoqdn request) => this.Invoke<rhmyq>("MoveItem", request);

    public nojnq GetRooms(ktnsj request) => this.Invoke<nojnq>("GetRooms", request);

    public lkotq GetEvents(ubfck request) => this.Invoke<lkotq>("GetEvents", request);

    public xhrxv CreateManagedFolder(eioai request) => this.Invoke<xhrxv>("CreateManagedFolder", request);

    public bcdai FindPeople(hetly request) => this.Invoke<bcdai>("FindPeople", request);

    public tiejc ConvertId(rkpap request) => this.Invoke<tiejc>("ConvertId", request);

    public umapx ResolveNames(iyrba request) => this.Invoke<umapx>("ResolveNames", request);

    public amsbo GetRoomLists(asrun request) => this.Invoke<amsbo>("GetRoomLists", request);

    public plseq FindMessageTrackingReport(ogsfb request) => this.Invoke<plseq>("FindMessageTrackingReport", request);

    public yownz GetUserAvailability(xnbqs request) => this.Invoke<yownz>("GetUserAvailability", request);

    public gphjh InstallApp(prnxm request) => this.Invoke<gphjh>("InstallApp", request);

    public plfme ExportItems(gdjgj request) => this.Invoke<plfme>("ExportItems", request);

    public rvzus RemoveDelegate(epuol request) => this.Invoke<rvzus>("RemoveDelegate", request);

    public qbqfq GetDiscoverySearchConfiguration(egaem request) => this.Invoke<qbqfq>("GetDiscoverySearchConfiguration", request);

    public tktsh RemoveImGroup(ymxma request) => this.Invoke<tktsh>("RemoveImGroup", request);

    public nyzxr DisableApp(gvikn request) => this.Invoke<nyzxr>("DisableApp", request);

    public hywfb CreateUserConfiguration(ybdqt request) => this.Invoke<hywfb>("CreateUserConfiguration", request);

    public pasop SendItem(gdavw request) => this.Invoke<pasop>("SendItem", request);

    public uvvee CreateFolderPath(egsbn request) => this.Invoke<uvvee>("CreateFolderPath", request);

    public lpmgg MarkAsJunk(hmvyf request) => this.Invoke<lpmgg>("MarkAsJunk", request);

    public iqwsz GetSharingFolder(ssydo request) => this.Invoke<iqwsz>("GetSharingFolder", request);

    public ybdht UpdateItem(sxmuw request) => this.Invoke<ybdht>("UpdateItem", request);

    public wvcpu DeleteItem(fwtbb request) => this.Invoke<wvcpu>("DeleteItem", request);

    public eszth CopyFolder(yhbda request) => this.Invoke<eszth>("CopyFolder", request);

    public yjdqg GetItem(agcuq request) => this.Invoke<yjdqg>("GetItem", request);

    public uylnv ArchiveItem(ppjfw request) => this.Invoke<uylnv>("ArchiveItem", request);

    public aovps DeleteUserConfiguration(iplpq request) => this.Invoke<aovps>("DeleteUserConfiguration", request);

    public crhgv RemoveImContactFromGroup(tdwvp request) => this.Invoke<crhgv>("RemoveImContactFromGroup", request);

    public nqfak UpdateInboxRules(atcgs request) => this.Invoke<nqfak>("UpdateInboxRules", request);

    public zyhad GetServerTimeZones(daxod request) => this.Invoke<zyhad>("GetServerTimeZones", request);

    public ndfgq ApplyConversationAction(tccnh request) => this.Invoke<ndfgq>("ApplyConversationAction", request);

    public flehy SetHoldOnMailboxes(ozwgo request) => this.Invoke<flehy>("SetHoldOnMailboxes", request);

    public nhxkz UploadItems(kobqx request) => this.Invoke<nhxkz>("UploadItems", request);

    public mbrpx RemoveContactFromImList(wpfnk request) => this.Invoke<mbrpx>("RemoveContactFromImList", request);

    public tqsme MoveFolder(gakck request) => this.Invoke<tqsme>("MoveFolder", request);

    public fkjou GetDelegate(mmxxx request) => this.Invoke<fkjou>("GetDelegate", request);

    public bskfb Unsubscribe(szzat request) => this.Invoke<bskfb>("Unsubscribe", request);

    public wzknz AddDelegate(eltol request) => this.Invoke<wzknz>("AddDelegate", request);

    public uxejv GetSearchableMailboxes(bdbuh request) => this.Invoke<uxejv>("GetSearchableMailboxes", request);

    public aoang Subscribe(idvkk request) => this.Invoke<aoang>("Subscribe", request);

    public lwyzw UnpinTeamMailbox(hgcpx request) => this.Invoke<lwyzw>("UnpinTeamMailbox", request);

    public maztt CreateItem(ojuwv request) => this.Invoke<maztt>("CreateItem", request);

    public ksyop SetImGroup(jjhnr request) => this.Invoke<ksyop>("SetImGroup", request);

    public yambv GetPersona(vnnpx request) => this.Invoke<yambv>("GetPersona", request);

    public lahpk GetUserOofSettings(tfsto request) => this.Invoke<lahpk>("GetUserOofSettings", request);

    public nmkzr CreateFolder(gkqeo request) => this.Invoke<nmkzr>("CreateFolder", request);

    public tdatb GetAppMarketplaceUrl(rzhsv request) => this.Invoke<tdatb>("GetAppMarketplaceUrl", request);

    public fxkmb DisconnectPhoneCall(yhbnd request) => this.Invoke<fxkmb>("DisconnectPhoneCall", request);

    public usaqo GetUserConfiguration(zkmqo request) => this.Invoke<usaqo>("GetUserConfiguration", request);

    public jcjsm UpdateDelegate(mkoul request) => this.Invoke<jcjsm>("UpdateDelegate", request);

    public gwfqp UpdateUserConfiguration(lhohf request) => this.Invoke<gwfqp>("UpdateUserConfiguration", request);

    public bjijp AddDistributionGroupToImList(fjoxq request) => this.Invoke<bjijp>("AddDistributionGroupToImList", request);

    public oziog EmptyFolder(hfuru request) => this.Invoke<oziog>("EmptyFolder", request);

    public dylqo GetNonIndexableItemStatistics(gqsha request) => this.Invoke<dylqo>("GetNonIndexableItemStatistics", request);

    public xcyji SetTeamMailbox(ehlpz request) => this.Invoke<xcyji>("SetTeamMailbox", request);

    public vhqzr GetSharingMetadata(ulaxg request) => this.Invoke<vhqzr>("GetSharingMetadata", request);

    public drwrb GetPasswordExpirationDate(jwxqi request) => this.Invoke<drwrb>("GetPasswordExpirationDate", request);

    public tnend GetImItemList(oopqg request) => this.Invoke<tnend>("GetImItemList", request);

    public gpeng GetInboxRules(vqizs request) => this.Invoke<gpeng>("GetInboxRules", request);

    public ccpro AddImGroup(popbx request) => this.Invoke<ccpro>("AddImGroup", request);

    public tyuqz UpdateItemInRecoverableItems(hxxpk request) => this.Invoke<tyuqz>("UpdateItemInRecoverableItems", request);

    public cmfln GetClientAccessToken(inedx request) => this.Invoke<cmfln>("GetClientAccessToken", request);

    public wkokf RefreshSharingFolder(hlhmv request) => this.Invoke<wkokf>("RefreshSharingFolder", request);

    public jhkcs UpdateFolder(bzfsn request) => this.Invoke<jhkcs>("UpdateFolder", request);

    public nwnqb SetImListMigrationCompleted(dxtgz request) => this.Invoke<nwnqb>("SetImListMigrationCompleted", request);

    public ogmvv AddNewImContactToGroup(zygvn request) => this.Invoke<ogmvv>("AddNewImContactToGroup", request);

    public hapbp GetUserRetentionPolicyTags(pmjpm request) => this.Invoke<hapbp>("GetUserRetentionPolicyTags", request);

    public ortkq UninstallApp(kpmvz request) => this.Invoke<ortkq>("UninstallApp", request);

    public wukpi RemoveDistributionGroupFromImList(adsiz request) => this.Invoke<wukpi>("RemoveDistributionGroupFromImList", request);

    public hzmex GetMailTips(vyfup request) => this.Invoke<hzmex>("GetMailTips", request);

    public onqpx SearchMailboxes(narch request) => this.Invoke<onqpx>("SearchMailboxes", request);

    public nvifx GetPhoneCallInformation(fffhk request) => this.Invoke<nvifx>("GetPhoneCallInformation", request);

    public lpzak GetAppManifests(ptfkm request) => this.Invoke<lpzak>("GetAppManifests", request);

    public jxcoi SyncFolderHierarchy(ojdnm request) => this.Invoke<jxcoi>("SyncFolderHierarchy", request);

    public tvdij GetAttachment(dckqa request) => this.Invoke<tvdij>("GetAttachment", request);

    public sbfym DeleteAttachment(gfsau request) => this.Invoke<sbfym>("DeleteAttachment", request);

    public xxvyu GetHoldOnMailboxes(xlvyf request) => this.Invoke<xxvyu>("GetHoldOnMailboxes", request);

    public tnsqh CreateAttachment(hwdsa request) => this.Invoke<tnsqh>("CreateAttachment", request);

    public nzdtd GetImItems(qvocs request) => this.Invoke<nzdtd>("GetImItems", request);

    public tpcun ExpandDL(zlbed request) => this.Invoke<tpcun>("ExpandDL", request);

    public kojva PlayOnPhone(lxwrs request) => this.Invoke<kojva>("PlayOnPhone", request);

    public ynjco DeleteFolder(xvbnr request) => this.Invoke<ynjco>("DeleteFolder", request);

    public tbzjr AddNewTelUriContactToGroup(swwwt request) => this.Invoke<tbzjr>("AddNewTelUriContactToGroup", request);

    public wfspr GetNonIndexableItemDetails(kmnif request) => this.Invoke<wfspr>("GetNonIndexableItemDetails", request);

    public emzjw GetServiceConfiguration(mixco request) => this.Invoke<emzjw>("GetServiceConfiguration", request);

    public kryjm GetMessageTrackingReport(obncx request) => this.Invoke<kryjm>("GetMessageTrackingReport", request);

    public ojvow FindItem(hotiv request) => this.Invoke<ojvow>("FindItem", request);

    public hqyrc AddImContactToGroup(uepej request) => this.Invoke<hqyrc>("AddImContactToGroup", request);

    public ypqqt GetUserPhoto(lpyln request) => this.Invoke<ypqqt>("GetUserPhoto", request);

    public urnzt CopyItem(idtgu request) => this.Invoke<urnzt>("CopyItem", request);

    public djcwc FindConversation(lydow request) => this.Invoke<djcwc>("FindConversation", request);

    public sxqpq FindFolder(dnaeu request) => this.Invoke<sxqpq>("FindFolder", request);

    public syehy GetConversationItems(edybg request) => this.Invoke<syehy>("GetConversationItems", request);

    public njbvk GetFolder(rqqdy request) => this.Invoke<njbvk>("GetFolder", request);

    /// <summary>
    /// Runs once, from the constructor under syncRoot. Dictionary.Add throws ArgumentException on a
    /// duplicate key, so calling it again on the filled table would fail. The order of kinds in
    /// each call is the order GetHeaders emits the headers.
    /// </summary>
    public static void RegisterActions()
    {
      EwsSoapClient.Register("SyncFolderItems", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("MarkAllItemsAsRead", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      // new sqfyi[1] registers one entry holding the default (zero) value of sqfyi. GetHeaders
      // adds a header for it only if that value equals one of its case labels.
      EwsSoapClient.Register("SetUserOofSettings", new sqfyi[1]);
      EwsSoapClient.Register("MoveItem", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetRooms", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetEvents", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("CreateManagedFolder", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("FindPeople", sqfyi.qvgjd, sqfyi.mkrle);
      EwsSoapClient.Register("ConvertId", sqfyi.qvgjd, sqfyi.mkrle);
      EwsSoapClient.Register("ResolveNames", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetRoomLists", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("FindMessageTrackingReport", sqfyi.mkrle);
      EwsSoapClient.Register("GetUserAvailability", sqfyi.qvgjd, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("InstallApp", sqfyi.mkrle);
      EwsSoapClient.Register("ExportItems", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.aienv, sqfyi.mkrle);
      EwsSoapClient.Register("RemoveDelegate", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetDiscoverySearchConfiguration", sqfyi.aienv, sqfyi.mkrle);
      EwsSoapClient.Register("RemoveImGroup", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("DisableApp", sqfyi.mkrle);
      EwsSoapClient.Register("CreateUserConfiguration", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("SendItem", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("CreateFolderPath", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("MarkAsJunk", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetSharingFolder", sqfyi.mkrle);
      EwsSoapClient.Register("UpdateItem", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("DeleteItem", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("CopyFolder", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetItem", sqfyi.livvq, sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.aienv, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("ArchiveItem", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("DeleteUserConfiguration", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("RemoveImContactFromGroup", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("UpdateInboxRules", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("GetServerTimeZones", sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("ApplyConversationAction", sqfyi.qvgjd, sqfyi.mkrle);
      EwsSoapClient.Register("SetHoldOnMailboxes", sqfyi.aienv, sqfyi.mkrle);
      EwsSoapClient.Register("UploadItems", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("RemoveContactFromImList", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("MoveFolder", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetDelegate", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("Unsubscribe", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("AddDelegate", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetSearchableMailboxes", sqfyi.aienv, sqfyi.mkrle);
      EwsSoapClient.Register("Subscribe", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("UnpinTeamMailbox", sqfyi.mkrle);
      EwsSoapClient.Register("CreateItem", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("SetImGroup", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetPersona", sqfyi.qvgjd, sqfyi.mkrle);
      EwsSoapClient.Register("GetUserOofSettings", new sqfyi[1]);
      EwsSoapClient.Register("CreateFolder", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("GetAppMarketplaceUrl", sqfyi.mkrle);
      EwsSoapClient.Register("DisconnectPhoneCall", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetUserConfiguration", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("UpdateDelegate", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("UpdateUserConfiguration", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("AddDistributionGroupToImList", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("EmptyFolder", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetNonIndexableItemStatistics", sqfyi.aienv, sqfyi.mkrle);
      EwsSoapClient.Register("SetTeamMailbox", sqfyi.aienv, sqfyi.mkrle);
      EwsSoapClient.Register("GetSharingMetadata", sqfyi.mkrle);
      EwsSoapClient.Register("GetPasswordExpirationDate", sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetImItemList", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetInboxRules", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("AddImGroup", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("UpdateItemInRecoverableItems", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.aienv, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("GetClientAccessToken", sqfyi.mkrle);
      EwsSoapClient.Register("RefreshSharingFolder", sqfyi.mkrle);
      EwsSoapClient.Register("UpdateFolder", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("SetImListMigrationCompleted", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("AddNewImContactToGroup", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetUserRetentionPolicyTags", sqfyi.mkrle);
      EwsSoapClient.Register("UninstallApp", sqfyi.mkrle);
      EwsSoapClient.Register("RemoveDistributionGroupFromImList", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetMailTips", sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("SearchMailboxes", sqfyi.aienv, sqfyi.mkrle);
      EwsSoapClient.Register("GetPhoneCallInformation", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetAppManifests", sqfyi.mkrle);
      EwsSoapClient.Register("SyncFolderHierarchy", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetAttachment", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("DeleteAttachment", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetHoldOnMailboxes", sqfyi.aienv, sqfyi.mkrle);
      EwsSoapClient.Register("CreateAttachment", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("GetImItems", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("ExpandDL", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("PlayOnPhone", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("DeleteFolder", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("AddNewTelUriContactToGroup", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetNonIndexableItemDetails", sqfyi.aienv, sqfyi.mkrle);
      EwsSoapClient.Register("GetServiceConfiguration", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetMessageTrackingReport", sqfyi.mkrle);
      EwsSoapClient.Register("FindItem", sqfyi.livvq, sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.aienv, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("AddImContactToGroup", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("GetUserPhoto", sqfyi.mkrle);
      EwsSoapClient.Register("CopyItem", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.mkrle);
      EwsSoapClient.Register("FindConversation", sqfyi.qvgjd, sqfyi.mkrle);
      EwsSoapClient.Register("FindFolder", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.aienv, sqfyi.mkrle, sqfyi.rlhnu);
      EwsSoapClient.Register("GetConversationItems", sqfyi.qvgjd, sqfyi.mkrle);
      EwsSoapClient.Register("GetFolder", sqfyi.qvgjd, sqfyi.zfzxw, sqfyi.aienv, sqfyi.mkrle, sqfyi.rlhnu);
    }

    /// <summary>
    /// The params array lets each registration list its header kinds inline. A duplicate action
    /// name throws ArgumentException from Dictionary.Add.
    /// </summary>
    private static void Register(string action, params sqfyi[] headers) => EwsSoapClient.actionHeaders.Add(action, headers);

    /// <summary>
    /// When true, Invoke writes one Info log entry naming each action before sending it.
    /// </summary>
    public bool LogActions
    {
      get => this.logActions;
      set => this.logActions = value;
    }

    /// <summary>
    /// When non-null, Invoke sends it as a Bearer Authorization header. On a 401 reply,
    /// GetResponseStream then reports OAuth-specific errors parsed from WWW-Authenticate.
    /// </summary>
    public string OAuthToken
    {
      get => this.oauthToken;
      set => this.oauthToken = value;
    }

    /// <summary>
    /// Sent as a Cookie header when non-null. Invoke updates it from matching Set-Cookie headers on
    /// every response, including error responses.
    /// </summary>
    public string ExchangeCookie
    {
      get => this.exchangeCookie;
      set => this.exchangeCookie = value;
    }

    public int LargeRequestThreshold
    {
      get => this.largeRequestThreshold;
      set => this.largeRequestThreshold = value;
    }

    public int Timeout
    {
      get => this.timeout;
      set => this.timeout = value;
    }

    public System.Net.WebHeaderCollection CustomHeaders
    {
      get => this.customHeaders;
      set => this.customHeaders = value;
    }

    /// <summary>
    /// When true, rkooh is called in Invoke's finally block after the response is read, whether
    /// parsing succeeds or throws. It is not reached when qopec itself throws, because that call
    /// sits before the try.
    /// </summary>
    public bool CloseConnectionAfterRequest
    {
      get => this.closeConnectionAfterRequest;
      set => this.closeConnectionAfterRequest = value;
    }

    public bool SmallRequestSetting
    {
      get => this.smallRequestSetting;
      set => this.smallRequestSetting = value;
    }

    /// <summary>
    /// Only logger is checked for null; client, session and servicePath are stored as given. The
    /// shared action table is created and filled inside the lock before any instance can use it.
    /// </summary>
    public EwsSoapClient(innng client, TlsSession session, string servicePath, zzvrg logger)
    {
      if (logger == null)
        throw new ArgumentNullException(nameof (logger));
      lock (EwsSoapClient.syncRoot)
      {
        if (EwsSoapClient.actionHeaders == null)
        {
          // The table is assigned before RegisterActions fills it. This is safe here because every
          // reader first passes through this lock in its own constructor.
          EwsSoapClient.actionHeaders = new Dictionary<string, sqfyi[]>();
          EwsSoapClient.RegisterActions();
        }
      }
      this.httpClient = client;
      this.tlsSession = session;
      this.servicePath = servicePath;
      this.logger = logger;
    }

    /// <summary>
    /// Request pipeline: collect SOAP headers, serialize, log, configure the client, post, capture
    /// cookies, then parse or throw. Header fields and settings are read at call time, so the same
    /// instance reflects any changes made between calls.
    /// </summary>
    private T Invoke<T>(string action, object request)
    {
      // The headers must be collected before serialization because brybh writes them into the
      // envelope together with the request body.
      acrjr[] headers = this.GetHeaders(action);
      StringBuilder sb = new StringBuilder();
      new ztejz().brybh(sb, request, headers);
      string str = sb.ToString();
      if (this.LogActions)
        this.Log(LogLevel.Info, "EWS", "Invoking '{0}' action.", action);
      // Writes the indented request XML only when the logger level is Debug or lower.
      this.LogRequest(action, str);
      this.httpClient.jmrma(this.servicePath);
      this.httpClient.rhqdo = this.Timeout;
      if (this.tlsSession != null)
        this.httpClient.fxojw.Session = this.tlsSession;
      this.httpClient.dvstw["Content-Type"] = "text/xml; charset=utf-8";
      this.httpClient.dvstw["SOAPAction"] = ujacn.ovpqj("\"http://schemas.microsoft.com/exchange/services/2006/messages/{0}\"", action);
      if (this.OAuthToken != null)
        this.httpClient.dvstw["Authorization"] = "Bearer " + this.OAuthToken;
      if (this.ExchangeCookie != null)
        this.httpClient.dvstw["Cookie"] = ExchangeCookiePrefix + this.ExchangeCookie;
      if (this.Impersonation != null)
        this.httpClient.dvstw["X-AnchorMailbox"] = ((mrqdh) this.Impersonation.ibwbx.swljp).xqbjs;
      System.Net.WebHeaderCollection customHeaders = this.CustomHeaders;
      // When CustomHeaders is null, no custom headers are added. Each custom header is
      // applied after the built-in ones and is logged with its value.
      if (customHeaders != null)
      {
        foreach (string allKey in customHeaders.AllKeys)
        {
          string str1 = customHeaders[allKey];
          this.httpClient.dvstw.pngoa(allKey, str1);
          this.Log(LogLevel.Verbose, "HTTP", "Adding custom header {0}: {1}", allKey, str1);
        }
      }
      this.httpClient.aduun = "POST";
      kwkje memoryStream = new kwkje(InitialBufferSize);
      // StreamWriter(Stream) encodes as UTF-8 without a byte order mark, matching the charset
      // declared in Content-Type. Disposing the writer flushes the bytes into the buffer.
      using (StreamWriter streamWriter = new StreamWriter(memoryStream))
        streamWriter.Write(str);
      // The length is in encoded bytes, not characters, so the threshold comparison below is
      // byte-based.
      long length = memoryStream.Length;
      // Exactly one of jtjhk or vxhnx is assigned per call. For example, with a threshold of
      // 100000, a 150000-byte body sets jtjhk and leaves vxhnx as it was from earlier calls.
      if (this.LargeRequestThreshold >= 0 && length > this.LargeRequestThreshold)
        this.httpClient.jtjhk = true;
      else
        this.httpClient.vxhnx = this.SmallRequestSetting;
      // Hands the buffered body and its byte length to the client before the request is executed.
      this.httpClient.yunha(memoryStream, false, length, null);
      gidef ef;
      try
      {
        // Transport failures of type symic are logged with their stack trace and rethrown as
        // EwsException with OperationFailure, keeping the original as the inner exception.
        ef = this.httpClient.qopec();
      }
      catch (symic ex)
      {
        this.Log(LogLevel.Error, "HTTP", "Error while executing request: " + ex.Message + ihvjq.qxfdq + ex.StackTrace);
        throw new EwsException("Error while executing request.", ex, EwsExceptionStatus.OperationFailure);
      }
      // Cookies are processed before the status is checked, so even a failed response can update
      // ExchangeCookie. TryStoreCookie stores a value only when it differs from the current one.
      foreach (string cookie in ef.xljkg.uqoaj("Set-Cookie"))
        this.TryStoreCookie(cookie, ExchangeCookiePrefix, ExchangeCookieName, this.ExchangeCookie, value => this.ExchangeCookie = value);
      try
      {
        // Throws for any non-OK status or a non-XML OK body. At Debug level the returned stream is
        // an in-memory copy.
        Stream xml = this.GetResponseStream(ef);
        hseev hseev = new hseev();
        // The parser returns the typed body and writes the server version it read directly into
        // the public ServerVersionInfo field.
        T obj = hseev.mluyc<T>(xml, out this.ServerVersionInfo);
        if (this.tlsSession != null)
        {
          // The session is compared by reference. A new session object reported by the client
          // replaces the stored one for the next request.
          TlsSession session = this.httpClient.wwhmz.Session;
          if (session != null && this.tlsSession != session)
            this.tlsSession = this.httpClient.wwhmz.Session;
        }
        return obj;
      }
      finally
      {
        if (this.CloseConnectionAfterRequest)
          this.httpClient.rkooh();
      }
    }

    /// <summary>
    /// On 200 with an XML content type this returns the body stream. Every other case throws an
    /// EwsException that carries the status and response headers.
    /// </summary>
    private Stream GetResponseStream(gidef response)
    {
      if (response.hiuqi == HttpStatusCode.OK)
      {
        // The check is a case-insensitive prefix match: "text/xml; charset=utf-8" passes, while
        // "application/soap+xml" does not.
        if (!response.gpixs.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase))
        {
          // ReadAll consumes the whole body as an argument to Log, so it is read even if the
          // logger then filters the entry out.
          this.Log(LogLevel.Error, "HTTP", "SOAP response expected, but received: {0}{1}", ihvjq.qxfdq, EwsSoapClient.ReadAll(response.zrnyg()));
          EwsException unexpected = new EwsException("SOAP response expected.", EwsExceptionStatus.ServerProtocolViolation);
          EwsSoapClient.AttachResponseInfo(response, unexpected);
          throw unexpected;
        }
        Stream stream = response.zrnyg();
        // May replace the stream with a buffered copy so that the same bytes can be logged and
        // then parsed.
        this.CaptureResponse(ref stream);
        return stream;
      }
      string str;
      // Stays null except on the 401 paths below. The non-XML branch then defaults it to
      // ServerProtocolViolation.
      EwsExceptionStatus? nullable = null;
      WebException innerException = null;
      switch (response.hiuqi)
      {
        case HttpStatusCode.Unauthorized:
          innerException = new WebException(((int) response.hiuqi).ToString() + " " + response.hhzuz, WebExceptionStatus.ProtocolError);
          // Example: WWW-Authenticate `Bearer error="invalid_token"` yields "OAuth token is
          // invalid (invalid_token)." Any other error value yields "OAuth authentication failed
          // (value).", and a missing value yields unknown_error. The prefix check is ordinal and
          // case-sensitive.
          if (this.OAuthToken != null)
          {
            string s1 = response.xljkg["WWW-Authenticate"];
            if (s1 == null || !s1.StartsWith("Bearer ", StringComparison.Ordinal))
            {
              str = "Server does not support OAuth authentication.";
              break;
            }
            string str2 = EwsSoapClient.GetOAuthError(s1);
            str = !(str2 == "invalid_token") ? "OAuth authentication failed" : "OAuth token is invalid";
            str = str + " (" + str2 + ").";
            break;
          }
          // Without a token, the client's gwxne setting selects the status: rcqtp.None gives
          // LoginRequired, and anything else gives ProtocolError with "Authentication failed."
          if (this.httpClient.gwxne == rcqtp.None)
          {
            nullable = EwsExceptionStatus.LoginRequired;
            str = "Authentication required.";
            break;
          }
          str = "Authentication failed.";
          nullable = EwsExceptionStatus.ProtocolError;
          break;
        case HttpStatusCode.InternalServerError:
          str = "Internal server error.";
          break;
        default:
          // A null message lets the branches below substitute a content-type or generic message.
          str = null;
          break;
      }
      this.Log(LogLevel.Info, "HTTP", "Request failed: " + response.pplhj);
      EwsException ewsException;
      // Example: a 401 with text/html, no OAuth token, gwxne of rcqtp.None and no x-ms-diagnostics
      // header. CreateDiagnosticsException returns null for 401, so the result is "Authentication
      // required." with LoginRequired.
      if (!response.gpixs.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase))
      {
        ewsException = this.CreateDiagnosticsException(response);
        if (ewsException == null)
        {
          string str3 = str;
          if (str == null)
            str3 = "Unexpected content type ('" + response.gpixs + "').";
          str = str3;
          ewsException = new EwsException(str, innerException, nullable.GetValueOrDefault(EwsExceptionStatus.ServerProtocolViolation), "ErrorNone");
        }
      }
      else if (response.zwdke == 0L)
      {
        ewsException = this.CreateDiagnosticsException(response);
        if (ewsException == null)
          ewsException = new EwsException("SOAP request failed with empty response.", EwsExceptionStatus.ServerProtocolViolation);
      }
      else
      {
        string str4 = str;
        if (str == null)
          str4 = "Unexpected HTTP response.";
        str = str4;
        Stream faultStream = response.zrnyg();
        this.CaptureResponse(ref faultStream);
        string faultMessage;
        string responseCode;
        // Reads the SOAP fault text and the EWS response code from the body. Either may come back
        // empty, and both are handled below.
        hseev.zhgul(faultStream, out faultMessage, out responseCode);
        if (!string.IsNullOrEmpty(faultMessage))
        {
          // Example: a 500 with fault "The request is invalid." and code ErrorInvalidRequest. The
          // fault replaces "Internal server error.", the trailing period is trimmed, and the
          // message becomes "The request is invalid (ErrorInvalidRequest)."
          if (response.hiuqi == HttpStatusCode.InternalServerError)
            str = faultMessage;
          else
            str += ujacn.vkglh(" {0}{1}", faultMessage, ihvjq.qxfdq);
        }
        // Trailing spaces and periods are trimmed before the code or final period is appended,
        // which avoids doubled punctuation.
        str = str.TrimEnd(' ', '.');
        if (!string.IsNullOrEmpty(responseCode))
          str = str + " (" + responseCode + ").";
        else
          str += ".";
        // This replaces the whole message, including the appended code. The code itself is still
        // passed to the exception as responseCode.
        if (responseCode == "ErrorInvalidExchangeImpersonationHeaderData")
          str = "Impersonation required for this type of OAuth token. Please set Ews.Settings.Impersonation property.";
        ewsException = new EwsException(str, EwsExceptionStatus.ProtocolError, responseCode, faultMessage);
      }
      // Every non-OK path reaches this point, so each thrown exception carries the HTTP status and
      // a copy of the response headers.
      EwsSoapClient.AttachResponseInfo(response, ewsException);
      throw ewsException;
    }

    /// <summary>
    /// Copies the raw response headers into a Rebex.Net.WebHeaderCollection and passes them with
    /// the status to srbay on the exception.
    /// </summary>
    private static void AttachResponseInfo(gidef response, EwsException exception)
    {
      Rebex.Net.WebHeaderCollection headers = new Rebex.Net.WebHeaderCollection();
      response.xljkg.ornjp((name, value) =>
      {
        try
        {
          // A header the collection rejects with ArgumentException is dropped, so one bad header
          // cannot replace the original error with a different exception.
          headers.Add(name, value);
        }
        catch (ArgumentException)
        {
        }
      });
      exception.srbay(response.hiuqi, headers);
    }

    /// <summary>
    /// Finds prefix anywhere in the header (ordinal, case-sensitive) and takes the text up to the
    /// next ';'. Example: "exchangecookie=abc123; path=/" gives num1 0, num2 15, num3 21, so the
    /// value is "abc123". Returns true only when a new value is stored.
    /// </summary>
    private bool TryStoreCookie(
      string header,
      string prefix,
      string description,
      string currentValue,
      Action<string> store)
    {
      if (header == null)
        return false;
      int num1 = header.IndexOf(prefix, StringComparison.Ordinal);
      if (num1 < 0)
        return false;
      int num2 = num1 + prefix.Length;
      int num3 = header.IndexOf(';', num2);
      // This rejects both an empty value ("exchangecookie=;") and a value with no ';' after it,
      // since IndexOf then returns -1.
      if (num3 <= num2)
        return false;
      string strB = header.Substring(num2, num3 - num2).Trim();
      // An unchanged value is neither stored nor logged, so repeated identical Set-Cookie headers
      // do not produce log noise.
      if (currentValue == strB)
        return false;
      store(strB);
      this.Log(LogLevel.Debug, "HTTP", "{0}: {1}", description, strB);
      return true;
    }

    /// <summary>
    /// Extracts the quoted error parameter. Example: `Bearer error="invalid_token",
    /// error_description="x"` returns "invalid_token". A missing marker, a missing closing quote,
    /// an empty value or a value containing a space all return "unknown_error", so the result is
    /// never null.
    /// </summary>
    private static string GetOAuthError(string authenticateHeader)
    {
      string error = null;
      string marker = "error=\"";
      int start = authenticateHeader.IndexOf(marker);
      if (start >= 0)
      {
        start += marker.Length;
        int end = authenticateHeader.IndexOf('"', start);
        if (end > start)
        {
          error = authenticateHeader.Substring(start, end - start);
          if (error.IndexOf(' ') >= 0)
            error = null;
        }
      }
      if (error != null)
        return error;
      error = "unknown_error";
      return error;
    }

    /// <summary>
    /// Returns true only if a non-blank reason was found. Values are trimmed, and blank ones are
    /// ignored. When several entries repeat a key, the last non-blank value wins, for both reason
    /// and error_category.
    /// </summary>
    private static bool TryParseDiagnostics(string header, out string reason, out string category)
    {
      reason = null;
      category = null;
      if (header == null || header.Length == 0)
        return false;
      // opfiu.wyvtj splits the header into entries of key/value pairs. A null or empty result
      // means there is nothing to report.
      IList<cpiuy> entries = opfiu.wyvtj(header, true, false, false);
      if (entries == null || entries.Count == 0)
        return false;
      foreach (cpiuy entry in entries)
      {
        foreach (KeyValuePair<string, string> keyValuePair in (List<KeyValuePair<string, string>>) entry)
        {
          string s = keyValuePair.Value;
          if (s != null)
          {
            string str = s.Trim();
            if (str.Length != 0)
            {
              string key = keyValuePair.Key;
              if (key == "reason")
              {
                reason = str;
                continue;
              }
              if (key == "error_category")
                category = str;
            }
          }
        }
      }
      return reason != null;
    }

    /// <summary>
    /// Turns the x-ms-diagnostics header into an exception. It returns null only when no reason was
    /// found and the status is 401 or fvrjb is below 4, letting the caller fall back to its own
    /// message.
    /// </summary>
    private EwsException CreateDiagnosticsException(gidef response)
    {
      string str1 = response.xljkg["x-ms-diagnostics"];
      if (str1 != null)
        this.Log(LogLevel.Debug, "HTTP", "X-Ms-diagnostics: {0}", str1);
      string p1;
      string p2;
      if (!EwsSoapClient.TryParseDiagnostics(str1, out p1, out p2))
      {
        if (response.hiuqi == HttpStatusCode.Unauthorized || (int) response.fvrjb < 4)
          return null;
        // Example: status 404 with description "Not Found." gives "404 Not Found." The TrimEnd
        // prevents a doubled period.
        string str2 = ((int) response.hiuqi).ToString() + " " + response.hhzuz.TrimEnd('.') + ".";
        WebException innerException = new WebException(str2, WebExceptionStatus.ProtocolError);
        string message = "Unexpected response: " + str2;
        return new EwsException(message, innerException, EwsExceptionStatus.ProtocolError, "ErrorNone");
      }
      // Token-related categories keep the bare reason. Example: reason "Token expired." with
      // invalid_lifetime gives "Token expired (invalid_lifetime)." Reason "Mailbox moved" with no
      // category gives "SOAP request failed: Mailbox moved."
      if (p2 != "invalid_token" && p2 != "invalid_lifetime" && p2 != "insufficient_auth_strength")
        p1 = "SOAP request failed: " + p1;
      string str = p1.TrimEnd('.');
      if (p2 != null)
        str = str + " (" + p2 + ")";
      string message1 = str + ".";
      // The raw header text is stored in hknsd alongside the formatted message.
      return new EwsException(message1, EwsExceptionStatus.ProtocolError)
      {
        hknsd = str1
      };
    }

    /// <summary>
    /// Disposing the StreamReader also disposes the stream, so this is only used where the body is
    /// not needed afterwards.
    /// </summary>
    private static string ReadAll(Stream stream)
    {
      string str;
      using (StreamReader streamReader = new StreamReader(stream))
        str = streamReader.ReadToEnd();
      return str;
    }

    /// <summary>
    /// Returns header objects in the registration order of the action's kinds, skipping kinds whose
    /// field is null and kinds not matched by a case. The result can be an empty array.
    /// </summary>
    private acrjr[] GetHeaders(string action)
    {
      List<acrjr> acrjrList = new List<acrjr>();
      foreach (sqfyi key in EwsSoapClient.actionHeaders[action])
      {
        switch (key)
        {
          case sqfyi.qvgjd:
            if (this.Impersonation != null)
              acrjrList.Add(this.Impersonation);
            continue;
          case sqfyi.zfzxw:
            if (this.MailboxCulture != null)
              acrjrList.Add(this.MailboxCulture);
            continue;
          case sqfyi.mkrle:
            if (this.RequestServerVersion != null)
              acrjrList.Add(this.RequestServerVersion);
            continue;
          case sqfyi.ldcym:
            if (this.ServerVersionInfo != null)
              acrjrList.Add(this.ServerVersionInfo);
            continue;
          case sqfyi.rlhnu:
            if (this.TimeZoneContext != null)
              acrjrList.Add(this.TimeZoneContext);
            continue;
          case sqfyi.aienv:
            if (this.ManagementRole != null)
              acrjrList.Add(this.ManagementRole);
            continue;
          case sqfyi.livvq:
            if (this.DateTimePrecision != null)
              acrjrList.Add(this.DateTimePrecision);
            continue;
          default:
            continue;
        }
      }
      return acrjrList.ToArray();
    }

    /// <summary>
    /// Formatting and level filtering are left to the logger's rilyt.
    /// </summary>
    private void Log(LogLevel level, string area, string format, params object[] args) => this.logger.rilyt(level, area, format, args);

    /// <summary>
    /// Skips the XML work entirely above Debug, because re-indenting large request bodies would
    /// otherwise cost time on every call.
    /// </summary>
    private void LogRequest(string action, string body)
    {
      if (this.logger.Level > LogLevel.Debug)
        return;
      this.LogXml("SOAP request:", new StringReader(body));
    }

    /// <summary>
    /// At Debug or lower, replaces the caller's stream with a fully buffered copy. Above Debug, the
    /// network stream is passed through untouched. The limit is 1048576 bytes (1 MiB) when
    /// ihvjq.flahz is set and 5242880 bytes (5 MiB) otherwise. Larger bodies are logged only by
    /// size.
    /// </summary>
    private void CaptureResponse(ref Stream stream)
    {
      if (this.logger.Level > LogLevel.Debug)
        return;
      kwkje buffer = EwsSoapClient.CopyToBuffer(stream);
      long limit = ihvjq.flahz ? 1048576 : 5242880;
      if (buffer.Length > limit)
      {
        this.logger.rilyt(LogLevel.Debug, "SOAP", "SOAP response: ...{0} bytes...", buffer.Length);
      }
      else
      {
        this.LogXml("SOAP response:", new StreamReader(buffer, Encoding.UTF8));
        // LogXml reads the buffer to its end, so the position must be rewound for the parser.
        // XmlReaderSettings.CloseInput defaults to false, so the buffer is still open here.
        buffer.Position = 0L;
      }
      stream = buffer;
    }

    /// <summary>
    /// Reads 4096-byte chunks until Read returns 0 and rewinds the result, so the whole body is
    /// held in memory.
    /// </summary>
    private static kwkje CopyToBuffer(Stream stream)
    {
      kwkje kwkje = new kwkje();
      byte[] buffer = new byte[4096];
      int count;
      while ((count = stream.Read(buffer, 0, buffer.Length)) != 0)
        kwkje.Write(buffer, 0, count);
      kwkje.Position = 0L;
      return kwkje;
    }

    /// <summary>
    /// Re-indents XML for the debug log. CheckCharacters is off on both reader and writer, so
    /// invalid XML characters pass through. DTDs are skipped. An XmlException from a malformed body
    /// propagates to the caller.
    /// </summary>
    private void LogXml(string caption, TextReader input)
    {
      if (this.logger.Level > LogLevel.Debug)
        return;
      StringBuilder output = new StringBuilder();
      XmlReaderSettings settings1 = new XmlReaderSettings();
      settings1.CheckCharacters = false;
      settings1.DtdProcessing = DtdProcessing.Ignore;
      using (XmlReader reader = XmlReader.Create(input, settings1))
      {
        // Skips the declaration and leading whitespace so that WriteNode copies the root element
        // and its subtree. The false argument leaves default attributes out.
        reader.MoveToContent();
        XmlWriterSettings settings2 = new XmlWriterSettings();
        settings2.Indent = true;
        settings2.OmitXmlDeclaration = true;
        settings2.CheckCharacters = false;
        using (XmlWriter writer = XmlWriter.Create(output, settings2))
          writer.WriteNode(reader, false);
      }
      this.logger.znjku(LogLevel.Debug, "SOAP", caption + "\n" + output.ToString());
    }

    /// <summary>
    /// Releases nothing. Neither the HTTP client nor the TLS session is closed here; rkooh is only
    /// called when CloseConnectionAfterRequest is set.
    /// </summary>
    public void Dispose()
    {
    }
  }
}
