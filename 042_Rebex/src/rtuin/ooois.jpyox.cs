/*
 * Sends typed requests to an EWS server as SOAP over HTTP POST and turns each reply into a typed
 * result or an EwsException. Every public wrapper passes an operation name to Invoke, which looks
 * up that operation's SOAP header kinds in a shared static table, serializes the request with the
 * matching header objects and configures the shared client with per-call HTTP headers. Invoke then
 * sends the body, records any returned exchange cookie and TLS session for later calls, and hands
 * the response stream to the parser. GetResponseStream maps every non-200 or non-XML reply to an
 * exception carrying the status and headers. At Debug level or below, request and response XML are
 * reformatted and logged.
 */
namespace rtuin {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;
    using Rebex;
    using Rebex.Net;
    
    /// <summary>
    /// Holds per-connection state (header objects, token, cookie, session) that Invoke reads on
    /// each call and partly updates from each response, so one instance should be used for a
    /// sequence of calls rather than shared between unrelated calls.
    /// </summary>
    internal class nhfdy : IDisposable
    {
        /// <summary>
        /// 16,384, passed to the ufspb constructor that receives the serialized request body.
        /// </summary>
        private const int RequestBufferSize = 0x4000;

        /// <summary>
        /// Matched inside each Set-Cookie header to pick out the value, and also prefixed to fpvim
        /// when Invoke sends the Cookie header, so the same name that came in goes back out.
        /// </summary>
        private const string CookiePrefix = "exchangecookie=";
        private const string CookieDescription = "Exchange cookie";
        /// <summary>
        /// Guards the one-time creation and filling of methodHeaders when several instances are
        /// constructed at the same time.
        /// </summary>
        private static readonly object syncRoot = new object();
        /// <summary>
        /// Maps each operation name to its ordered list of header kinds; shared by all instances
        /// and filled once, then only read by GetSoapHeaders.
        /// </summary>
        private static Dictionary<string, ubdul[]> methodHeaders;
        /// <summary>
        /// Not readonly because Invoke replaces it with the client's newer TLS session after a
        /// successful call, so the next call offers the latest one.
        /// </summary>
        private TlsSession session;
        private readonly chtue client;
        private readonly string servicePath;
        private readonly lkzrx logger;

        /// <summary>
        /// Apart from being the SOAP header for qdzin entries, its blffs.vlmpd.eympp value is sent
        /// as X-AnchorMailbox on every request while this field is non-null.
        /// </summary>
        public dleuh swgdj;
        public iqgox zqjum;
        public gsygo nzgno;
        /// <summary>
        /// Written on every call by the response parser through an out parameter and sent back as a
        /// SOAP header for operations whose list contains taqtd.
        /// </summary>
        public vuyja wmtgb;
        public mtnwo jyhuy;
        public swncf tvcle;
        public okhtr asdfo;

        public nhfdy(chtue client, TlsSession session, string servicePath, lkzrx logger)
        {
            // Only the logger is checked, because the logging helpers read logger.Level without a
            // null test; client, session and servicePath are stored as given.
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            // The null check sits inside the lock so that two constructors racing on first use
            // cannot both create and fill the table.
            lock (syncRoot)
            {
                if (methodHeaders == null)
                {
                    methodHeaders = new Dictionary<string, ubdul[]>();
                    lztce();
                }
            }

            this.client = client;
            this.session = session;
            this.servicePath = servicePath;
            this.logger = logger;
        }

