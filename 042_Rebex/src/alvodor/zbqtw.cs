/*
 * Sends EWS operations as SOAP POST requests over one shared HTTP client and turns the replies
 * into typed results or EwsException errors. Each public wrapper hands an operation name and a
 * request object to InvokeAsync. InvokeAsync looks up which SOAP header objects that operation
 * accepts in a static table, which spvga fills once. It then serializes the envelope, sets HTTP
 * headers from the instance's properties and sends the request. Successful text/xml bodies are
 * buffered and parsed; other replies are sorted by status, content type, x-ms-diagnostics and SOAP
 * fault into an exception. The cookie and TLS session returned by the server are kept for later
 * calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace alvodor {
    /// <summary>
    /// Invokes EWS operations using SOAP over HTTP.
    /// </summary>
    internal class zbqtw {
        /// <summary>
        /// Maps each operation name to the header kinds it may carry, in send order. It is shared
        /// by all instances, created and filled once under syncRoot by the first constructor, and
        /// only read afterwards.
        /// </summary>
        private static Dictionary<string, prvjd[]> operationHeaders;
        /// <summary>
        /// Guards the one-time creation and filling of operationHeaders across threads.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// Applied to the client before each send. When non-null, it is replaced after a parsed
        /// response by the client's current session if that differs, so the next request uses the
        /// newer one. A null value stays null for the life of the instance.
        /// </summary>
        private TlsSession tlsSession;

        /// <summary>
        /// Gets or sets whether to log each invoked action.
        /// </summary>
        public bool atjom { get; set; }

        /// <summary>
        /// Gets or sets value of the authorization bearer.
        /// </summary>
        public string qwpdw { get; set; }

        /// <summary>
        /// Gets or sets authentication cookie.
        /// </summary>
        public string rsven { get; set; }

        /// <summary>
        /// Gets or sets the SOAP request size threshold.
        /// </summary>
        public int ctzxd { get; set; }

        /// <summary>
        /// Copied to the client's pplkf before every request.
        /// </summary>
        public int obofi { get; set; }

        /// <summary>
        /// Reconfigured on every call (URL, method, headers, body and the flags set from ctzxd or
        /// ihznz).
        /// </summary>
        private readonly slddv httpClient;

        /// <summary>
        /// Passed to the client's jlgie at the start of each request.
        /// </summary>
        private readonly string serviceUrl;

        /// <summary>
        /// Sent as a SOAP header for operations whose entry lists mjcga. When set, its sinpw.dvygv,
        /// cast to sikqa, also supplies the X-AnchorMailbox HTTP header value.
        /// </summary>
        public dnfmb taveh;

        /// <summary>
        /// Sent as a SOAP header for operations whose entry lists efahv, when non-null.
        /// </summary>
        public wrjhy nagbr;

        /// <summary>
        /// Sent as a SOAP header for operations whose entry lists sbnsl, when non-null.
        /// </summary>
        public hixjn bdmds;

        /// <summary>
        /// Overwritten with the header object returned by each parsed response. It is sent back for
        /// operations whose entry lists upvxw.
        /// </summary>
        public rovrh przoz;

        /// <summary>
        /// Sent as a SOAP header for operations whose entry lists ooeun, when non-null.
        /// </summary>
        public btlxe qzqzr;

        /// <summary>
        /// Sent as a SOAP header for operations whose entry lists aofuj, when non-null.
        /// </summary>
        public ncwnc phpga;

        /// <summary>
        /// Sent as a SOAP header for operations whose entry lists ratqg, when non-null.
        /// </summary>
        public tlhtl nlxdm;

        /// <summary>
        /// Gets or sets custom request headers.
        /// </summary>
        public System.Net.WebHeaderCollection mxdrw { get; set; }

        /// <summary>
        /// Required by the constructor. Its Level decides whether the full request and response
        /// bodies are formatted and logged.
        /// </summary>
        private readonly attbn logger;

        /// <summary>
        /// When true, the close step also awaits the client's ollmu before releasing the response.
        /// </summary>
        public bool fmzez { get; set; }

        /// <summary>
        /// Copied to the client's toyuk only when the request body does not exceed ctzxd, or when
        /// that check is off.
        /// </summary>
        public bool ihznz { get; set; }

        /// <summary>
        /// Initial capacity of the request buffer, 16384 bytes.
        /// </summary>
        private const int InitialBufferSize = 0x4000;

        /// <summary>
        /// Searched for in Set-Cookie values and put in front of rsven in the outgoing Cookie
        /// header.
        /// </summary>
        private const string ExchangeCookiePrefix = "exchangecookie=";

        /// <summary>
        /// Label used only in the debug log line written when the cookie value changes.
        /// </summary>
        private const string ExchangeCookieName = "Exchange cookie";

        /// <summary>
        /// Only logger is checked for null; client, session and url are stored as given. The
        /// dictionary is assigned before spvga fills it, but both happen inside the lock. A
        /// constructor on another thread therefore waits rather than skipping ahead to a partly
        /// filled table.
        /// </summary>
        public zbqtw(slddv client, TlsSession session, string url, attbn logger) {
            if (logger == null) {
                throw new ArgumentNullException("logger");
            }
            lock (syncRoot) {
                // The null check inside the lock makes the fill happen once. A second spvga call
                // would hit Dictionary.Add with existing keys and throw ArgumentException.
                if (operationHeaders == null) {
                    operationHeaders = new Dictionary<string, prvjd[]>();
                    spvga();
                }
            }
            httpClient = client;
            tlsSession = session;
            serviceUrl = url;
            this.logger = logger;
        }

        /// <summary>
        /// Each wrapper like this passes a fixed operation name and the expected response type to
        /// InvokeAsync. The name must be a key added in spvga, or the dictionary lookup in
        /// GetSoapHeaders throws KeyNotFoundException.
        /// </summary>
        public rfkjr<aitgf> rjoya(izsss request) {
            return InvokeAsync<aitgf>("SyncFolderItems", request);
        }

        public rfkjr<qxtwj> bokfm(myppb request) {
            return InvokeAsync<qxtwj>("MarkAllItemsAsRead", request);
        }

        public rfkjr<utaoz> hrazn(fpwit request) {
            return InvokeAsync<utaoz>("SetUserOofSettings", request);
        }

        public rfkjr<maqfl> gdslj(hswpo request) {
            return InvokeAsync<maqfl>("MoveItem", request);
        }

        public rfkjr<yjmvy> wqntu(lwnsl request) {
            return InvokeAsync<yjmvy>("GetRooms", request);
        }

        public rfkjr<rnswa> wmlat(lzevh request) {
            return InvokeAsync<rnswa>("GetEvents", request);
        }

        public rfkjr<zjwvd> kowzl(jxasp request) {
            return InvokeAsync<zjwvd>("CreateManagedFolder", request);
        }

        public rfkjr<wrhrj> ighoh(zofhx request) {
            return InvokeAsync<wrhrj>("FindPeople", request);
        }

        public rfkjr<mmjwm> hurkw(zfebf request) {
            return InvokeAsync<mmjwm>("ConvertId", request);
        }

        public rfkjr<aswjb> ngnyr(bgcpi request) {
            return InvokeAsync<aswjb>("ResolveNames", request);
        }

        public rfkjr<chpfu> zvrkb(talqx request) {
            return InvokeAsync<chpfu>("GetRoomLists", request);
        }

        public rfkjr<qflba> fpdmr(otmyt request) {
            return InvokeAsync<qflba>("FindMessageTrackingReport", request);
        }

        public rfkjr<mfdpf> umgfg(gfzcp request) {
            return InvokeAsync<mfdpf>("GetUserAvailability", request);
        }

        public rfkjr<lnvdb> psyzs(jvhtq request) {
            return InvokeAsync<lnvdb>("InstallApp", request);
        }

        public rfkjr<nyspo> ydtoj(nhngg request) {
            return InvokeAsync<nyspo>("ExportItems", request);
        }

        public rfkjr<bxaxk> zbzwz(wluup request) {
            return InvokeAsync<bxaxk>("RemoveDelegate", request);
        }

        public rfkjr<gsvhg> rfmte(aoeeh request) {
            return InvokeAsync<gsvhg>("GetDiscoverySearchConfiguration", request);
        }

        public rfkjr<bvadc> gzhbe(tsgpz request) {
            return InvokeAsync<bvadc>("RemoveImGroup", request);
        }

        public rfkjr<enxnx> ttdkh(rdjde request) {
            return InvokeAsync<enxnx>("DisableApp", request);
        }

        public rfkjr<ugosm> vlpei(awbxd request) {
            return InvokeAsync<ugosm>("CreateUserConfiguration", request);
        }

        public rfkjr<igard> fwgsa(iialg request) {
            return InvokeAsync<igard>("SendItem", request);
        }

        public rfkjr<ozydb> bfowi(zhemt request) {
            return InvokeAsync<ozydb>("CreateFolderPath", request);
        }

        public rfkjr<gkdms> oowpw(xoyyg request) {
            return InvokeAsync<gkdms>("MarkAsJunk", request);
        }

        public rfkjr<rvdut> fdqsz(tbydm request) {
            return InvokeAsync<rvdut>("GetSharingFolder", request);
        }

        public rfkjr<rnzrg> thutu(xprbf request) {
            return InvokeAsync<rnzrg>("UpdateItem", request);
        }

        public rfkjr<xrwts> wijeb(iskjc request) {
            return InvokeAsync<xrwts>("DeleteItem", request);
        }

        public rfkjr<lunej> pvynu(yomlw request) {
            return InvokeAsync<lunej>("CopyFolder", request);
        }

        public rfkjr<iygyr> bhcqm(bhrck request) {
            return InvokeAsync<iygyr>("GetItem", request);
        }

        public rfkjr<scrif> zncnu(xhiye request) {
            return InvokeAsync<scrif>("ArchiveItem", request);
        }

        public rfkjr<uikuw> citca(mkywo request) {
            return InvokeAsync<uikuw>("DeleteUserConfiguration", request);
        }

        public rfkjr<ddzbf> rjuih(ccfdb request) {
            return InvokeAsync<ddzbf>("RemoveImContactFromGroup", request);
        }

        public rfkjr<iuhqf> tzglt(jibga request) {
            return InvokeAsync<iuhqf>("UpdateInboxRules", request);
        }

        public rfkjr<wtezc> tacys(yyxen request) {
            return InvokeAsync<wtezc>("GetServerTimeZones", request);
        }

        public rfkjr<jpvqb> qltza(ltcwl request) {
            return InvokeAsync<jpvqb>("ApplyConversationAction", request);
        }

        public rfkjr<xcyft> ljfyv(tclng request) {
            return InvokeAsync<xcyft>("SetHoldOnMailboxes", request);
        }

        public rfkjr<fihdq> msilf(nfqxr request) {
            return InvokeAsync<fihdq>("UploadItems", request);
        }

        public rfkjr<hgqzd> kuqmn(mlujy request) {
            return InvokeAsync<hgqzd>("RemoveContactFromImList", request);
        }

        public rfkjr<zsxxr> tysvh(bsgak request) {
            return InvokeAsync<zsxxr>("MoveFolder", request);
        }

        public rfkjr<kvjgl> mntug(cthgb request) {
            return InvokeAsync<kvjgl>("GetDelegate", request);
        }

        public rfkjr<azvff> gtpwk(ojejj request) {
            return InvokeAsync<azvff>("Unsubscribe", request);
        }

        public rfkjr<azqud> koduy(efqos request) {
            return InvokeAsync<azqud>("AddDelegate", request);
        }

        public rfkjr<luknb> lookz(iqsfo request) {
            return InvokeAsync<luknb>("GetSearchableMailboxes", request);
        }

        public rfkjr<zqeet> nxiem(qbwwl request) {
            return InvokeAsync<zqeet>("Subscribe", request);
        }

        public rfkjr<lmilf> icnzm(jcczg request) {
            return InvokeAsync<lmilf>("UnpinTeamMailbox", request);
        }

        public rfkjr<dbcqw> jxdcf(krdhp request) {
            return InvokeAsync<dbcqw>("CreateItem", request);
        }

        public rfkjr<gnhtp> oeleb(wrxvw request) {
            return InvokeAsync<gnhtp>("SetImGroup", request);
        }

        public rfkjr<ijhex> fduek(obwvf request) {
            return InvokeAsync<ijhex>("GetPersona", request);
        }

        public rfkjr<aybtn> txzil(kozwh request) {
            return InvokeAsync<aybtn>("GetUserOofSettings", request);
        }

        public rfkjr<pvtyj> rvayb(dehjw request) {
            return InvokeAsync<pvtyj>("CreateFolder", request);
        }

        public rfkjr<owwcq> klppb(skesz request) {
            return InvokeAsync<owwcq>("GetAppMarketplaceUrl", request);
        }

        public rfkjr<ayngm> buihj(fobpa request) {
            return InvokeAsync<ayngm>("DisconnectPhoneCall", request);
        }

        public rfkjr<xwavo> tiaxk(zhway request) {
            return InvokeAsync<xwavo>("GetUserConfiguration", request);
        }

        public rfkjr<fzaar> qojos(frelz request) {
            return InvokeAsync<fzaar>("UpdateDelegate", request);
        }

        public rfkjr<dufjp> wksbw(kikgy request) {
            return InvokeAsync<dufjp>("UpdateUserConfiguration", request);
        }

        public rfkjr<ltnuk> ijntv(reiue request) {
            return InvokeAsync<ltnuk>("AddDistributionGroupToImList", request);
        }

        public rfkjr<lvkjw> xgfvg(afcsw request) {
            return InvokeAsync<lvkjw>("EmptyFolder", request);
        }

        public rfkjr<dabge> nuuep(xrerk request) {
            return InvokeAsync<dabge>("GetNonIndexableItemStatistics", request);
        }

        public rfkjr<ewvqk> khasa(mhzux request) {
            return InvokeAsync<ewvqk>("SetTeamMailbox", request);
        }

        public rfkjr<fiqqd> dazil(nmdnm request) {
            return InvokeAsync<fiqqd>("GetSharingMetadata", request);
        }

        public rfkjr<tuisb> unhjd(jmwmy request) {
            return InvokeAsync<tuisb>("GetPasswordExpirationDate", request);
        }

        public rfkjr<iuwuy> arwxq(wqsib request) {
            return InvokeAsync<iuwuy>("GetImItemList", request);
        }

        public rfkjr<wmrhf> oellm(htebn request) {
            return InvokeAsync<wmrhf>("GetInboxRules", request);
        }

        public rfkjr<vtalm> nxuxj(ncplo request) {
            return InvokeAsync<vtalm>("AddImGroup", request);
        }

        public rfkjr<vkxgm> holaq(ebrjz request) {
            return InvokeAsync<vkxgm>("UpdateItemInRecoverableItems", request);
        }

        public rfkjr<hnmwr> ymtey(ytlhr request) {
            return InvokeAsync<hnmwr>("GetClientAccessToken", request);
        }

        public rfkjr<iufva> taltq(ahyly request) {
            return InvokeAsync<iufva>("RefreshSharingFolder", request);
        }

        public rfkjr<klqfj> yqzwk(jltgn request) {
            return InvokeAsync<klqfj>("UpdateFolder", request);
        }

        public rfkjr<zwrdx> dptyp(pjjea request) {
            return InvokeAsync<zwrdx>("SetImListMigrationCompleted", request);
        }

        public rfkjr<yyabd> rxlzm(lnszv request) {
            return InvokeAsync<yyabd>("AddNewImContactToGroup", request);
        }

        public rfkjr<rnfql> lcgkv(eupqh request) {
            return InvokeAsync<rnfql>("GetUserRetentionPolicyTags", request);
        }

        public rfkjr<rrpem> kgbmf(nksli request) {
            return InvokeAsync<rrpem>("UninstallApp", request);
        }

        public rfkjr<gnzmp> ewuyt(fmrgw request) {
            return InvokeAsync<gnzmp>("RemoveDistributionGroupFromImList", request);
        }

        public rfkjr<ebfwu> cixbd(bnywe request) {
            return InvokeAsync<ebfwu>("GetMailTips", request);
        }

        public rfkjr<rkkfk> owwxh(bpqsv request) {
            return InvokeAsync<rkkfk>("SearchMailboxes", request);
        }

        public rfkjr<ivuje> tvtuk(bkzbm request) {
            return InvokeAsync<ivuje>("GetPhoneCallInformation", request);
        }

        public rfkjr<wniog> whypj(drwhs request) {
            return InvokeAsync<wniog>("GetAppManifests", request);
        }

        public rfkjr<quklk> ovdht(dtcyt request) {
            return InvokeAsync<quklk>("SyncFolderHierarchy", request);
        }

        public rfkjr<vwyks> heryx(jyksa request) {
            return InvokeAsync<vwyks>("GetAttachment", request);
        }

        public rfkjr<uxobj> oprdj(cokxt request) {
            return InvokeAsync<uxobj>("DeleteAttachment", request);
        }

        public rfkjr<zmitz> czqdb(muohf request) {
            return InvokeAsync<zmitz>("GetHoldOnMailboxes", request);
        }

        public rfkjr<rdpwp> sosxb(zlmrc request) {
            return InvokeAsync<rdpwp>("CreateAttachment", request);
        }

        public rfkjr<zkect> pdnsd(awkie request) {
            return InvokeAsync<zkect>("GetImItems", request);
        }

        public rfkjr<qwgld> cbloy(xvuqn request) {
            return InvokeAsync<qwgld>("ExpandDL", request);
        }

        public rfkjr<eirzg> rzbiz(wathz request) {
            return InvokeAsync<eirzg>("PlayOnPhone", request);
        }

        public rfkjr<njzuh> vhrpi(khtuw request) {
            return InvokeAsync<njzuh>("DeleteFolder", request);
        }

        public rfkjr<aroip> ylowu(lfpja request) {
            return InvokeAsync<aroip>("AddNewTelUriContactToGroup", request);
        }

        public rfkjr<dhrhs> wnumk(yhwya request) {
            return InvokeAsync<dhrhs>("GetNonIndexableItemDetails", request);
        }

        public rfkjr<bhqli> zsgxn(zsvba request) {
            return InvokeAsync<bhqli>("GetServiceConfiguration", request);
        }

        public rfkjr<rouev> gkzdh(ffsmx request) {
            return InvokeAsync<rouev>("GetMessageTrackingReport", request);
        }

        public rfkjr<ldhav> rcgfy(fhexd request) {
            return InvokeAsync<ldhav>("FindItem", request);
        }

        public rfkjr<gglfi> brgbw(zkukw request) {
            return InvokeAsync<gglfi>("AddImContactToGroup", request);
        }

        public rfkjr<gmsdw> ksdcc(rpsvh request) {
            return InvokeAsync<gmsdw>("GetUserPhoto", request);
        }

        public rfkjr<sxzbx> axljd(vapzo request) {
            return InvokeAsync<sxzbx>("CopyItem", request);
        }

        public rfkjr<kqkeh> xtqxq(ocmur request) {
            return InvokeAsync<kqkeh>("FindConversation", request);
        }

        public rfkjr<ryljd> fnebg(kiqzx request) {
            return InvokeAsync<ryljd>("FindFolder", request);
        }

        public rfkjr<qfxtg> xgqqy(vuepv request) {
            return InvokeAsync<qfxtg>("GetConversationItems", request);
        }

        public rfkjr<edphh> jvpdu(zlilv request) {
            return InvokeAsync<edphh>("GetFolder", request);
        }

        /// <summary>
        /// Registers, for each operation name, the header kinds it accepts; the order given is the
        /// order in which GetSoapHeaders emits them. For example, GetItem lists six kinds, but with
        /// only taveh and bdmds set it yields the array [taveh, bdmds]. It is public, yet it must
        /// run only once, because Dictionary.Add rejects duplicate names.
        /// </summary>
        public static void spvga() {
            AddOperation("SyncFolderItems", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("MarkAllItemsAsRead", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("SetUserOofSettings", prvjd.mjcga);
            AddOperation("MoveItem", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetRooms", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetEvents", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("CreateManagedFolder", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("FindPeople", prvjd.mjcga, prvjd.sbnsl);
            AddOperation("ConvertId", prvjd.mjcga, prvjd.sbnsl);
            AddOperation("ResolveNames", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetRoomLists", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("FindMessageTrackingReport", prvjd.sbnsl);
            AddOperation("GetUserAvailability", prvjd.mjcga, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("InstallApp", prvjd.sbnsl);
            AddOperation("ExportItems", prvjd.mjcga, prvjd.efahv, prvjd.aofuj, prvjd.sbnsl);
            AddOperation("RemoveDelegate", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetDiscoverySearchConfiguration", prvjd.aofuj, prvjd.sbnsl);
            AddOperation("RemoveImGroup", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("DisableApp", prvjd.sbnsl);
            AddOperation("CreateUserConfiguration", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("SendItem", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("CreateFolderPath", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("MarkAsJunk", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetSharingFolder", prvjd.sbnsl);
            AddOperation("UpdateItem", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("DeleteItem", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("CopyFolder", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetItem", prvjd.ratqg, prvjd.mjcga, prvjd.efahv, prvjd.aofuj, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("ArchiveItem", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("DeleteUserConfiguration", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("RemoveImContactFromGroup", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("UpdateInboxRules", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("GetServerTimeZones", prvjd.efahv, prvjd.sbnsl);
            AddOperation("ApplyConversationAction", prvjd.mjcga, prvjd.sbnsl);
            AddOperation("SetHoldOnMailboxes", prvjd.aofuj, prvjd.sbnsl);
            AddOperation("UploadItems", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("RemoveContactFromImList", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("MoveFolder", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetDelegate", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("Unsubscribe", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("AddDelegate", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetSearchableMailboxes", prvjd.aofuj, prvjd.sbnsl);
            AddOperation("Subscribe", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("UnpinTeamMailbox", prvjd.sbnsl);
            AddOperation("CreateItem", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("SetImGroup", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetPersona", prvjd.mjcga, prvjd.sbnsl);
            AddOperation("GetUserOofSettings", prvjd.mjcga);
            AddOperation("CreateFolder", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("GetAppMarketplaceUrl", prvjd.sbnsl);
            AddOperation("DisconnectPhoneCall", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetUserConfiguration", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("UpdateDelegate", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("UpdateUserConfiguration", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("AddDistributionGroupToImList", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("EmptyFolder", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetNonIndexableItemStatistics", prvjd.aofuj, prvjd.sbnsl);
            AddOperation("SetTeamMailbox", prvjd.aofuj, prvjd.sbnsl);
            AddOperation("GetSharingMetadata", prvjd.sbnsl);
            AddOperation("GetPasswordExpirationDate", prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetImItemList", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetInboxRules", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("AddImGroup", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("UpdateItemInRecoverableItems", prvjd.mjcga, prvjd.efahv, prvjd.aofuj, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("GetClientAccessToken", prvjd.sbnsl);
            AddOperation("RefreshSharingFolder", prvjd.sbnsl);
            AddOperation("UpdateFolder", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("SetImListMigrationCompleted", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("AddNewImContactToGroup", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetUserRetentionPolicyTags", prvjd.sbnsl);
            AddOperation("UninstallApp", prvjd.sbnsl);
            AddOperation("RemoveDistributionGroupFromImList", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetMailTips", prvjd.efahv, prvjd.sbnsl);
            AddOperation("SearchMailboxes", prvjd.aofuj, prvjd.sbnsl);
            AddOperation("GetPhoneCallInformation", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetAppManifests", prvjd.sbnsl);
            AddOperation("SyncFolderHierarchy", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetAttachment", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("DeleteAttachment", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetHoldOnMailboxes", prvjd.aofuj, prvjd.sbnsl);
            AddOperation("CreateAttachment", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("GetImItems", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("ExpandDL", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("PlayOnPhone", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("DeleteFolder", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("AddNewTelUriContactToGroup", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetNonIndexableItemDetails", prvjd.aofuj, prvjd.sbnsl);
            AddOperation("GetServiceConfiguration", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetMessageTrackingReport", prvjd.sbnsl);
            AddOperation("FindItem", prvjd.ratqg, prvjd.mjcga, prvjd.efahv, prvjd.aofuj, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("AddImContactToGroup", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("GetUserPhoto", prvjd.sbnsl);
            AddOperation("CopyItem", prvjd.mjcga, prvjd.efahv, prvjd.sbnsl);
            AddOperation("FindConversation", prvjd.mjcga, prvjd.sbnsl);
            AddOperation("FindFolder", prvjd.mjcga, prvjd.efahv, prvjd.aofuj, prvjd.sbnsl, prvjd.ooeun);
            AddOperation("GetConversationItems", prvjd.mjcga, prvjd.sbnsl);
            AddOperation("GetFolder", prvjd.mjcga, prvjd.efahv, prvjd.aofuj, prvjd.sbnsl, prvjd.ooeun);
        }

        /// <summary>
        /// params packs the kinds into a new array that is stored as is. Add throws
        /// ArgumentException for a name already present.
        /// </summary>
        private static void AddOperation(string action, params prvjd[] headers) {
            operationHeaders.Add(action, headers);
        }

        /// <summary>
        /// Builds the SOAP headers, serializes the request into a memory buffer, prepares the
        /// shared client, sends, and records any new cookie. Parsing and cleanup are then passed as
        /// delegates to noylx.elikh. A transport HttpException becomes an EwsException with
        /// OperationFailure. Non-200 replies are turned into exceptions inside
        /// GetResponseStreamAsync when the parse delegate runs.
        /// </summary>
        private async rfkjr<T> InvokeAsync<T>(string action, object request) {
            // Collected first because the writer receives these header objects together with the
            // request body.
            shlvt[] headers = GetSoapHeaders(action);
            zkvnu requestStream = new zkvnu(InitialBufferSize);
            vvoka writer = new vvoka();
            writer.rikoz(requestStream, request, headers);
            // Logging of the action name is switched on by atjom; the body dump in LogRequest
            // depends only on the logger level.
            if (atjom) {
                Log(LogLevel.Info, "EWS", "Invoking '{0}' action.", action);
            }
            // When the dump runs, LogRequest resets Position to 0 afterwards, so the buffer is
            // read from the start when it is handed to the client.
            LogRequest(requestStream);
            ((ltvbw) httpClient).jlgie(serviceUrl);
            ((ltvbw) httpClient).pplkf = obofi;
            // A null session leaves the client's TLS session as it is.
            if (tlsSession != null) {
                httpClient.xmrds.Session = tlsSession;
            }
            ((ltvbw) httpClient).xjcvr["Content-Type"] = "text/xml; charset=utf-8";
            ((ltvbw) httpClient).xjcvr["SOAPAction"] = bhyyi.koaov("\"http://schemas.microsoft.com/exchange/services/2006/messages/{0}\"", action);
            // Sent as "Bearer " followed by qwpdw, and only when qwpdw is non-null.
            if (qwpdw != null) {
                ((ltvbw) httpClient).xjcvr["Authorization"] = "Bearer " + qwpdw;
            }
            // Sends the remembered cookie as exchangecookie=<rsven>; for example, rsven "abc"
            // gives "exchangecookie=abc".
            if (rsven != null) {
                ((ltvbw) httpClient).xjcvr["Cookie"] = ExchangeCookiePrefix + rsven;
            }
            // The anchor value comes from the taveh SOAP header object, so setting taveh affects
            // both the envelope and this HTTP header.
            if (taveh != null) {
                ((ltvbw) httpClient).xjcvr["X-AnchorMailbox"] = ((sikqa) taveh.sinpw.dvygv).eaofn;
            }
            // The property is read once into a local, so the loop works on one collection even if
            // mxdrw is reassigned meanwhile.
            System.Net.WebHeaderCollection customHeaders = mxdrw;
            if (customHeaders != null) {
                // Each custom header is added with wcmgz after the built-in ones and logged at
                // verbose level, value included.
                foreach (string name in customHeaders.AllKeys) {
                    string value = customHeaders[name];
                    ((ltvbw) httpClient).xjcvr.wcmgz(name, value);
                    Log(LogLevel.Verbose, "HTTP", "Adding custom header {0}: {1}", name, value);
                }
            }
            ((ltvbw) httpClient).sbjsq = "POST";
            // Stream.Length does not depend on Position, so this is the full serialized envelope
            // size.
            long length = requestStream.Length;
            // A negative ctzxd turns the size check off. With ctzxd 1000, a 1500-byte body sets
            // dhmov to true and leaves toyuk alone. A 900-byte body, or any size when ctzxd is -1,
            // copies ihznz into toyuk instead.
            if (ctzxd >= 0 && length > ctzxd) {
                ((ltvbw) httpClient).dhmov = true;
            } else {
                ((ltvbw) httpClient).toyuk = ihznz;
            }
            ((ltvbw) httpClient).xwkne(requestStream, false, length);

            // Only HttpException is caught here. It is logged with its stack trace and wrapped,
            // with the original kept as the inner exception.
            acgtp response;
            try {
                response = await zytrz.jspmz(((ltvbw) httpClient).xdycr(), false);
            } catch (HttpException ex) {
                Log(LogLevel.Error, "HTTP", "Error while executing request: " + ex.Message + arahm.rzsaa + ex.StackTrace);
                throw new EwsException("Error while executing request.", ex, EwsExceptionStatus.OperationFailure);
            }

            // Each Set-Cookie value is scanned for the exchangecookie= prefix. rsven is passed
            // fresh on each pass, so a later cookie is compared with any value an earlier one just
            // stored.
            IList<string> cookies = response.lmhjt.qouhu("Set-Cookie");
            foreach (string cookie in cookies) {
                TryUpdateCookie(cookie, ExchangeCookiePrefix, ExchangeCookieName, rsven, value => rsven = value);
            }

            // Deferred so the body is checked, buffered and parsed only when noylx.elikh runs it.
            // Besides the result, the parser writes the response's header object into przoz
            // through its out parameter.
            Func<rfkjr<T>> parse = async () => {
                Stream responseStream = await zytrz.jspmz(GetResponseStreamAsync(response), false);
                gfbuz parser = new gfbuz();
                T result = parser.ppcbb<T>(responseStream, out przoz);
                // Takes the client's lqcwt session when it differs from the stored one, so the
                // next call hands that session to xmrds.Session. This step is skipped when no
                // session was supplied at construction.
                if (tlsSession != null) {
                    TlsSession session = httpClient.lqcwt.Session;
                    if (session != null && tlsSession != session) {
                        tlsSession = session;
                    }
                }
                return result;
            };
            // Cleanup delegate: awaits the client's ollmu when fmzez is set, then awaits the
            // response's nulfq.
            Func<yuwob> close = async () => {
                if (fmzez) {
                    await zytrz.isgwb(((ltvbw) httpClient).ollmu(), false);
                }
                await zytrz.isgwb(response.nulfq(), false);
            };
            // ticac.qhvlq adapts the parse delegate, and noylx.elikh receives it together with
            // close; its awaited result is what the caller gets.
            return await zytrz.jspmz(noylx.elikh<T>(ticac.qhvlq<T>(parse), close), false);
        }

        /// <summary>
        /// For a 200 reply with a text/xml content type, returns the body buffered in memory. Any
        /// other reply throws an EwsException with the response headers attached. Non-200 replies
        /// first get a message and status from the HTTP code. Then non-XML bodies go to
        /// x-ms-diagnostics handling, an lkpjs of zero gives an empty-response error, and XML
        /// bodies are read for a SOAP fault.
        /// </summary>
        private async rfkjr<Stream> GetResponseStreamAsync(acgtp response) {
            if (response.npspz == System.Net.HttpStatusCode.OK) {
                // The content type check is a case-insensitive prefix test, so "text/xml;
                // charset=utf-8" passes and "text/html" fails. A 200 with the wrong type logs the
                // raw body and throws ServerProtocolViolation.
                if (!response.nxgmd.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase)) {
                    Log(LogLevel.Error, "HTTP", "SOAP response expected, but received: {0}{1}", arahm.rzsaa, ReadAllText(response.nkxtm()));
                    EwsException error = new EwsException("SOAP response expected.", EwsExceptionStatus.ServerProtocolViolation);
                    AddResponseHeaders(response, error);
                    throw error;
                }
                // Buffering in memory lets LogResponse read the body and rewind it before the
                // parser reads it again.
                zkvnu body = await zytrz.jspmz(CopyToMemoryAsync(response.nkxtm()), false);
                LogResponse(body);
                return body;
            }

            string message;
            EwsExceptionStatus? status = null;
            System.Net.WebException webError = null;
            switch (response.npspz) {
                // For 401 the message depends on how credentials were supplied. With a bearer
                // token, WWW-Authenticate is inspected and status stays null; otherwise milua
                // chooses between ProtocolError and LoginRequired.
                case System.Net.HttpStatusCode.Unauthorized:
                    webError = new System.Net.WebException((int)response.npspz + " " + response.wkcfr, System.Net.WebExceptionStatus.ProtocolError);
                    if (qwpdw != null) {
                        string authenticate = response.lmhjt["WWW-Authenticate"];
                        // Ordinal, case-sensitive test. Only a header starting exactly with
                        // "Bearer " yields an OAuth error code; any other value, or no header, is
                        // reported as OAuth unsupported.
                        if (authenticate == null || !authenticate.StartsWith("Bearer ", StringComparison.Ordinal)) {
                            message = "Server does not support OAuth authentication.";
                        } else {
                            string bearerError = GetBearerError(authenticate);
                            if (bearerError == "invalid_token") {
                                message = "OAuth token is invalid";
                            } else {
                                message = "OAuth authentication failed";
                            }
                            // For example, error="invalid_token" gives "OAuth token is invalid
                            // (invalid_token).", and a header with no error parameter gives "OAuth
                            // authentication failed (unknown_error).".
                            message = message + " (" + bearerError + ").";
                        }
                    } else if (((ltvbw) httpClient).milua != lelvw.None) {
                        message = "Authentication failed.";
                        status = EwsExceptionStatus.ProtocolError;
                    } else {
                        status = EwsExceptionStatus.LoginRequired;
                        message = "Authentication required.";
                    }
                    break;
                case System.Net.HttpStatusCode.InternalServerError:
                    message = "Internal server error.";
                    break;
                default:
                    // Other status codes leave message null, so a later branch supplies a default
                    // or a parsed fault.
                    message = null;
                    break;
            }
            Log(LogLevel.Info, "HTTP", "Request failed: " + response.ajomc);

            EwsException exception;
            // For non-XML error bodies, the diagnostics header comes first. Without it, the
            // message from the 401 handling or an unexpected-content-type text is used. The status
            // defaults to ServerProtocolViolation, and the WebException, if any, becomes the inner
            // exception. For example, a 401 with a bearer token and a text/html body without
            // diagnostics gets the OAuth message with ServerProtocolViolation, since that path
            // left status null.
            if (!response.nxgmd.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase)) {
                exception = CreateDiagnosticsException(response);
                if (exception == null) {
                    if (message == null) {
                        message = "Unexpected content type ('" + response.nxgmd + "').";
                    }
                    exception = new EwsException(message, webError, status ?? EwsExceptionStatus.ServerProtocolViolation, "ErrorNone");
                }
            } else if (response.lkpjs == 0) {
                exception = CreateDiagnosticsException(response);
                if (exception == null) {
                    exception = new EwsException("SOAP request failed with empty response.", EwsExceptionStatus.ServerProtocolViolation);
                }
            } else {
                if (message == null) {
                    message = "Unexpected HTTP response.";
                }
                zkvnu body = await zytrz.jspmz(CopyToMemoryAsync(response.nkxtm()), false);
                LogResponse(body);
                string faultMessage;
                string errorCode;
                // ydaoq pulls the SOAP fault text and error code, if present, from the buffered
                // body.
                gfbuz.ydaoq(body, out faultMessage, out errorCode);
                if (!string.IsNullOrEmpty(faultMessage)) {
                    // For a 500, the fault text replaces the generic message; for other codes it
                    // is appended after it.
                    if (response.npspz == System.Net.HttpStatusCode.InternalServerError) {
                        message = faultMessage;
                    } else {
                        message = message + bhyyi.xbtxd(" {0}{1}", faultMessage, arahm.rzsaa);
                    }
                }
                // Trailing spaces and periods are trimmed so the suffix added next does not follow
                // a period. For example, a 500 with fault "Server busy." and code
                // "ErrorServerBusy" goes from "Server busy." to "Server busy" and then "Server
                // busy (ErrorServerBusy).".
                message = message.TrimEnd(' ', '.');
                if (!string.IsNullOrEmpty(errorCode)) {
                    message = message + " (" + errorCode + ").";
                } else {
                    message = message + ".";
                }
                // This one error code replaces the whole message with guidance on the
                // impersonation setting; the code and fault text are still stored on the
                // exception.
                if (errorCode == "ErrorInvalidExchangeImpersonationHeaderData") {
                    message = "Impersonation required for this type of OAuth token. Please set Ews.Settings.Impersonation property.";
                }
                exception = new EwsException(message, EwsExceptionStatus.ProtocolError, errorCode, faultMessage);
            }
            // Whichever exception the branches built gets the status code and a copy of the
            // response headers before it is thrown.
            AddResponseHeaders(response, exception);
            throw exception;
        }

        /// <summary>
        /// Copies each response header into a new collection through the jyyiw callback, then
        /// attaches the status code and the copy through yksbq. A pair the collection rejects with
        /// ArgumentException is skipped, so one odd header cannot replace the real error.
        /// </summary>
        private static void AddResponseHeaders(acgtp response, EwsException exception) {
            Rebex.Net.WebHeaderCollection headers = new Rebex.Net.WebHeaderCollection();
            response.lmhjt.jyyiw((name, value, state) => {
                try {
                    headers.Add(name, value);
                } catch (ArgumentException) {
                }
            }, null);
            exception.yksbq(response.npspz, headers);
        }

        /// <summary>
        /// Takes the text between the prefix and the next ';' and trims it. For example,
        /// "exchangecookie=abc123; path=/" gives start 15 and value "abc123", which is passed to
        /// update and logged. It returns false and changes nothing when the header is null, the
        /// prefix is absent, no ';' follows, the value is empty (as in "exchangecookie=;"), or the
        /// value equals current. Matching is ordinal and case-sensitive.
        /// </summary>
        private bool TryUpdateCookie(string header, string prefix, string cookieName, string current, Action<string> update) {
            if (header != null) {
                int start = header.IndexOf(prefix, StringComparison.Ordinal);
                if (start >= 0) {
                    start += prefix.Length;
                    int end = header.IndexOf(';', start);
                    if (end > start) {
                        string value = header.Substring(start, end - start).Trim();
                        if (current != value) {
                            update(value);
                            Log(LogLevel.Debug, "HTTP", "{0}: {1}", cookieName, value);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the quoted error parameter from a WWW-Authenticate value; for example, 'Bearer
        /// realm="x", error="invalid_token"' yields invalid_token. A missing error= key, a missing
        /// closing quote, an empty value or a value containing a space each give "unknown_error",
        /// so the result is never null.
        /// </summary>
        private static string GetBearerError(string header) {
            string error = null;
            const string key = "error=\"";
            int start = header.IndexOf(key, StringComparison.Ordinal);
            if (start >= 0) {
                start += key.Length;
                int end = header.IndexOf('"', start);
                if (end > start) {
                    error = header.Substring(start, end - start);
                    if (error.IndexOf(' ') >= 0) {
                        error = null;
                    }
                }
            }
            if (error == null) {
                error = "unknown_error";
            }
            return error;
        }

        /// <summary>
        /// Returns true only when a non-empty reason is found; category is optional. Null or empty
        /// input, or an empty parse result, returns false with both outputs null. Values are
        /// trimmed and empty ones ignored. Keys are compared case-sensitively, and a later entry
        /// overrides an earlier one with the same key.
        /// </summary>
        private static bool TryParseDiagnostics(string diagnostics, out string reason, out string category) {
            reason = null;
            category = null;
            if (diagnostics == null || diagnostics.Length == 0) {
                return false;
            }
            IList<ajyen> entries = zxght.duuok(diagnostics, true, false, false);
            if (entries == null || entries.Count == 0) {
                return false;
            }
            foreach (ajyen entry in entries) {
                foreach (KeyValuePair<string, string> pair in entry) {
                    string value = pair.Value;
                    if (value != null) {
                        value = value.Trim();
                        if (value.Length != 0) {
                            string key = pair.Key;
                            if (key != null && key == "reason") {
                                reason = value;
                                continue;
                            }
                            if (key != null && key == "error_category") {
                                category = value;
                                continue;
                            }
                        }
                    }
                }
            }
            return reason != null;
        }

        /// <summary>
        /// Builds an exception from the x-ms-diagnostics header, which is logged at debug level
        /// when present. Returns null when no reason can be parsed and the status is 401 or twwgf
        /// converts to less than 4, so the caller picks its own message.
        /// </summary>
        private EwsException CreateDiagnosticsException(acgtp response) {
            string diagnostics = response.lmhjt["x-ms-diagnostics"];
            if (diagnostics != null) {
                Log(LogLevel.Debug, "HTTP", "X-Ms-diagnostics: {0}", diagnostics);
            }
            string reason;
            string category;
            if (!TryParseDiagnostics(diagnostics, out reason, out category)) {
                if (response.npspz == System.Net.HttpStatusCode.Unauthorized || (int)response.twwgf < 4) {
                    return null;
                }
                // For example, a 404 whose wkcfr is "Not Found" gives "Unexpected response: 404
                // Not Found.", with the plain "404 Not Found." in the inner WebException.
                string statusText = (int)response.npspz + " " + response.wkcfr.TrimEnd('.') + ".";
                System.Net.WebException webError = new System.Net.WebException(statusText, System.Net.WebExceptionStatus.ProtocolError);
                statusText = "Unexpected response: " + statusText;
                return new EwsException(statusText, webError, EwsExceptionStatus.ProtocolError, "ErrorNone");
            }
            string errorCategory = category;
            // Reasons in the three token categories stand alone; any other or missing category
            // gets a "SOAP request failed: " prefix. For example, reason "Token expired." with
            // category invalid_lifetime becomes "Token expired (invalid_lifetime).", and the same
            // reason with no category becomes "SOAP request failed: Token expired.".
            if (errorCategory == null || (errorCategory != "invalid_token" && errorCategory != "invalid_lifetime" && errorCategory != "insufficient_auth_strength")) {
                reason = "SOAP request failed: " + reason;
            }
            reason = reason.TrimEnd('.');
            if (category != null) {
                reason += " (" + category + ")";
            }
            reason += ".";
            var exception = new EwsException(reason, EwsExceptionStatus.ProtocolError);
            // The raw header text is kept on the exception in ptgya.
            exception.ptgya = diagnostics;
            return exception;
        }

        /// <summary>
        /// Reads the stream to its end and disposes the reader, which also closes the stream. It is
        /// called only to log an unexpected 200 body.
        /// </summary>
        private static string ReadAllText(Stream stream) {
            string text = null;
            using (var reader = new StreamReader(stream)) {
                text = reader.ReadToEnd();
            }
            return text;
        }

        /// <summary>
        /// Walks the operation's registered kinds in order and adds the matching object when it is
        /// non-null: mjcga to taveh, efahv to nagbr, sbnsl to bdmds, upvxw to przoz, aofuj to
        /// phpga, ooeun to qzqzr, ratqg to nlxdm. A continue inside the switch moves on to the next
        /// kind. An action missing from the table throws KeyNotFoundException.
        /// </summary>
        private shlvt[] GetSoapHeaders(string action) {
            var headers = new List<shlvt>();
            foreach (var header in operationHeaders[action]) {
                switch (header) {
                    case prvjd.mjcga:
                        if (taveh == null) {
                            continue;
                        }
                        headers.Add(taveh);
                        break;
                    case prvjd.efahv:
                        if (nagbr == null) {
                            continue;
                        }
                        headers.Add(nagbr);
                        break;
                    case prvjd.sbnsl:
                        if (bdmds == null) {
                            continue;
                        }
                        headers.Add(bdmds);
                        break;
                    case prvjd.upvxw:
                        if (przoz == null) {
                            continue;
                        }
                        headers.Add(przoz);
                        break;
                    case prvjd.aofuj:
                        if (phpga == null) {
                            continue;
                        }
                        headers.Add(phpga);
                        break;
                    case prvjd.ooeun:
                        if (qzqzr == null) {
                            continue;
                        }
                        headers.Add(qzqzr);
                        break;
                    case prvjd.ratqg:
                        if (nlxdm == null) {
                            continue;
                        }
                        headers.Add(nlxdm);
                        break;
                }
            }
            return headers.ToArray();
        }

        /// <summary>
        /// Formats and writes through spiqi.lllwb with this instance's logger.
        /// </summary>
        private void Log(LogLevel level, string area, string format, params object[] args) {
            spiqi.lllwb(logger, level, area, format, args);
        }

        /// <summary>
        /// Dumps the request only when the logger level is Debug or lower. Position is reset in
        /// finally, whether or not LogXml throws.
        /// </summary>
        private void LogRequest(zkvnu stream) {
            if (logger.Level > LogLevel.Debug) {
                return;
            }
            try {
                using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8)) {
                    LogXml("SOAP request:", reader);
                }
            } finally {
                stream.Position = 0;
            }
        }

        private void LogResponse(zkvnu stream) {
            if (logger.Level > LogLevel.Debug) {
                return;
            }
            // The limit is 1048576 bytes when arahm.vyfsz is true and 5242880 otherwise. A larger
            // body is logged only as a byte count; for example, a 2000000-byte body with vyfsz
            // true logs "SOAP response: ...2000000 bytes...".
            long maxLength = (arahm.vyfsz ? 1048576 : 5242880);
            if (stream.Length > maxLength) {
                spiqi.dbnqr(logger, LogLevel.Debug, "SOAP", "SOAP response: ...{0} bytes...", stream.Length);
                return;
            }
            try {
                using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8)) {
                    LogXml("SOAP response:", reader);
                }
            } finally {
                stream.Position = 0;
            }
        }

        /// <summary>
        /// Copies the source into a new zkvnu through a pooled 4096-byte buffer until a read
        /// returns 0, then rewinds the result so callers read from the start. For example, a
        /// 10000-byte body might arrive as 4096, 4096 and 1808 bytes, then 0. The buffer goes back
        /// to the pool in finally, even if a read fails.
        /// </summary>
        private static async rfkjr<zkvnu> CopyToMemoryAsync(Stream source) {
            zkvnu result = new zkvnu();
            byte[] buffer = wovtv<byte>.darrl.almhp(4096);
            try {
                int count;
                while ((count = await zytrz.jspmz(jplnd.jrubc(source, buffer, 0, buffer.Length), false)) != 0) {
                    result.Write(buffer, 0, count);
                }
                result.Position = 0;
                return result;
            } finally {
                if (buffer != null) {
                    wovtv<byte>.darrl.lfdya(buffer, true);
                }
            }
        }

        /// <summary>
        /// Reformats XML for the log with indentation. CheckCharacters is off on both sides, so
        /// characters XML 1.0 disallows do not stop logging. MoveToContent skips the declaration,
        /// whitespace and comments to the first element, and WriteNode copies that element and its
        /// subtree. The level check is repeated, so this also returns early when called directly.
        /// </summary>
        private void LogXml(string title, TextReader input) {
            if (logger.Level > LogLevel.Debug) {
                return;
            }
            StringBuilder output = new StringBuilder();
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.CheckCharacters = false;
            var reader = XmlReader.Create(input, readerSettings);
            using (reader) {
                reader.MoveToContent();
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                writerSettings.Indent = true;
                writerSettings.OmitXmlDeclaration = true;
                writerSettings.CheckCharacters = false;
                using (XmlWriter writer = XmlWriter.Create(output, writerSettings)) {
                    writer.WriteNode(reader, false);
                }
            }
            logger.vxcic(LogLevel.Debug, "SOAP", title + "\n" + output);
        }
    }
}
