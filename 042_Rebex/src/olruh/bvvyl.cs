/*
 * Sends SOAP requests over a shared gqzfm request object and turns the replies into typed results
 * or EwsException errors. The public one-line methods pass a SOAP action name to Invoke. Invoke
 * asks GetHeaders for the header objects that kdznp registered for that action, has hiuyw
 * serialize the envelope, sets the HTTP headers, cookie, timeout and TLS session, posts the body
 * and hands the reply to GetResponseStream. A 200 text/xml reply is parsed by lfwem, which also
 * replaces edcoe. Any other reply becomes an exception built from the status code, a SOAP fault or
 * the x-ms-diagnostics header. The static action table is built once, under a lock, by the first
 * constructor call, while the cookie and TLS session carry over from one call to the next on the
 * same instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

using Rebex;
using Rebex.Net;

namespace olruh
{
   /// <summary>
   /// One instance reuses the same httpRequest for every call, so Invoke sets the URL, method,
   /// headers and body again before each send.
   /// </summary>
   internal class bvvyl : IDisposable
   {
      /// <summary>
      /// Maps a SOAP action name to the ordered prvyb kinds whose header objects GetHeaders
      /// includes for it; filled once by kdznp and shared by all instances.
      /// </summary>
      private static Dictionary<string, prvyb[]> actionHeaders;

      /// <summary>
      /// Handed to httpRequest before each send when non-null; after a parsed reply Invoke may
      /// replace it with the session httpRequest reports, so later calls use the newer one.
      /// </summary>
      private TlsSession tlsSession;
      private bool logInvocations;
      private string oauthToken;
      private string exchangeCookie;
      /// <summary>
      /// Left at its default of 0 unless set, so any non-empty body exceeds it and sets eylur; only
      /// a negative value turns the size check off.
      /// </summary>
      private int chunkingThreshold;
      private int timeout;
      private System.Net.WebHeaderCollection customHeaders;
      private bool closeAfterRequest;
      /// <summary>
      /// Copied into rwery only for requests that are not over the chunking threshold.
      /// </summary>
      private bool requestFlag;

      private readonly gqzfm httpRequest;
      private readonly string serviceUrl;
      private readonly adggp logger;

      /// <summary>
      /// Passed to the bngex constructor that holds the outgoing request body.
      /// </summary>
      private const int bufferSize = 16 * 1024;
      /// <summary>
      /// Used both to build the outgoing Cookie header and to find the value inside Set-Cookie
      /// replies; "exchangecookie=abc; path=/" yields "abc".
      /// </summary>
      private const string cookiePrefix = "exchangecookie=";
      private const string cookieName = "Exchange cookie";

      /// <summary>
      /// Header objects that GetHeaders picks according to each action's prvyb list, leaving out
      /// any that are null. hnvne also supplies the X-AnchorMailbox value, and edcoe is overwritten
      /// by every parsed response.
      /// </summary>
      public xvuvx hnvne;
      public trclv otmxz;
      public ltkau koswb;
      public bgahv edcoe;
      public sfria bflhm;
      public zlthu mubga;
      public ichss erusc;

      /// <summary>
      /// Each wrapper names one SOAP action and its response type and leaves all work to Invoke;
      /// the action string must also be registered in kdznp, or GetHeaders throws
      /// KeyNotFoundException before anything is sent.
      /// </summary>
      public tndov cpgfu(uzktn request) { return Invoke<tndov> ("SyncFolderItems", request); }
      public fvcpz rnpec(kbljx request) { return Invoke<fvcpz> ("MarkAllItemsAsRead", request); }
      public yzcvl mcqjn(lsjfw request) { return Invoke<yzcvl> ("SetUserOofSettings", request); }
      public hrydw qvxvd(oxqcs request) { return Invoke<hrydw> ("MoveItem", request); }

      public cermv bhnew(urbvl request) { return Invoke<cermv> ("GetRooms", request); }
      public dozzb vctba(upilq request) { return Invoke<dozzb> ("GetEvents", request); }
      public zdxtq kwpig(tgjwm request) { return Invoke<zdxtq> ("CreateManagedFolder", request); }

      public umium mbokd(dhslx request) { return Invoke<umium> ("FindPeople", request); }
      public jgphu yqvan(cbien request) { return Invoke<jgphu> ("ConvertId", request); }
      public mawem aruqd(ibiwv request) { return Invoke<mawem> ("ResolveNames", request); }
      public dlbjz fnnnj(rziiu request) { return Invoke<dlbjz> ("GetRoomLists", request); }

      public rinaa jraca(tevjv request) { return Invoke<rinaa> ("FindMessageTrackingReport", request); }
      public ffxfy sgxch(dvvzk request) { return Invoke<ffxfy> ("GetUserAvailability", request); }

      public vxxbg iepce(pnoty request) { return Invoke<vxxbg> ("InstallApp", request); }

      public ygqmf ohcmt(zetvu request) { return Invoke<ygqmf> ("ExportItems", request); }
      public lcezi khxqo(nyomb request) { return Invoke<lcezi> ("RemoveDelegate", request); }
      public qofoj rweae(wcmon request) { return Invoke<qofoj> ("GetDiscoverySearchConfiguration", request); }
      public lkdtr zoaef(jqvgs request) { return Invoke<lkdtr> ("RemoveImGroup", request); }
      public niivi llkmo(yuobp request) { return Invoke<niivi> ("DisableApp", request); }
      public uneqv yyqeh(pdlbg request) { return Invoke<uneqv> ("CreateUserConfiguration", request); }
      public fncai tbxrf(onogc request) { return Invoke<fncai> ("SendItem", request); }
      public wlzxu caidz(uoyon request) { return Invoke<wlzxu> ("CreateFolderPath", request); }
      public jwgrh sgxgk(lxoai request) { return Invoke<jwgrh> ("MarkAsJunk", request); }
      public wfhjb bodfw(usvzx request) { return Invoke<wfhjb> ("GetSharingFolder", request); }
      public gwjzo eolzn(qditj request) { return Invoke<gwjzo> ("UpdateItem", request); }
      public sazkj gpfjc(yzouh request) { return Invoke<sazkj> ("DeleteItem", request); }
      public gpido pnjoi(yeqva request) { return Invoke<gpido> ("CopyFolder", request); }
      public scwad vcqet(qflka request) { return Invoke<scwad> ("GetItem", request); }
      public cieqt gxmxc(wuvor request) { return Invoke<cieqt> ("ArchiveItem", request); }
      public rdvrl tbjhs(oytkh request) { return Invoke<rdvrl> ("DeleteUserConfiguration", request); }
      public mrxan vvizu(qncap request) { return Invoke<mrxan> ("RemoveImContactFromGroup", request); }
      public nnwmh ehirm(yergm request) { return Invoke<nnwmh> ("UpdateInboxRules", request); }
      public hxxha shcyp(rclsb request) { return Invoke<hxxha> ("GetServerTimeZones", request); }
      public iutzo hryyb(uurmi request) { return Invoke<iutzo> ("ApplyConversationAction", request); }
      public aczug qjzwk(exeux request) { return Invoke<aczug> ("SetHoldOnMailboxes", request); }
      public wavui uljao(dtllv request) { return Invoke<wavui> ("UploadItems", request); }
      public bdmst dtkkp(nkfxs request) { return Invoke<bdmst> ("RemoveContactFromImList", request); }
      public ossqe yttpe(ofept request) { return Invoke<ossqe> ("MoveFolder", request); }
      public ywtni euwmi(assqi request) { return Invoke<ywtni> ("GetDelegate", request); }
      public xhzts cjelx(kkinn request) { return Invoke<xhzts> ("Unsubscribe", request); }
      public pgrgj cgpot(ombgs request) { return Invoke<pgrgj> ("AddDelegate", request); }
      public lpjjv dzalo(gfsjm request) { return Invoke<lpjjv> ("GetSearchableMailboxes", request); }
      public fnnqi payai(vanay request) { return Invoke<fnnqi> ("Subscribe", request); }
      public tdwgg rorih(cwkap request) { return Invoke<tdwgg> ("UnpinTeamMailbox", request); }
      public idcob vbsjs(chuac request) { return Invoke<idcob> ("CreateItem", request); }
      public nwzag nfhbe(ddwsz request) { return Invoke<nwzag> ("SetImGroup", request); }
      public tzbty idpsd(kpfdq request) { return Invoke<tzbty> ("GetPersona", request); }
      public pevjg exynz(vxjdo request) { return Invoke<pevjg> ("GetUserOofSettings", request); }
      public ghbsa qhhya(pflsj request) { return Invoke<ghbsa> ("CreateFolder", request); }
      public eragn ozfib(oiqfk request) { return Invoke<eragn> ("GetAppMarketplaceUrl", request); }
      public bbzry asoss(ipulw request) { return Invoke<bbzry> ("DisconnectPhoneCall", request); }
      public tqndj nlvvz(doeml request) { return Invoke<tqndj> ("GetUserConfiguration", request); }
      public xsaqq xgint(hsvuo request) { return Invoke<xsaqq> ("UpdateDelegate", request); }
      public ukbkm osfvk(nguay request) { return Invoke<ukbkm> ("UpdateUserConfiguration", request); }
      public tiplx nbmzo(wmoek request) { return Invoke<tiplx> ("AddDistributionGroupToImList", request); }
      public srdug wvrhq(sqnvw request) { return Invoke<srdug> ("EmptyFolder", request); }
      public vrohe dcqnf(tutzf request) { return Invoke<vrohe> ("GetNonIndexableItemStatistics", request); }
      public bpras bdbxr(xchxq request) { return Invoke<bpras> ("SetTeamMailbox", request); }
      public audap bsrft(zmmtu request) { return Invoke<audap> ("GetSharingMetadata", request); }
      public vzeda wdile(prjlp request) { return Invoke<vzeda> ("GetPasswordExpirationDate", request); }
      public pkktg bwqcy(eoocp request) { return Invoke<pkktg> ("GetImItemList", request); }
      public flmka rkdnk(jnghz request) { return Invoke<flmka> ("GetInboxRules", request); }
      public hzirj uihnr(sutoh request) { return Invoke<hzirj> ("AddImGroup", request); }
      public ofwog blnkr(sqoii request) { return Invoke<ofwog> ("UpdateItemInRecoverableItems", request); }
      public txfej rvrjd(qtwye request) { return Invoke<txfej> ("GetClientAccessToken", request); }
      public mkrtq hgtnd(avfak request) { return Invoke<mkrtq> ("RefreshSharingFolder", request); }
      public iqyil qrzfu(tpyiq request) { return Invoke<iqyil> ("UpdateFolder", request); }
      public qwxpn dxbmj(wlkud request) { return Invoke<qwxpn> ("SetImListMigrationCompleted", request); }
      public wncsl cafbx(jmnoo request) { return Invoke<wncsl> ("AddNewImContactToGroup", request); }
      public ybzot dkjos(sqglk request) { return Invoke<ybzot> ("GetUserRetentionPolicyTags", request); }
      public pzoan ycvjp(dbwer request) { return Invoke<pzoan> ("UninstallApp", request); }
      public zenpx irwgw(rpfxl request) { return Invoke<zenpx> ("RemoveDistributionGroupFromImList", request); }
      public ylvaq fvykk(hafee request) { return Invoke<ylvaq> ("GetMailTips", request); }
      public wtcuq lggbv(dyxkm request) { return Invoke<wtcuq> ("SearchMailboxes", request); }
      public vcidc hupcz(otoop request) { return Invoke<vcidc> ("GetPhoneCallInformation", request); }
      public sqfba zvihz(jvrsc request) { return Invoke<sqfba> ("GetAppManifests", request); }
      public mmxvc qckyp(vzflp request) { return Invoke<mmxvc> ("SyncFolderHierarchy", request); }
      public cugur ggxrf(fqluu request) { return Invoke<cugur> ("GetAttachment", request); }
      public rcuau xpzjz(fxarv request) { return Invoke<rcuau> ("DeleteAttachment", request); }
      public yzhrz abpvb(rxqmj request) { return Invoke<yzhrz> ("GetHoldOnMailboxes", request); }
      public fnwau kxjlp(lbsco request) { return Invoke<fnwau> ("CreateAttachment", request); }
      public ixeet jvtac(fbokg request) { return Invoke<ixeet> ("GetImItems", request); }
      public aznuj mghxm(jniex request) { return Invoke<aznuj> ("ExpandDL", request); }
      public tjedv tysjp(awcxx request) { return Invoke<tjedv> ("PlayOnPhone", request); }
      public lpuvz kpbyo(ubkjs request) { return Invoke<lpuvz> ("DeleteFolder", request); }
      public jjtpl caegh(ltgvk request) { return Invoke<jjtpl> ("AddNewTelUriContactToGroup", request); }
      public bydhg yjrug(lvjjz request) { return Invoke<bydhg> ("GetNonIndexableItemDetails", request); }
      public kmczd itrnr(ejyfr request) { return Invoke<kmczd> ("GetServiceConfiguration", request); }
      public havnh nsnyj(ybvdg request) { return Invoke<havnh> ("GetMessageTrackingReport", request); }
      public guqiz wlinu(mihzi request) { return Invoke<guqiz> ("FindItem", request); }
      public slppv hsgdu(xsmel request) { return Invoke<slppv> ("AddImContactToGroup", request); }
      public fdvyf hfvci(yrzhp request) { return Invoke<fdvyf> ("GetUserPhoto", request); }
      public fkxyb ljyta(tcaow request) { return Invoke<fkxyb> ("CopyItem", request); }
      public yjbil arfof(gapwc request) { return Invoke<yjbil> ("FindConversation", request); }
      public axdkh kgbly(mrwzn request) { return Invoke<axdkh> ("FindFolder", request); }
      public vlamk rdpco(msmfz request) { return Invoke<vlamk> ("GetConversationItems", request); }
      public hhfip iiiea(fpnkr request) { return Invoke<hhfip> ("GetFolder", request); }

      /// <summary>
      /// Called by the constructor right after the dictionary is created. Because Register uses
      /// Dictionary.Add, a second call throws ArgumentException at the first repeated action. The
      /// order of kinds in a call is the order in which GetHeaders returns the matching headers.
      /// </summary>
      public static void kdznp()
      {
         Register("SyncFolderItems", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("MarkAllItemsAsRead", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         // Registered with wdwpz alone, so these actions carry only edcoe, which holds whatever
         // lfwem produced from the last parsed response and is null before the first one.
         Register("SetUserOofSettings", prvyb.wdwpz);
         Register("MoveItem", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetRooms", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetEvents", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("CreateManagedFolder", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("FindPeople", prvyb.aicbe, prvyb.vyigs);
         Register("ConvertId", prvyb.aicbe, prvyb.vyigs);
         Register("ResolveNames", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetRoomLists", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         // Registered with vyigs only, so these requests carry koswb at most.
         Register("FindMessageTrackingReport", prvyb.vyigs);
         Register("GetUserAvailability", prvyb.aicbe, prvyb.vyigs, prvyb.ptndm);
         Register("InstallApp", prvyb.vyigs);
         Register("ExportItems", prvyb.aicbe, prvyb.tabst, prvyb.ltjqx, prvyb.vyigs);
         Register("RemoveDelegate", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetDiscoverySearchConfiguration", prvyb.ltjqx, prvyb.vyigs);
         Register("RemoveImGroup", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("DisableApp", prvyb.vyigs);
         Register("CreateUserConfiguration", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("SendItem", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("CreateFolderPath", prvyb.aicbe, prvyb.tabst, prvyb.vyigs, prvyb.ptndm);
         Register("MarkAsJunk", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetSharingFolder", prvyb.vyigs);
         Register("UpdateItem", prvyb.aicbe, prvyb.tabst, prvyb.vyigs, prvyb.ptndm);
         Register("DeleteItem", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("CopyFolder", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetItem", prvyb.wijue, prvyb.aicbe, prvyb.tabst, prvyb.ltjqx, prvyb.vyigs, prvyb.ptndm);
         Register("ArchiveItem", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("DeleteUserConfiguration", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("RemoveImContactFromGroup", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("UpdateInboxRules", prvyb.aicbe, prvyb.tabst, prvyb.vyigs, prvyb.ptndm);
         Register("GetServerTimeZones", prvyb.tabst, prvyb.vyigs);
         Register("ApplyConversationAction", prvyb.aicbe, prvyb.vyigs);
         Register("SetHoldOnMailboxes", prvyb.ltjqx, prvyb.vyigs);
         Register("UploadItems", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("RemoveContactFromImList", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("MoveFolder", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetDelegate", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("Unsubscribe", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("AddDelegate", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetSearchableMailboxes", prvyb.ltjqx, prvyb.vyigs);
         Register("Subscribe", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("UnpinTeamMailbox", prvyb.vyigs);
         Register("CreateItem", prvyb.aicbe, prvyb.tabst, prvyb.vyigs, prvyb.ptndm);
         Register("SetImGroup", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetPersona", prvyb.aicbe, prvyb.vyigs);
         Register("GetUserOofSettings", prvyb.wdwpz);
         Register("CreateFolder", prvyb.aicbe, prvyb.tabst, prvyb.vyigs, prvyb.ptndm);
         Register("GetAppMarketplaceUrl", prvyb.vyigs);
         Register("DisconnectPhoneCall", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetUserConfiguration", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("UpdateDelegate", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("UpdateUserConfiguration", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("AddDistributionGroupToImList", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("EmptyFolder", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetNonIndexableItemStatistics", prvyb.ltjqx, prvyb.vyigs);
         Register("SetTeamMailbox", prvyb.ltjqx, prvyb.vyigs);
         Register("GetSharingMetadata", prvyb.vyigs);
         Register("GetPasswordExpirationDate", prvyb.tabst, prvyb.vyigs);
         Register("GetImItemList", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetInboxRules", prvyb.aicbe, prvyb.tabst, prvyb.vyigs, prvyb.ptndm);
         Register("AddImGroup", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("UpdateItemInRecoverableItems", prvyb.aicbe, prvyb.tabst, prvyb.ltjqx, prvyb.vyigs, prvyb.ptndm);
         Register("GetClientAccessToken", prvyb.vyigs);
         Register("RefreshSharingFolder", prvyb.vyigs);
         Register("UpdateFolder", prvyb.aicbe, prvyb.tabst, prvyb.vyigs, prvyb.ptndm);
         Register("SetImListMigrationCompleted", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("AddNewImContactToGroup", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetUserRetentionPolicyTags", prvyb.vyigs);
         Register("UninstallApp", prvyb.vyigs);
         Register("RemoveDistributionGroupFromImList", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetMailTips", prvyb.tabst, prvyb.vyigs);
         Register("SearchMailboxes", prvyb.ltjqx, prvyb.vyigs);
         Register("GetPhoneCallInformation", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetAppManifests", prvyb.vyigs);
         Register("SyncFolderHierarchy", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetAttachment", prvyb.aicbe, prvyb.tabst, prvyb.vyigs, prvyb.ptndm);
         Register("DeleteAttachment", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetHoldOnMailboxes", prvyb.ltjqx, prvyb.vyigs);
         Register("CreateAttachment", prvyb.aicbe, prvyb.tabst, prvyb.vyigs, prvyb.ptndm);
         Register("GetImItems", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("ExpandDL", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("PlayOnPhone", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("DeleteFolder", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("AddNewTelUriContactToGroup", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetNonIndexableItemDetails", prvyb.ltjqx, prvyb.vyigs);
         Register("GetServiceConfiguration", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetMessageTrackingReport", prvyb.vyigs);
         Register("FindItem", prvyb.wijue, prvyb.aicbe, prvyb.tabst, prvyb.ltjqx, prvyb.vyigs, prvyb.ptndm);
         Register("AddImContactToGroup", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("GetUserPhoto", prvyb.vyigs);
         Register("CopyItem", prvyb.aicbe, prvyb.tabst, prvyb.vyigs);
         Register("FindConversation", prvyb.aicbe, prvyb.vyigs);
         Register("FindFolder", prvyb.aicbe, prvyb.tabst, prvyb.ltjqx, prvyb.vyigs, prvyb.ptndm);
         Register("GetConversationItems", prvyb.aicbe, prvyb.vyigs);
         Register("GetFolder", prvyb.aicbe, prvyb.tabst, prvyb.ltjqx, prvyb.vyigs, prvyb.ptndm);
      }

      /// <summary>
      /// A call with no kinds stores an empty array, for which GetHeaders returns no headers.
      /// </summary>
      private static void Register(string action, params prvyb[] headers)
      {
         actionHeaders.Add(action, headers);
      }

      /// <summary>
      /// When true, Invoke writes an Info line naming the action before sending it.
      /// </summary>
      public bool wgwxy
      {
         get { return logInvocations; }
         set { logInvocations = value; }
      }

      /// <summary>
      /// When non-null, sent as a Bearer Authorization header; on a 401 reply it makes
      /// GetResponseStream read WWW-Authenticate for an OAuth error instead of reporting a login
      /// problem.
      /// </summary>
      public string ywwox
      {
         get { return oauthToken; }
         set { oauthToken = value; }
      }

      /// <summary>
      /// Sent after cookiePrefix in the Cookie header when non-null, and updated by Invoke from
      /// Set-Cookie replies that carry a different value.
      /// </summary>
      public string kdook
      {
         get { return exchangeCookie; }
         set { exchangeCookie = value; }
      }

      /// <summary>
      /// A body longer than this sets eylur; a negative value turns that check off, and ldcos is
      /// then copied into rwery.
      /// </summary>
      public int ujvph
      {
         get { return chunkingThreshold; }
         set { chunkingThreshold = value; }
      }

      /// <summary>
      /// Copied into quyvt on every Invoke.
      /// </summary>
      public int vdrlo
      {
         get { return timeout; }
         set { timeout = value; }
      }

      /// <summary>
      /// Read once per Invoke; each entry is added to the request and logged.
      /// </summary>
      public System.Net.WebHeaderCollection qgrdg
      {
         get { return customHeaders; }
         set { customHeaders = value; }
      }

      /// <summary>
      /// When true, Invoke calls bmloy in its finally block, whether parsing succeeded or threw.
      /// </summary>
      public bool xmgzi
      {
         get { return closeAfterRequest; }
         set { closeAfterRequest = value; }
      }

      public bool ldcos
      {
         get { return requestFlag; }
         set { requestFlag = value; }
      }

      /// <summary>
      /// Guards the one-time creation of actionHeaders when constructors run on several threads.
      /// </summary>
      private static object syncRoot = new object();

      /// <summary>
      /// Only logger is checked for null; request, session and url are stored as given. The first
      /// instance built runs kdznp under syncRoot, and later ones find actionHeaders already set.
      /// </summary>
      public bvvyl(gqzfm request, TlsSession session, string url, adggp logger)
      {
         if (logger == null)
         {
            throw new ArgumentNullException("logger");
         }

         lock (syncRoot)
         {
            if (actionHeaders == null)
            {
               actionHeaders = new Dictionary<string, prvyb[]>();
               kdznp();
            }
         }

         httpRequest = request;
         tlsSession = session;
         serviceUrl = url;
         this.logger = logger;
      }

      /// <summary>
      /// Headers are chosen and the body is serialized before any HTTP state is touched, so an
      /// unregistered action fails before anything is sent. Trace for GetItem with only hnvne and
      /// koswb set: GetHeaders returns [hnvne, koswb], brrgn writes them and the request into the
      /// envelope, the body is posted with a SOAPAction ending in GetItem, and the reply is parsed
      /// into scwad.
      /// </summary>
      private T Invoke<T>(string action, object request)
      {
         oljpa[] headers = GetHeaders(action);

         StringBuilder builder = new StringBuilder();
         hiuyw envelope = new hiuyw();

         // brrgn writes the whole envelope into builder; the resulting string serves both logging
         // and the upload stream.
         envelope.brrgn(builder, request, headers);
         string body = builder.ToString();

         if (wgwxy)
         {
            Log(LogLevel.Info, "EWS", "Invoking '{0}' action.", action);
         }

         // Writes the indented XML only when the logger level is Debug or lower.
         LogRequest(action, body);

         ((lelct)httpRequest).xqbyl(serviceUrl);
         ((lelct)httpRequest).quyvt = vdrlo;

         // A null session leaves whatever session httpRequest.otabq already holds.
         if (tlsSession != null)
         {
            httpRequest.otabq.Session = tlsSession;
         }

         ((lelct)httpRequest).deqda["Content-Type"] = "text/xml; charset=utf-8";
         ((lelct)httpRequest).deqda["SOAPAction"] = $"\"http://schemas.microsoft.com/exchange/services/2006/messages/{action}\"";

         // The token is sent as given after "Bearer "; the same property also drives the 401
         // handling in GetResponseStream.
         if (ywwox != null)
         {
            ((lelct)httpRequest).deqda["Authorization"] = "Bearer " + ywwox;
         }

         if (kdook != null)
         {
            ((lelct)httpRequest).deqda["Cookie"] = cookiePrefix + kdook;
         }

         // The anchor value is read through a cast of hnvne.fcsui.ggxlr to pkipo; with hnvne null,
         // no X-AnchorMailbox header is set.
         if (hnvne != null)
         {
            ((lelct)httpRequest).deqda["X-AnchorMailbox"] = ((pkipo)hnvne.fcsui.ggxlr).ffarc;
         }

         // When qgrdg is left null, no custom headers are added.
         System.Net.WebHeaderCollection custom = qgrdg;

         if (custom != null)
         {
            // Each custom header goes through vkgjm and is logged at Verbose together with its
            // value.
            foreach (string name in custom.AllKeys)
            {
               string value = custom[name];
               ((lelct)httpRequest).deqda.vkgjm(name, value);
               Log(LogLevel.Verbose, "HTTP", "Adding custom header {0}: {1}", name, value);
            }
         }

         ((lelct)httpRequest).vojfh = "POST";

         // The body is written through StreamWriter, which encodes UTF-8 to match the charset in
         // Content-Type.
         bngex content = new bngex(bufferSize);

         using (StreamWriter writer = new StreamWriter(content))
         {
            writer.Write(body);
         }

         // Taken after the writer is disposed and flushed, so it counts encoded bytes rather than
         // characters.
         long length = content.Length;

         // With ujvph 8192, a 10000-byte body sets eylur and leaves rwery untouched; with ujvph
         // -1, rwery gets ldcos whatever the size.
         if (ujvph >= 0 && length > ujvph)
         {
            ((lelct)httpRequest).eylur = true;
         }
         else
         {
            ((lelct)httpRequest).rwery = ldcos;
         }

         ((lelct)httpRequest).oinac(content, false, length, null);

         nbrdx response;

         // Only HttpException is caught here: its message and stack trace are logged at Error, and
         // it becomes the inner exception of an OperationFailure EwsException. A failure at this
         // point happens before the try block below, so it never reaches bmloy.
         try
         {
            response = ((lelct)httpRequest).pvecz();
         }
         catch (HttpException ex)
         {
            Log(LogLevel.Error, "HTTP", "Error while executing request: " + ex.Message + qsvnn.tmftk + ex.StackTrace);
            throw new EwsException("Error while executing request.", ex, EwsExceptionStatus.OperationFailure);
         }

         // Every Set-Cookie value is scanned; kdook is updated in place, so when several carry the
         // cookie, the last differing one wins.
         foreach (string cookie in response.yovzv.kxdkl("Set-Cookie"))
         {
            UpdateCookie(cookie, cookiePrefix, cookieName, kdook, value => kdook = value);
         }

         try
         {
            // GetResponseStream throws for any reply other than 200 text/xml, so parsing only runs
            // on such a body.
            Stream stream = GetResponseStream(response);

            lfwem parser = new lfwem();

            // olgaq also replaces edcoe, which GetHeaders sends on later calls to wdwpz actions.
            T result = parser.olgaq<T>(stream, out edcoe);

            // A new session is adopted only when one was configured and ahqoy.Session is non-null
            // and differs from it.
            if (tlsSession != null)
            {
               TlsSession session = httpRequest.ahqoy.Session;

               if (session != null && tlsSession != session)
               {
                  tlsSession = httpRequest.ahqoy.Session;
               }
            }

            return result;
         }
         finally
         {
            // Runs after a successful parse and also after any exception thrown inside the try,
            // including those from GetResponseStream.
            if (xmgzi)
            {
               ((lelct)httpRequest).bmloy();
            }
         }
      }

      /// <summary>
      /// Returns a readable body only for a 200 text/xml reply; every other path throws an
      /// EwsException carrying the response status and headers. For other status codes, a 401 or
      /// 500 first sets message and status, and the content type and mcoft then decide between
      /// diagnostics, a generic error and SOAP fault parsing.
      /// </summary>
      private Stream GetResponseStream(nbrdx response)
      {
         if (response.ffcyf == HttpStatusCode.OK)
         {
            Stream stream;

            // A 200 reply with another content type has its whole body logged; ReadAllText
            // consumes and closes it, and a ServerProtocolViolation is thrown.
            if (!response.lpbky.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase))
            {
               Log(LogLevel.Error, "HTTP", "SOAP response expected, but received: {0}{1}", qsvnn.tmftk, ReadAllText(response.wdkye()));
               EwsException unexpected = new EwsException("SOAP response expected.", EwsExceptionStatus.ServerProtocolViolation);
               AttachResponseInfo(response, unexpected);
               throw unexpected;
            }
            else
            {
               stream = response.wdkye();
               // LogResponse may swap stream for an in-memory copy that starts at position 0.
               LogResponse(ref stream);
            }

            return stream;
         }

         // message and status hold what the status switch finds; while they are still null, the
         // later branches supply their own defaults.
         string message = default;

         EwsExceptionStatus? status = null;

         WebException webException = null;

         switch (response.ffcyf)
         {
            // The WebException "401 " plus sfpax is used only as the inner exception on the
            // non-XML path.
            case HttpStatusCode.Unauthorized:
               webException = new WebException(((int)response.ffcyf) + " " + response.sfpax, WebExceptionStatus.ProtocolError);

               if (ywwox != null)
               {
                  string authenticate = response.yovzv["WWW-Authenticate"];

                  // Without a Bearer challenge the message says OAuth is not supported, and status
                  // stays null.
                  if (!(authenticate != null && authenticate.StartsWith("Bearer ", StringComparison.Ordinal)))
                  {
                     message = "Server does not support OAuth authentication.";
                  }
                  else
                  {
                     // 'Bearer error="invalid_token"' gives "OAuth token is invalid
                     // (invalid_token)."; any other error value v gives "OAuth authentication
                     // failed (v).", and a header with no error= gives "(unknown_error)".
                     string error = GetOAuthError(authenticate);

                     if (error == "invalid_token")
                     {
                        message = "OAuth token is invalid";
                     }
                     else
                     {
                        message = "OAuth authentication failed";
                     }

                     message = message + " (" + error + ").";
                  }
               }
               else if (((lelct)httpRequest).xxqxq != 0)
               {
                  // A non-zero xxqxq is reported as a failed authentication with ProtocolError;
                  // otherwise the reply is treated as a missing login, with LoginRequired.
                  message = "Authentication failed.";
                  status = EwsExceptionStatus.ProtocolError;
               }
               else
               {
                  status = EwsExceptionStatus.LoginRequired;
                  message = "Authentication required.";
               }

               break;

            case HttpStatusCode.InternalServerError:
               // This default is replaced by the SOAP fault text when the body yields one.
               message = "Internal server error.";
               break;
         }

         // dhgdq is logged at Info before the exception is chosen.
         Log(LogLevel.Info, "HTTP", "Request failed: " + response.dhgdq);

         EwsException exception;

         if (!response.lpbky.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase))
         {
            // Diagnostics are tried first. A 401 without them returns null, so the message and
            // status set in the switch are used; otherwise the fallback is "Unexpected content
            // type ('text/html')." with ServerProtocolViolation and code "ErrorNone".
            exception = CreateDiagnosticsException(response);

            if (exception == null)
            {
               message = message ?? "Unexpected content type ('" + response.lpbky + "').";
               exception = new EwsException(message, webException, status ?? EwsExceptionStatus.ServerProtocolViolation, "ErrorNone");
            }
         }
         else if (response.mcoft == 0)
         {
            // For an XML content type with mcoft 0, diagnostics are tried first, then a generic
            // empty-response error.
            exception = CreateDiagnosticsException(response);

            if (exception == null)
            {
               exception = new EwsException("SOAP request failed with empty response.", EwsExceptionStatus.ServerProtocolViolation);
            }
         }
         else
         {
            message = message ?? "Unexpected HTTP response.";

            // The fault is read from the logged copy when LogResponse swapped the stream.
            Stream stream = response.wdkye();

            LogResponse(ref stream);

            string faultMessage, faultCode;
            // ylknj reads the fault message and code from the body; either can come back null or
            // empty.
            lfwem.ylknj(stream, out faultMessage, out faultCode);

            // A 500 with fault "The request failed." and code "ErrorInternalServerError" becomes
            // "The request failed (ErrorInternalServerError).". For other codes the fault text and
            // qsvnn.tmftk are appended after "Unexpected HTTP response.".
            if (!string.IsNullOrEmpty(faultMessage))
            {
               if (response.ffcyf == HttpStatusCode.InternalServerError)
               {
                  message = faultMessage;
               }
               else
               {
                  message += $" {faultMessage}{qsvnn.tmftk}";
               }
            }

            // Strips trailing spaces and dots so exactly one final dot, or the code in parentheses
            // followed by a dot, ends the message.
            message = message.TrimEnd(' ', '.');

            if (!string.IsNullOrEmpty(faultCode))
            {
               message = message + " (" + faultCode + ").";
            }
            else
            {
               message += ".";
            }

            // This code replaces the whole message with a hint about the impersonation setting,
            // while faultCode and faultMessage are still passed to the exception.
            if (faultCode == "ErrorInvalidExchangeImpersonationHeaderData")
            {
               message = "Impersonation required for this type of OAuth token. Please set Ews.Settings.Impersonation property.";
            }

            exception = new EwsException(message, EwsExceptionStatus.ProtocolError, faultCode, faultMessage);
         }

         // All three content-type paths end here, so every thrown exception carries status and
         // headers.
         AttachResponseInfo(response, exception);
         throw exception;
      }

      /// <summary>
      /// Copies each header pair reported by fqbkp into a Rebex.Net.WebHeaderCollection, silently
      /// skipping any pair its Add rejects with ArgumentException, then passes the status and the
      /// copy to yskjv.
      /// </summary>
      private static void AttachResponseInfo(nbrdx response, EwsException exception)
      {
         Rebex.Net.WebHeaderCollection headers = new Rebex.Net.WebHeaderCollection();

         response.yovzv.fqbkp((name, value) =>
         {
            try
            {
               headers.Add(name, value);
            }
            catch (ArgumentException)
            {
            }
         });

         exception.yskjv(response.ffcyf, headers);
      }

      /// <summary>
      /// Finds prefix anywhere in header and takes the trimmed text up to the next ';'. With
      /// "exchangecookie=abc; path=/", start becomes 15, end is 18 and the value is "abc". With no
      /// ';' after the value, end is -1, and "exchangecookie=;" gives end equal to start; both are
      /// ignored. setter runs and true is returned only when the value differs from current.
      /// </summary>
      private bool UpdateCookie(string header, string prefix, string description, string current, Action<string> setter)
      {
         if (header != null)
         {
            int start = header.IndexOf(prefix, StringComparison.Ordinal);

            if (start >= 0)
            {
               start += prefix.Length;
               int end = header.IndexOf(';', start);

               if (end > start)
               {
                  string value = header.Substring(start, end - start).Trim();

                  if (current != value)
                  {
                     setter(value);

                     Log(LogLevel.Debug, "HTTP", "{0}: {1}", description, value);

                     return true;
                  }
               }
            }
         }

         return false;
      }

      /// <summary>
      /// 'Bearer realm="", error="invalid_token"' yields "invalid_token"; a missing marker, missing
      /// closing quote or empty value falls through to "unknown_error".
      /// </summary>
      private static string GetOAuthError(string header)
      {
         string error = null;

         string marker = "error=\"";

         int start = header.IndexOf(marker);

         if (start >= 0)
         {
            start += marker.Length;
            int end = header.IndexOf('"', start);
            if (end > start)
            {
               error = header.Substring(start, end - start);

               // A quoted value containing a space is discarded, so it too becomes
               // "unknown_error".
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
      /// Parses the header through gnwkl.fckdw and looks only at the keys "reason" and
      /// "error_category". Values are trimmed and blank ones ignored, and a later entry overwrites
      /// an earlier one. The result is true only when a reason was found; a category alone is not
      /// enough.
      /// </summary>
      private static bool TryParseDiagnostics(string diagnostics, out string reason, out string category)
      {
         reason = null;
         category = null;

         if (diagnostics == null || diagnostics.Length == 0)
         {
            return false;
         }

         IList<fmxcc> entries = gnwkl.fckdw(diagnostics, true, false, false);

         if (entries == null || entries.Count == 0)
         {
            return false;
         }

         foreach (fmxcc entry in entries)
         {
            foreach (KeyValuePair<string, string> pair in entry)
            {
               string value = pair.Value;
               if (value != null)
               {
                  value = value.Trim();

                  if (value.Length != 0)
                  {
                     switch (pair.Key)
                     {
                        case "reason":
                           reason = value;
                           break;

                        case "error_category":
                           category = value;
                           break;
                     }
                  }
               }
            }
         }

         return reason != null;
      }

      /// <summary>
      /// Returns null only when there is no usable reason and the status is 401 or hokhd is below
      /// ResponseReceived; callers then build their own exception. Without a reason otherwise, a
      /// 404 with sfpax "Not Found" gives "Unexpected response: 404 Not Found." with an inner
      /// WebException and code "ErrorNone".
      /// </summary>
      private EwsException CreateDiagnosticsException(nbrdx response)
      {
         string diagnostics = response.yovzv["x-ms-diagnostics"];

         if (diagnostics != null)
         {
            Log(LogLevel.Debug, "HTTP", "X-Ms-diagnostics: {0}", diagnostics);
         }

         if (!TryParseDiagnostics(diagnostics, out string reason, out string category))
         {
            if (response.ffcyf == HttpStatusCode.Unauthorized || response.hokhd < HttpRequestStatus.ResponseReceived)
            {
               return null;
            }

            string text = (int)response.ffcyf + " " + response.sfpax.TrimEnd('.') + ".";

            WebException webException = new WebException(text, WebExceptionStatus.ProtocolError);

            text = "Unexpected response: " + text;

            return new EwsException(text, webException, EwsExceptionStatus.ProtocolError, "ErrorNone");
         }

         // Token-related categories keep the bare reason. Reason "Token expired." with category
         // "invalid_lifetime" gives "Token expired (invalid_lifetime).", while reason "Mailbox
         // moved" with no category gives "SOAP request failed: Mailbox moved.".
         if (category != "invalid_token" && category != "invalid_lifetime" && category != "insufficient_auth_strength")
         {
            reason = "SOAP request failed: " + reason;
         }

         reason = reason.TrimEnd('.');

         if (category != null)
         {
            reason = reason + " (" + category + ")";
         }

         reason += ".";

         // The raw header text is kept in rhxql.
         return new EwsException(reason, EwsExceptionStatus.ProtocolError)
         {
            rhxql = diagnostics,
         };
      }

      /// <summary>
      /// Disposing the reader also disposes stream, so the body can't be read again afterwards.
      /// </summary>
      private static string ReadAllText(Stream stream)
      {
         string text = null;

         using (StreamReader reader = new StreamReader(stream))
         {
            text = reader.ReadToEnd();
         }

         return text;
      }

      /// <summary>
      /// Walks the action's registered kinds in order and adds the matching field; a null field is
      /// skipped, because continue moves on to the next kind. An unregistered action throws
      /// KeyNotFoundException from the dictionary indexer. GetServerTimeZones, registered with
      /// [tabst, vyigs], gives [koswb] when otmxz is null and koswb is set.
      /// </summary>
      private oljpa[] GetHeaders(string action)
      {
         List<oljpa> headers = new List<oljpa>();

         foreach (prvyb kind in actionHeaders[action])
         {
            switch (kind)
            {
               case prvyb.aicbe:
                  if (hnvne == null)
                  {
                     continue;
                  }

                  headers.Add(hnvne);
                  break;
               case prvyb.tabst:
                  if (otmxz == null)
                  {
                     continue;
                  }

                  headers.Add(otmxz);
                  break;
               case prvyb.vyigs:
                  if (koswb == null)
                  {
                     continue;
                  }

                  headers.Add(koswb);
                  break;
               case prvyb.wdwpz:
                  // wdwpz maps to edcoe, the field olgaq rewrites on every parsed response.
                  if (edcoe == null)
                  {
                     continue;
                  }

                  headers.Add(edcoe);
                  break;
               case prvyb.ptndm:
                  if (bflhm == null)
                  {
                     continue;
                  }

                  headers.Add(bflhm);
                  break;
               case prvyb.ltjqx:
                  if (mubga == null)
                  {
                     continue;
                  }

                  headers.Add(mubga);
                  break;
               case prvyb.wijue:
               {
                  if (erusc == null)
                  {
                     continue;
                  }

                  headers.Add(erusc);
                  break;
               }
            }
         }

         return headers.ToArray();
      }

      /// <summary>
      /// Forwards to drqln.ikztd, which receives the format and args unformatted.
      /// </summary>
      private void Log(LogLevel level, string area, string format, params object[] args)
      {
         drqln.ikztd(logger, level, area, format, args);
      }

      /// <summary>
      /// Returns early above Debug, so the body is not parsed again as XML.
      /// </summary>
      private void LogRequest(string action, string body)
      {
         if (logger.Level > LogLevel.Debug)
         {
            return;
         }

         LogXml("SOAP request:", new StringReader(body));
      }

      /// <summary>
      /// Above Debug the stream is left untouched. Otherwise the whole response is copied into
      /// memory and logged, or only its size is logged when it exceeds the limit of 1 MiB with
      /// qsvnn.bujxq true and 5 MiB without. The caller's stream is replaced by the copy, so
      /// parsing still sees the full body; a 2 MiB body with bujxq true logs "SOAP response:
      /// ...2097152 bytes...".
      /// </summary>
      private void LogResponse(ref Stream stream)
      {
         if (logger.Level > LogLevel.Debug)
         {
            return;
         }

         bngex copy = CopyToMemory(stream);

         long limit = qsvnn.bujxq ? 1024 * 1024 : 5 * 1024 * 1024;

         if (copy.Length > limit)
         {
            drqln.dsttr(logger, LogLevel.Debug, "SOAP", "SOAP response: ...{0} bytes...", copy.Length);
         }
         else
         {
            LogXml("SOAP response:", new StreamReader(copy, Encoding.UTF8));
            // Reading the copy for the log left it at its end; rewinding lets the parser read it
            // from the start.
            copy.Position = 0;
         }

         stream = copy;
      }

      /// <summary>
      /// Reads 4096-byte chunks until Read returns 0, then rewinds the copy; the source is left at
      /// its end and not disposed.
      /// </summary>
      private static bngex CopyToMemory(Stream stream)
      {
         bngex copy = new bngex();

         byte[] buffer = new byte[4096];

         while (true)
         {
            int count = stream.Read(buffer, 0, buffer.Length);

            if (count == 0)
            {
               break;
            }

            copy.Write(buffer, 0, count);
         }

         copy.Position = 0;

         return copy;
      }

      /// <summary>
      /// CheckCharacters is off so invalid XML characters don't stop logging, and DTDs are ignored.
      /// MoveToContent skips the declaration and leading whitespace, and WriteNode copies the root
      /// element with indentation.
      /// </summary>
      private void LogXml(string title, TextReader input)
      {
         // don't call ToString method when log is not enabled to avoid useless memory allocationW

         if (logger.Level > LogLevel.Debug)
         {
            return;
         }

         StringBuilder builder = new StringBuilder();

         using (XmlReader reader = XmlReader.Create(input, new XmlReaderSettings() { CheckCharacters = false, DtdProcessing = DtdProcessing.Ignore }))
         {
            reader.MoveToContent();

            using (XmlWriter writer = XmlWriter.Create(builder, new XmlWriterSettings() { Indent = true, OmitXmlDeclaration = true, CheckCharacters = false }))
            {
               writer.WriteNode(reader, false);
            }
         }

         // Written at Debug as the title, a newline and the indented XML.
         logger.rloeb(LogLevel.Debug, "SOAP", title + "\n" + builder);
      }

      public void Dispose()
      {
      }
   }
}