        public static void lztce()
        {
            // default(ubdul) is the enum's zero value; GetSoapHeaders treats it like any other
            // entry, and an entry that matches none of its cases adds nothing.
            ubdul defaultHeader = default(ubdul);

            // Each registration lists header kinds in the order the header objects will be handed
            // to the serializer, for example MoveItem yields up to three headers: the default
            // kind, naaxl (zqjum) and uevmk (nzgno).
            AddMethod("SyncFolderItems", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("MarkAllItemsAsRead", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("SetUserOofSettings", defaultHeader);
            AddMethod("MoveItem", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetRooms", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetEvents", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("CreateManagedFolder", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("FindPeople", defaultHeader, ubdul.uevmk);
            AddMethod("ConvertId", defaultHeader, ubdul.uevmk);
            AddMethod("ResolveNames", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetRoomLists", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("FindMessageTrackingReport", ubdul.uevmk);
            AddMethod("GetUserAvailability", defaultHeader, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("InstallApp", ubdul.uevmk);
            AddMethod("ExportItems", defaultHeader, ubdul.naaxl, ubdul.rshji, ubdul.uevmk);
            AddMethod("RemoveDelegate", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetDiscoverySearchConfiguration", ubdul.rshji, ubdul.uevmk);
            AddMethod("RemoveImGroup", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("DisableApp", ubdul.uevmk);
            AddMethod("CreateUserConfiguration", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("SendItem", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("CreateFolderPath", defaultHeader, ubdul.naaxl, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("MarkAsJunk", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetSharingFolder", ubdul.uevmk);
            AddMethod("UpdateItem", defaultHeader, ubdul.naaxl, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("DeleteItem", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("CopyFolder", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            // GetItem puts uulyu before the default kind, so when asdfo is set it is the first
            // header in the array; with all six fields set the call carries six headers.
            AddMethod("GetItem", ubdul.uulyu, defaultHeader, ubdul.naaxl, ubdul.rshji, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("ArchiveItem", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("DeleteUserConfiguration", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("RemoveImContactFromGroup", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("UpdateInboxRules", defaultHeader, ubdul.naaxl, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("GetServerTimeZones", ubdul.naaxl, ubdul.uevmk);
            AddMethod("ApplyConversationAction", defaultHeader, ubdul.uevmk);
            AddMethod("SetHoldOnMailboxes", ubdul.rshji, ubdul.uevmk);
            AddMethod("UploadItems", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("RemoveContactFromImList", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("MoveFolder", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetDelegate", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("Unsubscribe", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("AddDelegate", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetSearchableMailboxes", ubdul.rshji, ubdul.uevmk);
            AddMethod("Subscribe", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("UnpinTeamMailbox", ubdul.uevmk);
            AddMethod("CreateItem", defaultHeader, ubdul.naaxl, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("SetImGroup", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetPersona", defaultHeader, ubdul.uevmk);
            AddMethod("GetUserOofSettings", defaultHeader);
            AddMethod("CreateFolder", defaultHeader, ubdul.naaxl, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("GetAppMarketplaceUrl", ubdul.uevmk);
            AddMethod("DisconnectPhoneCall", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetUserConfiguration", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("UpdateDelegate", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("UpdateUserConfiguration", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("AddDistributionGroupToImList", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("EmptyFolder", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetNonIndexableItemStatistics", ubdul.rshji, ubdul.uevmk);
            AddMethod("SetTeamMailbox", ubdul.rshji, ubdul.uevmk);
            AddMethod("GetSharingMetadata", ubdul.uevmk);
            AddMethod("GetPasswordExpirationDate", ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetImItemList", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetInboxRules", defaultHeader, ubdul.naaxl, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("AddImGroup", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("UpdateItemInRecoverableItems", defaultHeader, ubdul.naaxl, ubdul.rshji, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("GetClientAccessToken", ubdul.uevmk);
            AddMethod("RefreshSharingFolder", ubdul.uevmk);
            AddMethod("UpdateFolder", defaultHeader, ubdul.naaxl, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("SetImListMigrationCompleted", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("AddNewImContactToGroup", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetUserRetentionPolicyTags", ubdul.uevmk);
            AddMethod("UninstallApp", ubdul.uevmk);
            AddMethod("RemoveDistributionGroupFromImList", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetMailTips", ubdul.naaxl, ubdul.uevmk);
            AddMethod("SearchMailboxes", ubdul.rshji, ubdul.uevmk);
            AddMethod("GetPhoneCallInformation", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetAppManifests", ubdul.uevmk);
            AddMethod("SyncFolderHierarchy", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetAttachment", defaultHeader, ubdul.naaxl, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("DeleteAttachment", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetHoldOnMailboxes", ubdul.rshji, ubdul.uevmk);
            AddMethod("CreateAttachment", defaultHeader, ubdul.naaxl, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("GetImItems", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("ExpandDL", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("PlayOnPhone", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("DeleteFolder", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("AddNewTelUriContactToGroup", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetNonIndexableItemDetails", ubdul.rshji, ubdul.uevmk);
            AddMethod("GetServiceConfiguration", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetMessageTrackingReport", ubdul.uevmk);
            AddMethod("FindItem", ubdul.uulyu, defaultHeader, ubdul.naaxl, ubdul.rshji, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("AddImContactToGroup", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("GetUserPhoto", ubdul.uevmk);
            AddMethod("CopyItem", defaultHeader, ubdul.naaxl, ubdul.uevmk);
            AddMethod("FindConversation", defaultHeader, ubdul.uevmk);
            AddMethod("FindFolder", defaultHeader, ubdul.naaxl, ubdul.rshji, ubdul.uevmk, ubdul.tfqfk);
            AddMethod("GetConversationItems", defaultHeader, ubdul.uevmk);
            AddMethod("GetFolder", defaultHeader, ubdul.naaxl, ubdul.rshji, ubdul.uevmk, ubdul.tfqfk);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the name is already present, so each
        /// operation must be registered exactly once; a registration with no kinds would store an
        /// empty array and produce no SOAP headers.
        /// </summary>
        private static void AddMethod(string methodName, params ubdul[] headers)
        {
            nhfdy.methodHeaders.Add(methodName, headers);
        }

        /// <summary>
        /// When true, Invoke skips the Info line naming the action; the Debug-level request body
        /// logging still happens.
        /// </summary>
        public bool xzgwa { get; set; }

        /// <summary>
        /// When non-null, each request carries an "Authorization: Bearer" header with this value,
        /// and a 401 reply is diagnosed through the WWW-Authenticate header in GetResponseStream.
        /// </summary>
        public string zygzu { get; set; }

        /// <summary>
        /// Sent as the exchange cookie value when non-null, and overwritten by TryUpdateCookie
        /// whenever a response carries a different value.
        /// </summary>
        public string fpvim { get; set; }

        /// <summary>
        /// Compared with the serialized body length in bytes; any negative value disables the
        /// comparison, so the else branch in Invoke always runs.
        /// </summary>
        public int zurit { get; set; }

        /// <summary>
        /// Copied to client.qzzjf at the start of every Invoke, so a change takes effect on the
        /// next call.
        /// </summary>
        public int rilor { get; set; }

        /// <summary>
        /// Each name and value is added to the request on every call and logged at Verbose level,
        /// values included.
        /// </summary>
        public System.Net.WebHeaderCollection fdrns { get; set; }

        /// <summary>
        /// When true, client.bztnu is called after every response has been read, whether parsing
        /// succeeded or threw.
        /// </summary>
        public bool piful { get; set; }

        /// <summary>
        /// Copied to client.cmemj only when the body does not exceed zurit, or when zurit is
        /// negative.
        /// </summary>
        public bool yvrwm { get; set; }

        /// <summary>
        /// Each wrapper passes a literal operation name that must match a key registered in lztce,
        /// otherwise GetSoapHeaders throws KeyNotFoundException before anything is sent.
        /// </summary>
        public ubaok svhei(zzhak request)
        {
            return this.Invoke<ubaok>("SyncFolderItems", request);
        }

        public zxgys ycojb(kigaa request)
        {
            return this.Invoke<zxgys>("MarkAllItemsAsRead", request);
        }

        public axrrp fwoec(jzytl request)
        {
            return this.Invoke<axrrp>("SetUserOofSettings", request);
        }

        public hzklp aazhg(bwqdb request)
        {
            return this.Invoke<hzklp>("MoveItem", request);
        }

        public dekwd gtkpr(iruxv request)
        {
            return this.Invoke<dekwd>("GetRooms", request);
        }

        public cpcyq sjwmm(eajvn request)
        {
            return this.Invoke<cpcyq>("GetEvents", request);
        }

        public jswsb xutac(bsxod request)
        {
            return this.Invoke<jswsb>("CreateManagedFolder", request);
        }

        public funbr bjlxt(ahffc request)
        {
            return this.Invoke<funbr>("FindPeople", request);
        }

        public dmrzb tttoo(jtpgd request)
        {
            return this.Invoke<dmrzb>("ConvertId", request);
        }

        public qzjle wtbrv(emxhi request)
        {
            return this.Invoke<qzjle>("ResolveNames", request);
        }

        public whoch nsaau(wmysv request)
        {
            return this.Invoke<whoch>("GetRoomLists", request);
        }

        public tmzdg efqud(htevp request)
        {
            return this.Invoke<tmzdg>("FindMessageTrackingReport", request);
        }

        public hzbju mnrjw(xfzgi request)
        {
            return this.Invoke<hzbju>("GetUserAvailability", request);
        }

        public axxoc gqjit(ffrjd request)
        {
            return this.Invoke<axxoc>("InstallApp", request);
        }

        public dudbk pzybb(hineb request)
        {
            return this.Invoke<dudbk>("ExportItems", request);
        }

        public wljvj inyyy(kehok request)
        {
            return this.Invoke<wljvj>("RemoveDelegate", request);
        }

        public mkkyv bwecz(vnwgv request)
        {
            return this.Invoke<mkkyv>("GetDiscoverySearchConfiguration", request);
        }

        public huwfi ipvkb(tmpoz request)
        {
            return this.Invoke<huwfi>("RemoveImGroup", request);
        }

        public mnaxu wxavr(pimgg request)
        {
            return this.Invoke<mnaxu>("DisableApp", request);
        }

        public mshnq voibe(ilycz request)
        {
            return this.Invoke<mshnq>("CreateUserConfiguration", request);
        }

        public qltby icmwd(izhto request)
        {
            return this.Invoke<qltby>("SendItem", request);
        }

        public osvlf wzupl(kbvgt request)
        {
            return this.Invoke<osvlf>("CreateFolderPath", request);
        }

        public psxyv emyem(biiha request)
        {
            return this.Invoke<psxyv>("MarkAsJunk", request);
        }

        public atwfr jnwnw(xmuel request)
        {
            return this.Invoke<atwfr>("GetSharingFolder", request);
        }

        public joiew fofue(yoehp request)
        {
            return this.Invoke<joiew>("UpdateItem", request);
        }

        public trtge vjwly(zzmwm request)
        {
            return this.Invoke<trtge>("DeleteItem", request);
        }

        public ftxhm rfinb(twgth request)
        {
            return this.Invoke<ftxhm>("CopyFolder", request);
        }

        /// <summary>
        /// Uses the longest registered header list, shared with FindItem.
        /// </summary>
        public xigbo gwrhz(szmrx request)
        {
            return this.Invoke<xigbo>("GetItem", request);
        }

        public otgir iarof(igttz request)
        {
            return this.Invoke<otgir>("ArchiveItem", request);
        }

        public xyulb nhopk(owhva request)
        {
            return this.Invoke<xyulb>("DeleteUserConfiguration", request);
        }

        public dzohk gzgbz(mwbxa request)
        {
            return this.Invoke<dzohk>("RemoveImContactFromGroup", request);
        }

        public asdrr viokt(msdsq request)
        {
            return this.Invoke<asdrr>("UpdateInboxRules", request);
        }

        public bfsne elwix(xoowj request)
        {
            return this.Invoke<bfsne>("GetServerTimeZones", request);
        }

        public huibj qedrb(xrltb request)
        {
            return this.Invoke<huibj>("ApplyConversationAction", request);
        }

        public hoqhq cnais(dagsc request)
        {
            return this.Invoke<hoqhq>("SetHoldOnMailboxes", request);
        }

        public azgff dbgel(bfpyl request)
        {
            return this.Invoke<azgff>("UploadItems", request);
        }

        public jqvly urpic(ownww request)
        {
            return this.Invoke<jqvly>("RemoveContactFromImList", request);
        }

        public tefhg wygtv(oeofq request)
        {
            return this.Invoke<tefhg>("MoveFolder", request);
        }

        public kjutl jfmee(odsbj request)
        {
            return this.Invoke<kjutl>("GetDelegate", request);
        }

        public ugeni hpygy(jyjrr request)
        {
            return this.Invoke<ugeni>("Unsubscribe", request);
        }

        public gvlzf mgtwu(clkac request)
        {
            return this.Invoke<gvlzf>("AddDelegate", request);
        }

        public nrslg fxwqe(pwfly request)
        {
            return this.Invoke<nrslg>("GetSearchableMailboxes", request);
        }

        public xjblh adsfw(ygwzv request)
        {
            return this.Invoke<xjblh>("Subscribe", request);
        }

        public mkuqm okgup(pcuuf request)
        {
            return this.Invoke<mkuqm>("UnpinTeamMailbox", request);
        }

        public huvuv aywms(bbltq request)
        {
            return this.Invoke<huvuv>("CreateItem", request);
        }

        public nznrl ixitg(fcxvv request)
        {
            return this.Invoke<nznrl>("SetImGroup", request);
        }

        public sffys huzaw(lwocn request)
        {
            return this.Invoke<sffys>("GetPersona", request);
        }

        public ljwqa zsjgx(xlsdq request)
        {
            return this.Invoke<ljwqa>("GetUserOofSettings", request);
        }

        public cfpfw cfzid(vwfsb request)
        {
            return this.Invoke<cfpfw>("CreateFolder", request);
        }

        public shyon rufge(zunwl request)
        {
            return this.Invoke<shyon>("GetAppMarketplaceUrl", request);
        }

        public uvebc qcxie(fkygz request)
        {
            return this.Invoke<uvebc>("DisconnectPhoneCall", request);
        }

        public rvzif garlr(svlbr request)
        {
            return this.Invoke<rvzif>("GetUserConfiguration", request);
        }

        public dahvy dpglc(erjqc request)
        {
            return this.Invoke<dahvy>("UpdateDelegate", request);
        }

        public adjqu bddka(empmt request)
        {
            return this.Invoke<adjqu>("UpdateUserConfiguration", request);
        }

        public yiqih ksddk(ihmbh request)
        {
            return this.Invoke<yiqih>("AddDistributionGroupToImList", request);
        }

        public ghrue jjqah(hmiuc request)
        {
            return this.Invoke<ghrue>("EmptyFolder", request);
        }

        public nugyj kpwuk(vioah request)
        {
            return this.Invoke<nugyj>("GetNonIndexableItemStatistics", request);
        }

        public dkcux cfdgx(scsdv request)
        {
            return this.Invoke<dkcux>("SetTeamMailbox", request);
        }

        public orhld njlmh(nclak request)
        {
            return this.Invoke<orhld>("GetSharingMetadata", request);
        }

        public vkuns imauh(nhqkz request)
        {
            return this.Invoke<vkuns>("GetPasswordExpirationDate", request);
        }

        public xtmgc htybd(wrrfj request)
        {
            return this.Invoke<xtmgc>("GetImItemList", request);
        }

        public bsmgq ccgrt(cakrq request)
        {
            return this.Invoke<bsmgq>("GetInboxRules", request);
        }

        public qxuie jmsbr(wyqyk request)
        {
            return this.Invoke<qxuie>("AddImGroup", request);
        }

        public xffhd sumqa(wfals request)
        {
            return this.Invoke<xffhd>("UpdateItemInRecoverableItems", request);
        }

        public hjnzk xytzf(mgpux request)
        {
            return this.Invoke<hjnzk>("GetClientAccessToken", request);
        }

        public umcxt qwajg(phxxy request)
        {
            return this.Invoke<umcxt>("RefreshSharingFolder", request);
        }

        public ivgbj epljt(dsefv request)
        {
            return this.Invoke<ivgbj>("UpdateFolder", request);
        }

        public qhskv hxetc(mcboc request)
        {
            return this.Invoke<qhskv>("SetImListMigrationCompleted", request);
        }

        public kczvr jfsoh(eplwu request)
        {
            return this.Invoke<kczvr>("AddNewImContactToGroup", request);
        }

        public ckbkm rmbjf(pmebu request)
        {
            return this.Invoke<ckbkm>("GetUserRetentionPolicyTags", request);
        }

        public nfwuq btzmn(fefvs request)
        {
            return this.Invoke<nfwuq>("UninstallApp", request);
        }

        public oxspw arngv(miygm request)
        {
            return this.Invoke<oxspw>("RemoveDistributionGroupFromImList", request);
        }

        public twkyb dmtie(acfep request)
        {
            return this.Invoke<twkyb>("GetMailTips", request);
        }

        public spygk zxgya(ihldt request)
        {
            return this.Invoke<spygk>("SearchMailboxes", request);
        }

        public xwipo ejyst(biwhz request)
        {
            return this.Invoke<xwipo>("GetPhoneCallInformation", request);
        }

        public uyvpb hybfg(fahyl request)
        {
            return this.Invoke<uyvpb>("GetAppManifests", request);
        }

        public sqcmx xzpey(krwft request)
        {
            return this.Invoke<sqcmx>("SyncFolderHierarchy", request);
        }

        public bloit hxosg(xjumj request)
        {
            return this.Invoke<bloit>("GetAttachment", request);
        }

        public pgdgj lcspb(zmtkd request)
        {
            return this.Invoke<pgdgj>("DeleteAttachment", request);
        }

        public upnan sphxm(jotxy request)
        {
            return this.Invoke<upnan>("GetHoldOnMailboxes", request);
        }

        public tmmrz ccwqd(gquxr request)
        {
            return this.Invoke<tmmrz>("CreateAttachment", request);
        }

        public pvyes hyixi(qrfsk request)
        {
            return this.Invoke<pvyes>("GetImItems", request);
        }

        public ekazh hxukk(zcbqr request)
        {
            return this.Invoke<ekazh>("ExpandDL", request);
        }

        public vhxop flpzr(ljzbg request)
        {
            return this.Invoke<vhxop>("PlayOnPhone", request);
        }

        public hensb uocfw(axbwa request)
        {
            return this.Invoke<hensb>("DeleteFolder", request);
        }

        public lrsnq gvhib(znksy request)
        {
            return this.Invoke<lrsnq>("AddNewTelUriContactToGroup", request);
        }

        public rsluu iskem(hwtzq request)
        {
            return this.Invoke<rsluu>("GetNonIndexableItemDetails", request);
        }

        public csoyk cdxjo(adjqv request)
        {
            return this.Invoke<csoyk>("GetServiceConfiguration", request);
        }

        public fiwwq pllfd(vvtzf request)
        {
            return this.Invoke<fiwwq>("GetMessageTrackingReport", request);
        }

        /// <summary>
        /// Registered with the same six header kinds as GetItem, in the same order.
        /// </summary>
        public evcea ryqqd(qpgsj request)
        {
            return this.Invoke<evcea>("FindItem", request);
        }

        public owjku tahkl(spttb request)
        {
            return this.Invoke<owjku>("AddImContactToGroup", request);
        }

        public oorxu omhsi(hszsa request)
        {
            return this.Invoke<oorxu>("GetUserPhoto", request);
        }

        public ruwbm rvbkn(pysbj request)
        {
            return this.Invoke<ruwbm>("CopyItem", request);
        }

        public octrx ggftc(zchoy request)
        {
            return this.Invoke<octrx>("FindConversation", request);
        }

        public qxhrv teflx(gemsf request)
        {
            return this.Invoke<qxhrv>("FindFolder", request);
        }

        public bghmp tsalt(gkhvs request)
        {
            return this.Invoke<bghmp>("GetConversationItems", request);
        }

        public rxaou czewf(prztd request)
        {
            return this.Invoke<rxaou>("GetFolder", request);
        }

        /// <summary>
        /// Executes the specified request.
        /// </summary>
        /// <typeparam name="T">Method response type.</typeparam>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="request">The request.</param>
        /// <returns>
        /// Received response.
        /// </returns>
        /// <exception cref="EwsException">EWS protocol violation.</exception>
        private T Invoke<T>(string methodName, object request)
        {
            // Headers are chosen before serialization because the serializer writes them into the
            // same SOAP body; an unregistered name fails here, before any network activity.
            wgjga[] headers = this.GetSoapHeaders(methodName);
            StringBuilder builder = new StringBuilder();
            efuqn serializer = new efuqn();
            serializer.jftvy(builder, request, headers);
            string body = builder.ToString();
            // Only the action name is logged here; the full body is logged separately at Debug
            // level.
            if (!this.xzgwa)
            {
                this.Log(LogLevel.Info, "EWS", "Invoking '{0}' action.", methodName);
            }

            // debug EWS messages
            this.LogRequest(methodName, body);

            // All client settings are assigned on each call rather than once, so changes to rilor,
            // session, token, cookie or custom headers between calls are honoured.
            this.client.qvrpb(this.servicePath);
            this.client.qzzjf = this.rilor;

            // With no session the client's existing TLS session setting is left unchanged.
            if (this.session != null)
            {
                this.client.yutjj.Session = this.session;
            }

            // Matches the encoding used below: StreamWriter(Stream) writes UTF-8 without a
            // byte-order mark.
            this.client.zbhaa["Content-Type"] = "text/xml; charset=utf-8";

            // SOAPAction header
            this.client.zbhaa["SOAPAction"] = string.Format("\"http://schemas.microsoft.com/exchange/services/2006/messages/{0}\"", methodName);
            if (this.zygzu != null)
            {
                this.client.zbhaa["Authorization"] = "Bearer " + this.zygzu;
            }

            // prepare EWS request cookie
            if (this.fpvim != null)
            {
                this.client.zbhaa["Cookie"] = CookiePrefix + this.fpvim;
            }

            // Uses the same object that GetSoapHeaders adds for qdzin entries.
            if (this.swgdj != null)
            {
                this.client.zbhaa["X-AnchorMailbox"] = this.swgdj.blffs.vlmpd.eympp;
            }

            // custom headers
            System.Net.WebHeaderCollection customHeaders = this.fdrns;
            // When fdrns is null, no custom headers are added.
            if (customHeaders != null)
            {
                // Custom headers are added after the standard ones, so their effect on a header of
                // the same name depends on client.zbhaa.nphyd.
                foreach (string name in customHeaders.AllKeys)
                {
                    string value = customHeaders[name];
                    this.client.zbhaa.nphyd(name, value);
                    this.Log(LogLevel.Verbose, "HTTP", "Adding custom header {0}: {1}",
                        name, value);
                }
            }

            // set HTTP method
            this.client.xduin = "POST";

            // Disposing the writer at the end of the using block flushes the encoder, which must
            // happen before Length is read below or the measured size would be short.
            ufspb requestStream = new ufspb(RequestBufferSize);
            using (StreamWriter writer = new StreamWriter(requestStream))
            {
                writer.Write(body);
            }

            long length = requestStream.Length;

            // For example with zurit 1000, a 1500-byte body sets client.ezuwi to true; a 900-byte
            // body, or any size when zurit is -1, copies yvrwm to client.cmemj instead.
            if (this.zurit >= 0 && length > this.zurit)
            {
                this.client.ezuwi = true;
            }
            else
            {
                this.client.cmemj = this.yvrwm;
            }

            // write request
            this.client.rhlbb(requestStream, false, length, null);

            xfndv response;
            try
            {
                // Only dqhpz is caught and wrapped as OperationFailure with the original as inner
                // exception; any other exception from wecyq passes through unchanged, and the
                // finally block below is not reached.
                response = this.client.wecyq();
            }
            catch (dqhpz ex)
            {
                this.Log(LogLevel.Error, "HTTP", "Error while executing request: " + ex.Message + puumr.wezss + ex.StackTrace);
                EwsException error = new EwsException("Error while executing request.", ex, EwsExceptionStatus.OperationFailure);
                throw error;
            }

            // Every Set-Cookie header is tried in turn; TryUpdateCookie ignores those without the
            // exchange cookie, so the last matching value wins.
            IList<string> cookies = response.gzjfk.ygsli("Set-Cookie");
            foreach (string cookie in cookies)
            {
                this.TryUpdateCookie(cookie, CookiePrefix, CookieDescription, this.fpvim, value => this.fpvim = value);
            }

            try
            {
                // GetResponseStream throws for anything other than a 200 XML reply, so the parser
                // only sees successful SOAP responses.
                System.IO.Stream responseStream = this.GetResponseStream(response);
                var parser = new jfrlh();
                // The out argument stores directly into the field, so the value received here is
                // the one GetSoapHeaders sends back for taqtd entries on the next call.
                T result = parser.pcajr<T>(responseStream, out this.wmtgb);

                // Only an instance that started with a session tracks renewals; one created with
                // null keeps sending none.
                if (this.session != null)
                {
                    TlsSession currentSession = this.client.dggcw.Session;
                    if (currentSession != null && this.session != currentSession)
                    {
                        this.session = this.client.dggcw.Session;
                    }
                }

                // return message
                return result;
            }
            finally
            {
                // Runs after success, parse failure or an error thrown by GetResponseStream, but
                // not after a failure in wecyq, which happens before this try.
                if (this.piful)
                {
                    this.client.bztnu();
                }
            }
        }

        /// <summary>
        /// Returns a readable stream for a 200 reply with an XML content type and throws an
        /// EwsException in every other case, with status and headers attached. The exception's
        /// message is built from the HTTP status, any x-ms-diagnostics header, the WWW-Authenticate
        /// header or a SOAP fault in the body.
        /// </summary>
        private System.IO.Stream GetResponseStream(xfndv response)
        {
            if (response.ctlwh == System.Net.HttpStatusCode.OK)
            {
                // A 200 reply in another format is read in full for the error log, which also
                // disposes that stream, before the exception is thrown.
                if (!response.fraog.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase))
                {
                    this.Log(LogLevel.Error, "HTTP", "SOAP response expected, but received: {0}{1}", puumr.wezss, ReadAll(response.xaiwl()));
                    EwsException unexpected = new EwsException("SOAP response expected.", EwsExceptionStatus.ServerProtocolViolation);
                    AttachResponseInfo(response, unexpected);
                    throw unexpected;
                }

                // obtain response stream (buffered)
                System.IO.Stream stream = response.xaiwl();
                // May replace stream with a buffered copy, so the returned variable must be the
                // one passed by ref.
                this.LogResponse(ref stream);
                return stream;
            }

            string message;
            // Stays null unless the 401 branch sets it; the non-XML path below then falls back to
            // ServerProtocolViolation.
            EwsExceptionStatus? status = null;
            System.Net.WebException webError = null;

            // HTTP errors
            switch (response.ctlwh)
            {
                // webError is only passed to the exception in the non-XML path; the SOAP-fault and
                // empty-body paths do not use it.
                case System.Net.HttpStatusCode.Unauthorized:
                    webError = new System.Net.WebException(
                        $"{(int)response.ctlwh} {response.xccqs}",
                        System.Net.WebExceptionStatus.ProtocolError);

                    // validate OAuth error
                    if (this.zygzu != null)
                    {
                        // An OAuth 401 must carry a Bearer challenge; a missing header or another
                        // scheme means the server did not offer OAuth at all.
                        string authenticate = response.gzjfk["WWW-Authenticate"];
                        if (string.IsNullOrEmpty(authenticate) || !authenticate.StartsWith("Bearer ", StringComparison.Ordinal))
                        {
                            message = "Server does not support OAuth authentication.";
                            break;
                        }

                        // For example a header of Bearer error="invalid_token" yields "OAuth token
                        // is invalid (invalid_token)."; any other or missing error value uses the
                        // generic text, such as "OAuth authentication failed (unknown_error)."
                        string oauthError = GetOAuthError(authenticate);
                        switch (oauthError)
                        {
                            case "invalid_token":
                                message = "OAuth token is invalid";
                                break;
                            default:
                                message = "OAuth authentication failed";
                                break;
                        }

                        message += " (" + oauthError + ").";
                    }
                    else if (this.client.qxfmy != default(vrkqp))
                    {
                        // Chosen when client.qxfmy is anything other than the vrkqp default,
                        // reported as ProtocolError.
                        message = "Authentication failed.";
                        status = EwsExceptionStatus.ProtocolError;
                    }
                    else
                    {
                        // With no token and the default qxfmy, the 401 is reported as
                        // LoginRequired.
                        status = EwsExceptionStatus.LoginRequired;
                        message = "Authentication required.";
                    }

                    break;
                // This text is replaced by the fault message if the body turns out to be a SOAP
                // fault.
                case System.Net.HttpStatusCode.InternalServerError:
                    message = "Internal server error.";
                    break;
                default:
                    message = null;
                    break;
            }

            // Logged at Info for every failed response before the exception is built.
            this.Log(LogLevel.Info, "HTTP", "Request failed: " + response.lnynw);

            EwsException error;
            // A non-XML error first tries the x-ms-diagnostics header; the message chosen above is
            // used only if that yields nothing.
            if (!response.fraog.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase))
            {
                error = this.GetDiagnosticsError(response);
                if (error == null)
                {
                    message = message ?? "Unexpected content type ('" + response.fraog + "').";
                    error = new EwsException(
                        message,
                        webError,
                        status ?? EwsExceptionStatus.ServerProtocolViolation,
                        "ErrorNone");
                }
            }
            else if (response.ntjei == 0)
            {
                // zero-size response
                error = this.GetDiagnosticsError(response);
                if (error == null)
                {
                    error = new EwsException("SOAP request failed with empty response.", EwsExceptionStatus.ServerProtocolViolation);
                }
            }
            else
            {
                // Other statuses such as 400 or 404 reach here with a null message and get this
                // generic text.
                message = message ?? "Unexpected HTTP response.";

                System.IO.Stream stream = response.xaiwl();
                this.LogResponse(ref stream);

                string faultMessage;
                string faultCode;
                // Reads any SOAP fault string and code from the body; both may come back empty.
                jfrlh.oapiz(stream, out faultMessage, out faultCode);
                // For a 500 the fault text replaces the message; for other statuses it is appended
                // after the status text, followed by puumr.wezss.
                if (!string.IsNullOrEmpty(faultMessage))
                {
                    if (response.ctlwh == System.Net.HttpStatusCode.InternalServerError)
                    {
                        message = faultMessage;
                    }
                    else
                    {
                        message += string.Format(" {0}{1}", faultMessage, puumr.wezss);
                    }
                }

                // Example: a 500 with fault "The request failed." and code "ErrorItemNotFound"
                // becomes "The request failed" and then "The request failed (ErrorItemNotFound).";
                // with no code it ends in a plain period.
                message = message.TrimEnd(' ', '.');
                message += !string.IsNullOrEmpty(faultCode) ? " (" + faultCode + ")." : ".";
                // This fault code replaces the whole message with guidance about the Impersonation
                // setting.
                switch (faultCode)
                {
                    case "ErrorInvalidExchangeImpersonationHeaderData":
                        message = "Impersonation required for this type of OAuth token. Please set Ews.Settings.Impersonation property.";
                        break;
                }

                // Both the raw fault code and fault message are passed along so callers can
                // inspect them apart from the formatted text.
                error = new EwsException(message, EwsExceptionStatus.ProtocolError, faultCode, faultMessage);
            }

            // Reached by every non-200 path, so each error carries the HTTP status and headers.
            AttachResponseInfo(response, error);
            throw error;
        }
                    
        /// <summary>
        /// Attaches the response status and headers to the exception.
        /// </summary>
        private static void AttachResponseInfo(xfndv response, EwsException error)
        {
            // Headers are copied one by one into the collection the exception stores; any header
            // that Add rejects with ArgumentException is dropped and copying continues.
            Rebex.Net.WebHeaderCollection headers = new Rebex.Net.WebHeaderCollection();
            response.gzjfk.bvytc((name, value) =>
            {
                try
                {
                    headers.Add(name, value);
                }
                catch (System.ArgumentException)
                {
                }
            });

            error.bazkm(response.ctlwh, headers);
        }

        /// <summary>
        /// Returns true only when the header contains the prefix, a non-empty value ended by ';'
        /// and a value different from currentValue; the caller ignores the result. Example:
        /// "exchangecookie=abc123; path=/" yields "abc123".
        /// </summary>
        private bool TryUpdateCookie(string header, string prefix, string description, string currentValue, Action<string> setter)
        {
            if (header == null)
            {
                return false;
            }

            // The prefix is searched anywhere in the header, ordinally and case-sensitively, not
            // only at its start.
            int start = header.IndexOf(prefix, StringComparison.Ordinal);
            if (start < 0)
            {
                return false;
            }

            start += prefix.Length;

            // read value
            int end = header.IndexOf(';', start);
            // A value with no following ';' (IndexOf returns -1) or an empty value like
            // "exchangecookie=;" is ignored, leaving the current cookie in place.
            if (end <= start)
            {
                return false;
            }

            string value = header.Substring(start, end - start).Trim();
            // An unchanged value returns early, so nothing is logged when the server repeats the
            // same cookie.
            if (currentValue == value)
            {
                return false;
            }

            // receive, if valid
            setter(value);
            // The new cookie value itself is written to the log at Debug level.
            this.Log(
                LogLevel.Debug,
                "HTTP",
                "{0}: {1}",
                description,
                value);
            return true;
        }

        /// <summary>
        /// Extracts an "error" value from a "WWW-Authenticate" header
        /// conforming to the OAuth specification.
        /// </summary>
        /// <param name="header">Response header.</param>
        /// <returns>Value of the error, if detected.</returns>
        private static string GetOAuthError(string header)
        {
            // Always returns a non-null string, so the caller can use the result in both its
            // switch and its message.
            string error = null;
            string marker = "error=\"";

            // Example: Bearer realm="x", error="invalid_token" gives start just after the first
            // quote of the value and end at the closing quote, yielding invalid_token.
            int start = header.IndexOf(marker);
            if (start >= 0)
            {
                start += marker.Length;
                int end = header.IndexOf('"', start);
                if (end > start)
                {
                    error = header.Substring(start, end - start);
                    // A value containing a space, or an empty value such as error="", is rejected
                    // and reported as unknown_error.
                    if (error.IndexOf(' ') >= 0)
                    {
                        error = null;
                    }
                }
            }

            if (error == null)
            {
                error = "unknown_error";
            }

            return error;
        }

        /// <summary>
        /// Builds an exception from the x-ms-diagnostics header, or for an unparsable or absent
        /// header a generic "Unexpected response" error, and returns null when the caller should
        /// fall back to its own message.
        /// </summary>
        private EwsException GetDiagnosticsError(xfndv response)
        {
            string diagnostics = response.gzjfk["x-ms-diagnostics"];
            if (diagnostics != null)
            {
                this.Log(LogLevel.Debug, "HTTP", "X-Ms-diagnostics: {0}", diagnostics);
            }

            string description = null;
            string code = null;
            // qwjkl.jobrk receives the raw header, which may be null, and fills description and
            // code when it returns true.
            if (!qwjkl.jobrk(diagnostics, ref description, ref code))
            {
                // Returning null hands a 401, or a response whose ljhzx value is below 4, back to
                // GetResponseStream's own message and status.
                if (response.ctlwh == System.Net.HttpStatusCode.Unauthorized || (int)response.ljhzx < 4)
                {
                    return null;
                }

                // Example: status 404 with text "Not Found." becomes "404 Not Found." and the
                // final message "Unexpected response: 404 Not Found."
                string statusText = $"{(int)response.ctlwh} {response.xccqs.TrimEnd('.')}.";
                System.Net.WebException webError = new System.Net.WebException(statusText, System.Net.WebExceptionStatus.ProtocolError);
                statusText = "Unexpected response: " + statusText;
                return new EwsException(statusText, webError, EwsExceptionStatus.ProtocolError, "ErrorNone");
            }

            // These three codes keep their description unprefixed; every other code gets "SOAP
            // request failed: " in front.
            switch (code)
            {
                case "invalid_token":
                case "invalid_lifetime":
                case "insufficient_auth_strength":
                    break;
                default:
                    description = "SOAP request failed: " + description;
                    break;
            }

            // Example: description "Token expired." with code "invalid_token" becomes "Token
            // expired (invalid_token)."; without a code it ends as "Token expired."
            description = description.TrimEnd('.');
            if (code != null)
            {
                description += " (" + code + ")";
            }

            description += ".";

            EwsException error = new EwsException(description, EwsExceptionStatus.ProtocolError);
            // Keeps the raw header value on the exception alongside the formatted message.
            error.mypls = diagnostics;
            return error;
        }

        /// <summary>
        /// Gets the string from stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns>Content of the specified stream.</returns>
        private static string ReadAll(System.IO.Stream stream)
        {
            // StreamReader detects the encoding from a byte-order mark or defaults to UTF-8, and
            // disposing it also disposes the stream, so the stream cannot be read again
            // afterwards.
            string content = null;
            using (StreamReader reader = new StreamReader(stream))
            {
                content = reader.ReadToEnd();
            }

            return content;
        }

        /// <summary>
        /// Turns the registered header kinds for methodName into the non-null header objects
        /// currently set on this instance, keeping registration order; unset fields are skipped
        /// rather than sent empty.
        /// </summary>
        private wgjga[] GetSoapHeaders(string methodName)
        {
            List<wgjga> headers = new List<wgjga>();
            // The indexer throws KeyNotFoundException for a name that lztce did not register.
            foreach (ubdul header in nhfdy.methodHeaders[methodName])
            {
                switch (header)
                {
                    case ubdul.qdzin:
                        if (this.swgdj != null)
                        {
                            headers.Add(this.swgdj);
                        }

                        break;
                    case ubdul.naaxl:
                        if (this.zqjum != null)
                        {
                            headers.Add(this.zqjum);
                        }

                        break;
                    case ubdul.uevmk:
                        if (this.nzgno != null)
                        {
                            headers.Add(this.nzgno);
                        }

                        break;
                    case ubdul.taqtd:
                        if (this.wmtgb != null)
                        {
                            headers.Add(this.wmtgb);
                        }

                        break;
                    case ubdul.tfqfk:
                        if (this.jyhuy != null)
                        {
                            headers.Add(this.jyhuy);
                        }

                        break;
                    case ubdul.rshji:
                        if (this.tvcle != null)
                        {
                            headers.Add(this.tvcle);
                        }

                        break;
                    case ubdul.uulyu:
                        if (this.asdfo != null)
                        {
                            headers.Add(this.asdfo);
                        }

                        break;
                }
            }

            // The array may be empty, for example when an operation's only registered kind has a
            // null field.
            return headers.ToArray();
        }

        private void Log(LogLevel level, string area, string format, params object[] args)
        {
            // All logging goes through ghkvo.hthnr with the logger checked in the constructor,
            // using composite format arguments.
            ghkvo.hthnr(this.logger, level, area, format, args);
        }

        private void LogRequest(string methodName, string body)
        {
            // Skipping early avoids building a StringReader and reformatting the body when Debug
            // output would be discarded.
            if (this.logger.Level > LogLevel.Debug)
            {
                // not needed unless debugging/tracing is enabled
                return;
            }

            var reader = new StringReader(body);
            this.LogXml("SOAP request:", reader);
        }

        private void LogResponse(ref System.IO.Stream stream)
        {
            if (this.logger.Level > LogLevel.Debug)
            {
                // not needed unless debugging/tracing is enabled
                return;
            }

            // The whole response is copied into memory so it can be read once for the log and
            // again by the parser; when logging is off, the original stream is used unbuffered.
            ufspb buffered = BufferStream(stream);
            // The cap is 1,048,576 bytes when puumr.dlzfq is true, otherwise 5,242,880 bytes;
            // larger bodies are logged by size only.
            long maxLength = puumr.dlzfq ? (1 << 20) : (5 << 20);

            if (buffered.Length > maxLength)
            {
                this.Log(LogLevel.Debug, "SOAP", "SOAP response: ...{0} bytes...", buffered.Length);
            }
            else
            {
                // The reader is left undisposed so that buffered stays open, and Position is reset
                // afterwards so the parser starts at the first byte.
                var reader = new System.IO.StreamReader(buffered, Encoding.UTF8);
                this.LogXml("SOAP response:", reader);
                buffered.Position = 0;
            }
            // Either branch leaves buffered at position 0, since BufferStream rewinds it and the
            // logging branch rewinds it again.
            stream = buffered;
        }

        private static ufspb BufferStream(System.IO.Stream stream)
        {
            // Copies in 4096-byte chunks until Read returns 0, so the whole remaining content is
            // held in memory regardless of size.
            ufspb buffered = new ufspb();
            byte[] buffer = new byte[4096];
            while (true)
            {
                int count = stream.Read(buffer, 0, buffer.Length);
                if (count == 0)
                {
                    break;
                }

                buffered.Write(buffer, 0, count);
            }

            buffered.Position = 0;
            return buffered;
        }

        private void LogXml(string title, System.IO.TextReader reader)
        {
            if (this.logger.Level > LogLevel.Debug)
            {
                // not needed unless debugging/tracing is enabled
                return;
            }

            StringBuilder output = new StringBuilder();

            // Disabling character checks lets text containing characters invalid in XML be logged
            // instead of failing; DTDs are ignored.
            bool checkCharacters = false;
            var readerSettings = new XmlReaderSettings { CheckCharacters = checkCharacters };
            readerSettings.DtdProcessing = DtdProcessing.Ignore;
            using (XmlReader xmlReader = XmlReader.Create(reader, readerSettings))
            {
                // Skips any declaration, whitespace or comments before the root element, so
                // WriteNode copies just the root element and its content; a body that is not
                // well-formed makes the reader throw XmlException.
                xmlReader.MoveToContent();
                var writerSettings = new XmlWriterSettings();
                writerSettings.Indent = true;
                writerSettings.OmitXmlDeclaration = true;
                writerSettings.CheckCharacters = false;
                using (XmlWriter xmlWriter = XmlWriter.Create(output, writerSettings))
                {
                    // Rewritten with indentation and without an XML declaration; the false
                    // argument leaves out attributes that only come from defaults.
                    xmlWriter.WriteNode(xmlReader, false);
                }
            }

            // Writes directly through the logger at Debug level, with the title on its own line
            // above the formatted XML.
            this.logger.tsbwv(LogLevel.Debug, "SOAP", title + "\n" + output);
        }

        /// <summary>
        /// Releases nothing: the client and TLS session passed to the constructor are not disposed
        /// here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
