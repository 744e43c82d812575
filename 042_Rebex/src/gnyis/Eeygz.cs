/*
 * Sends SOAP operations to an Exchange Web Services endpoint over HTTP and turns each reply into a
 * typed result or an EwsException. Each public wrapper passes an action name and a request object
 * to InvokeAsync. InvokeAsync looks up the SOAP header kinds for that action in a static map,
 * which the first constructor call fills. It then serializes the envelope into a buffer, sets the
 * HTTP headers, posts the request and hands the response to ReadResponseAsync. Instance state
 * shared across calls includes the bearer token, the Exchange cookie, the TLS session and the
 * header objects in the public fields. The cookie and TLS session are refreshed from each response
 * so that the next call reuses them.
 */
namespace gnyis
{
	internal class eeygz
	{
		/// <summary>
		/// Maps each action name to the ordered list of header kinds that GetHeaders may attach; it
		/// is shared by all instances and stays null until the first constructor call fills it.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, fqzbk[]> actionHeaders;

		/// <summary>
		/// Guards the one-time creation and filling of actionHeaders, so that instances constructed
		/// concurrently cannot both run yjmav on the same dictionary.
		/// </summary>
		private static object actionHeadersLock = new object();

		/// <summary>
		/// Fills actionHeaders with one entry per supported action; because Register uses
		/// Dictionary.Add, this must run exactly once on an empty dictionary, and a second call
		/// would throw on the first duplicate name.
		/// </summary>
		public static void yjmav()
		{
			// The order of kinds in each call becomes the order in which GetHeaders adds header
			// objects to the envelope, so reordering them changes the serialized header order.
			Register("SyncFolderItems", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("MarkAllItemsAsRead", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			// Passes the enum's default value rather than a named kind, so this action gets
			// whatever header that value selects in GetHeaders, or none if it matches no case.
			Register("SetUserOofSettings", default(fqzbk));
			Register("MoveItem", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetRooms", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetEvents", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("CreateManagedFolder", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("FindPeople", fqzbk.brcvx, fqzbk.rsnox);
			Register("ConvertId", fqzbk.brcvx, fqzbk.rsnox);
			Register("ResolveNames", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetRoomLists", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			// Only the rsnox kind is listed here, so at most the bmzqt header object is sent with
			// this action.
			Register("FindMessageTrackingReport", fqzbk.rsnox);
			Register("GetUserAvailability", fqzbk.brcvx, fqzbk.rsnox, fqzbk.yapls);
			Register("InstallApp", fqzbk.rsnox);
			Register("ExportItems", fqzbk.brcvx, fqzbk.grlqu, fqzbk.ioehb, fqzbk.rsnox);
			Register("RemoveDelegate", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetDiscoverySearchConfiguration", fqzbk.ioehb, fqzbk.rsnox);
			Register("RemoveImGroup", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("DisableApp", fqzbk.rsnox);
			Register("CreateUserConfiguration", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("SendItem", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("CreateFolderPath", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox, fqzbk.yapls);
			Register("MarkAsJunk", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetSharingFolder", fqzbk.rsnox);
			Register("UpdateItem", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox, fqzbk.yapls);
			Register("DeleteItem", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("CopyFolder", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			// GetItem and FindItem are the only actions registered with balws, so drfhp is
			// attached only to those two requests.
			Register("GetItem", fqzbk.balws, fqzbk.brcvx, fqzbk.grlqu, fqzbk.ioehb, fqzbk.rsnox, fqzbk.yapls);
			Register("ArchiveItem", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("DeleteUserConfiguration", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("RemoveImContactFromGroup", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("UpdateInboxRules", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox, fqzbk.yapls);
			Register("GetServerTimeZones", fqzbk.grlqu, fqzbk.rsnox);
			Register("ApplyConversationAction", fqzbk.brcvx, fqzbk.rsnox);
			Register("SetHoldOnMailboxes", fqzbk.ioehb, fqzbk.rsnox);
			Register("UploadItems", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("RemoveContactFromImList", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("MoveFolder", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetDelegate", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("Unsubscribe", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("AddDelegate", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetSearchableMailboxes", fqzbk.ioehb, fqzbk.rsnox);
			Register("Subscribe", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("UnpinTeamMailbox", fqzbk.rsnox);
			Register("CreateItem", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox, fqzbk.yapls);
			Register("SetImGroup", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetPersona", fqzbk.brcvx, fqzbk.rsnox);
			Register("GetUserOofSettings", default(fqzbk));
			Register("CreateFolder", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox, fqzbk.yapls);
			Register("GetAppMarketplaceUrl", fqzbk.rsnox);
			Register("DisconnectPhoneCall", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetUserConfiguration", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("UpdateDelegate", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("UpdateUserConfiguration", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("AddDistributionGroupToImList", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("EmptyFolder", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetNonIndexableItemStatistics", fqzbk.ioehb, fqzbk.rsnox);
			Register("SetTeamMailbox", fqzbk.ioehb, fqzbk.rsnox);
			Register("GetSharingMetadata", fqzbk.rsnox);
			Register("GetPasswordExpirationDate", fqzbk.grlqu, fqzbk.rsnox);
			Register("GetImItemList", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetInboxRules", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox, fqzbk.yapls);
			Register("AddImGroup", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("UpdateItemInRecoverableItems", fqzbk.brcvx, fqzbk.grlqu, fqzbk.ioehb, fqzbk.rsnox, fqzbk.yapls);
			Register("GetClientAccessToken", fqzbk.rsnox);
			Register("RefreshSharingFolder", fqzbk.rsnox);
			Register("UpdateFolder", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox, fqzbk.yapls);
			Register("SetImListMigrationCompleted", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("AddNewImContactToGroup", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetUserRetentionPolicyTags", fqzbk.rsnox);
			Register("UninstallApp", fqzbk.rsnox);
			Register("RemoveDistributionGroupFromImList", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetMailTips", fqzbk.grlqu, fqzbk.rsnox);
			Register("SearchMailboxes", fqzbk.ioehb, fqzbk.rsnox);
			Register("GetPhoneCallInformation", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetAppManifests", fqzbk.rsnox);
			Register("SyncFolderHierarchy", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetAttachment", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox, fqzbk.yapls);
			Register("DeleteAttachment", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetHoldOnMailboxes", fqzbk.ioehb, fqzbk.rsnox);
			Register("CreateAttachment", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox, fqzbk.yapls);
			Register("GetImItems", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("ExpandDL", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("PlayOnPhone", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("DeleteFolder", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("AddNewTelUriContactToGroup", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetNonIndexableItemDetails", fqzbk.ioehb, fqzbk.rsnox);
			Register("GetServiceConfiguration", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetMessageTrackingReport", fqzbk.rsnox);
			Register("FindItem", fqzbk.balws, fqzbk.brcvx, fqzbk.grlqu, fqzbk.ioehb, fqzbk.rsnox, fqzbk.yapls);
			Register("AddImContactToGroup", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("GetUserPhoto", fqzbk.rsnox);
			Register("CopyItem", fqzbk.brcvx, fqzbk.grlqu, fqzbk.rsnox);
			Register("FindConversation", fqzbk.brcvx, fqzbk.rsnox);
			Register("FindFolder", fqzbk.brcvx, fqzbk.grlqu, fqzbk.ioehb, fqzbk.rsnox, fqzbk.yapls);
			Register("GetConversationItems", fqzbk.brcvx, fqzbk.rsnox);
			Register("GetFolder", fqzbk.brcvx, fqzbk.grlqu, fqzbk.ioehb, fqzbk.rsnox, fqzbk.yapls);
		}

		/// <summary>
		/// Keeps the params array as given, so the kinds are stored in the order they were written
		/// in yjmav.
		/// </summary>
		private static void Register(string action, params fqzbk[] headerKinds)
		{
			actionHeaders.Add(action, headerKinds);
		}

		/// <summary>
		/// When true, InvokeAsync writes one Warn-level log entry naming each action before sending
		/// it.
		/// </summary>
		public bool xfxmq
		{
			get
			{
				return logActionsEnabled;
			}

			set
			{
				logActionsEnabled = value;
			}
		}

		/// <summary>
		/// When non-null, each request carries "Authorization: Bearer &lt;value&gt;", and a 401
		/// response is then read as an OAuth failure instead of a login failure.
		/// </summary>
		public string qjurl
		{
			get
			{
				return accessToken;
			}

			set
			{
				accessToken = value;
			}
		}

		/// <summary>
		/// Sent as the value after the exchangecookie= prefix in the Cookie header; InvokeAsync
		/// overwrites it when a response's Set-Cookie header carries a different value.
		/// </summary>
		public string ljcml
		{
			get
			{
				return exchangeCookie;
			}

			set
			{
				exchangeCookie = value;
			}
		}

		/// <summary>
		/// Body-size threshold in bytes: a negative value turns the check off, otherwise any body
		/// longer than this sets the client's cheqh flag rather than fwpzb.
		/// </summary>
		public int uvkhn
		{
			get
			{
				return chunkingThreshold;
			}

			set
			{
				chunkingThreshold = value;
			}
		}

		/// <summary>
		/// Copied onto the HTTP client's xtzdf before every request, so a change takes effect on
		/// the next call.
		/// </summary>
		public int rpfsc
		{
			get
			{
				return timeoutValue;
			}

			set
			{
				timeoutValue = value;
			}
		}

		/// <summary>
		/// Optional extra headers; each key is added to every request and logged at Debug level
		/// with its value.
		/// </summary>
		public System.Net.WebHeaderCollection wklas
		{
			get
			{
				return customHeaders;
			}

			set
			{
				customHeaders = value;
			}
		}

		/// <summary>
		/// When true, the completion delegate in InvokeAsync also calls ydwhm on the client, in
		/// addition to finishing the response with jeulz.
		/// </summary>
		public bool xxdxp
		{
			get
			{
				return releaseClientOnCleanup;
			}

			set
			{
				releaseClientOnCleanup = value;
			}
		}

		/// <summary>
		/// Assigned to the client's fwpzb only for bodies that do not exceed the uvkhn threshold.
		/// </summary>
		public bool wtftq
		{
			get
			{
				return transferFlag;
			}

			set
			{
				transferFlag = value;
			}
		}

		/// <summary>
		/// Every wrapper from here on follows the same pattern: it forwards the request object with
		/// a fixed action name and casts the parsed result to its own return type, so the name must
		/// match a key registered in yjmav.
		/// </summary>
		public System.Threading.Tasks.Task<jduuf> qvjxo(zosgq p)
		{
			return InvokeAsync<jduuf>("SyncFolderItems", p);
		}

		public System.Threading.Tasks.Task<akfwx> ctnzp(jcbok p)
		{
			return InvokeAsync<akfwx>("MarkAllItemsAsRead", p);
		}

		public System.Threading.Tasks.Task<wjooz> moejp(xxirt p)
		{
			return InvokeAsync<wjooz>("SetUserOofSettings", p);
		}

		public System.Threading.Tasks.Task<ckmre> znojs(ggskw p)
		{
			return InvokeAsync<ckmre>("MoveItem", p);
		}

		public System.Threading.Tasks.Task<srqlp> oilfj(faldh p)
		{
			return InvokeAsync<srqlp>("GetRooms", p);
		}

		public System.Threading.Tasks.Task<icasn> tflos(uimze p)
		{
			return InvokeAsync<icasn>("GetEvents", p);
		}

		public System.Threading.Tasks.Task<ycjqc> wtixl(ovxlu p)
		{
			return InvokeAsync<ycjqc>("CreateManagedFolder", p);
		}

		public System.Threading.Tasks.Task<njzcq> ywvie(eblff p)
		{
			return InvokeAsync<njzcq>("FindPeople", p);
		}

		public System.Threading.Tasks.Task<sknys> mzynt(mhyvr p)
		{
			return InvokeAsync<sknys>("ConvertId", p);
		}

		public System.Threading.Tasks.Task<wflly> lbzpy(omwbm p)
		{
			return InvokeAsync<wflly>("ResolveNames", p);
		}

		public System.Threading.Tasks.Task<uddht> xlkeg(huqkv p)
		{
			return InvokeAsync<uddht>("GetRoomLists", p);
		}

		public System.Threading.Tasks.Task<pafyx> cnceu(xakfm p)
		{
			return InvokeAsync<pafyx>("FindMessageTrackingReport", p);
		}

		public System.Threading.Tasks.Task<jyysz> aenfq(yoxlu p)
		{
			return InvokeAsync<jyysz>("GetUserAvailability", p);
		}

		public System.Threading.Tasks.Task<axfgi> cxvsl(zjaoy p)
		{
			return InvokeAsync<axfgi>("InstallApp", p);
		}

		public System.Threading.Tasks.Task<pyagu> zcyxu(fbhtc p)
		{
			return InvokeAsync<pyagu>("ExportItems", p);
		}

		public System.Threading.Tasks.Task<ltghl> jqklt(xixqx p)
		{
			return InvokeAsync<ltghl>("RemoveDelegate", p);
		}

		public System.Threading.Tasks.Task<xygjo> czjmh(beypc p)
		{
			return InvokeAsync<xygjo>("GetDiscoverySearchConfiguration", p);
		}

		public System.Threading.Tasks.Task<nkpbx> gfqbc(jywpz p)
		{
			return InvokeAsync<nkpbx>("RemoveImGroup", p);
		}

		public System.Threading.Tasks.Task<mdqgi> jzfyd(qvpwd p)
		{
			return InvokeAsync<mdqgi>("DisableApp", p);
		}

		public System.Threading.Tasks.Task<hptax> xlzrp(cyeys p)
		{
			return InvokeAsync<hptax>("CreateUserConfiguration", p);
		}

		public System.Threading.Tasks.Task<lindc> sfpfg(zbblg p)
		{
			return InvokeAsync<lindc>("SendItem", p);
		}

		public System.Threading.Tasks.Task<ccqer> amosf(jfcrg p)
		{
			return InvokeAsync<ccqer>("CreateFolderPath", p);
		}

		public System.Threading.Tasks.Task<kfqis> ynsjg(qtiuq p)
		{
			return InvokeAsync<kfqis>("MarkAsJunk", p);
		}

		public System.Threading.Tasks.Task<thnwn> rancc(lhhzo p)
		{
			return InvokeAsync<thnwn>("GetSharingFolder", p);
		}

		public System.Threading.Tasks.Task<gqixu> ihdfm(eahrn p)
		{
			return InvokeAsync<gqixu>("UpdateItem", p);
		}

		public System.Threading.Tasks.Task<olmmk> icuul(qntgk p)
		{
			return InvokeAsync<olmmk>("DeleteItem", p);
		}

		public System.Threading.Tasks.Task<dnara> ujbng(inlsv p)
		{
			return InvokeAsync<dnara>("CopyFolder", p);
		}

		public System.Threading.Tasks.Task<nnkdq> plfnp(uomdl p)
		{
			// Uses the GetItem entry, which can attach up to six header objects.
			return InvokeAsync<nnkdq>("GetItem", p);
		}

		public System.Threading.Tasks.Task<qurrz> rjjuv(qiwbo p)
		{
			return InvokeAsync<qurrz>("ArchiveItem", p);
		}

		public System.Threading.Tasks.Task<zskgj> ypjio(wyqmw p)
		{
			return InvokeAsync<zskgj>("DeleteUserConfiguration", p);
		}

		public System.Threading.Tasks.Task<cryww> xfzuv(vbtnv p)
		{
			return InvokeAsync<cryww>("RemoveImContactFromGroup", p);
		}

		public System.Threading.Tasks.Task<jigmj> gtcxr(hkjyq p)
		{
			return InvokeAsync<jigmj>("UpdateInboxRules", p);
		}

		public System.Threading.Tasks.Task<hybpd> hgzgy(pudsw p)
		{
			return InvokeAsync<hybpd>("GetServerTimeZones", p);
		}

		public System.Threading.Tasks.Task<pxjbr> oikay(lwdux p)
		{
			return InvokeAsync<pxjbr>("ApplyConversationAction", p);
		}

		public System.Threading.Tasks.Task<uykeb> eaihv(lxxar p)
		{
			return InvokeAsync<uykeb>("SetHoldOnMailboxes", p);
		}

		public System.Threading.Tasks.Task<fxujj> zeqfw(pxafb p)
		{
			return InvokeAsync<fxujj>("UploadItems", p);
		}

		public System.Threading.Tasks.Task<gwrhk> gcial(gassr p)
		{
			return InvokeAsync<gwrhk>("RemoveContactFromImList", p);
		}

		public System.Threading.Tasks.Task<dkpzl> tukbl(nfsfx p)
		{
			return InvokeAsync<dkpzl>("MoveFolder", p);
		}

		public System.Threading.Tasks.Task<fpjsg> dsvrw(mmsht p)
		{
			return InvokeAsync<fpjsg>("GetDelegate", p);
		}

		public System.Threading.Tasks.Task<ovfjr> fxlth(oldky p)
		{
			return InvokeAsync<ovfjr>("Unsubscribe", p);
		}

		public System.Threading.Tasks.Task<owcvi> yzcbl(qugxh p)
		{
			return InvokeAsync<owcvi>("AddDelegate", p);
		}

		public System.Threading.Tasks.Task<yhrms> nacsl(qhmht p)
		{
			return InvokeAsync<yhrms>("GetSearchableMailboxes", p);
		}

		public System.Threading.Tasks.Task<jplkm> toqwo(ggdnq p)
		{
			return InvokeAsync<jplkm>("Subscribe", p);
		}

		public System.Threading.Tasks.Task<rnzcr> jdxlo(fdjrm p)
		{
			return InvokeAsync<rnzcr>("UnpinTeamMailbox", p);
		}

		public System.Threading.Tasks.Task<dklpq> enpvv(sgdpr p)
		{
			return InvokeAsync<dklpq>("CreateItem", p);
		}

		public System.Threading.Tasks.Task<dzgvy> ajvkz(jtmtt p)
		{
			return InvokeAsync<dzgvy>("SetImGroup", p);
		}

		public System.Threading.Tasks.Task<jsoxp> riamq(ifbvk p)
		{
			return InvokeAsync<jsoxp>("GetPersona", p);
		}

		public System.Threading.Tasks.Task<ozjyk> ysxgq(erodt p)
		{
			return InvokeAsync<ozjyk>("GetUserOofSettings", p);
		}

		public System.Threading.Tasks.Task<xqmyy> fleer(dtlwk p)
		{
			return InvokeAsync<xqmyy>("CreateFolder", p);
		}

		public System.Threading.Tasks.Task<hotvj> fdvce(ooqbz p)
		{
			return InvokeAsync<hotvj>("GetAppMarketplaceUrl", p);
		}

		public System.Threading.Tasks.Task<fumbl> nycbz(iyesh p)
		{
			return InvokeAsync<fumbl>("DisconnectPhoneCall", p);
		}

		public System.Threading.Tasks.Task<mkkef> uxvvd(bfrbb p)
		{
			return InvokeAsync<mkkef>("GetUserConfiguration", p);
		}

		public System.Threading.Tasks.Task<jkcwo> oqrcu(yhqhg p)
		{
			return InvokeAsync<jkcwo>("UpdateDelegate", p);
		}

		public System.Threading.Tasks.Task<mvsnt> psgqt(eqpmt p)
		{
			return InvokeAsync<mvsnt>("UpdateUserConfiguration", p);
		}

		public System.Threading.Tasks.Task<jogqm> xqnju(snipg p)
		{
			return InvokeAsync<jogqm>("AddDistributionGroupToImList", p);
		}

		public System.Threading.Tasks.Task<ksxju> tumkn(olgyx p)
		{
			return InvokeAsync<ksxju>("EmptyFolder", p);
		}

		public System.Threading.Tasks.Task<qqjhg> gdckm(woolk p)
		{
			return InvokeAsync<qqjhg>("GetNonIndexableItemStatistics", p);
		}

		public System.Threading.Tasks.Task<xpzch> colfq(ktnag p)
		{
			return InvokeAsync<xpzch>("SetTeamMailbox", p);
		}

		public System.Threading.Tasks.Task<knnjk> oksol(xrzqi p)
		{
			return InvokeAsync<knnjk>("GetSharingMetadata", p);
		}

		public System.Threading.Tasks.Task<mwuyj> yyqht(vygkw p)
		{
			return InvokeAsync<mwuyj>("GetPasswordExpirationDate", p);
		}

		public System.Threading.Tasks.Task<syout> caevr(osgkd p)
		{
			return InvokeAsync<syout>("GetImItemList", p);
		}

		public System.Threading.Tasks.Task<hbdsv> sbffa(eufgl p)
		{
			return InvokeAsync<hbdsv>("GetInboxRules", p);
		}

		public System.Threading.Tasks.Task<clfqu> ghvvk(pqzjl p)
		{
			return InvokeAsync<clfqu>("AddImGroup", p);
		}

		public System.Threading.Tasks.Task<tlkxc> hcxda(vemlc p)
		{
			return InvokeAsync<tlkxc>("UpdateItemInRecoverableItems", p);
		}

		public System.Threading.Tasks.Task<vqrwt> avgtf(ifmio p)
		{
			return InvokeAsync<vqrwt>("GetClientAccessToken", p);
		}

		public System.Threading.Tasks.Task<hdkpw> mhkji(dfucr p)
		{
			return InvokeAsync<hdkpw>("RefreshSharingFolder", p);
		}

		public System.Threading.Tasks.Task<nflni> bzluj(mmbou p)
		{
			return InvokeAsync<nflni>("UpdateFolder", p);
		}

		public System.Threading.Tasks.Task<nqwij> tkwxd(hepqd p)
		{
			return InvokeAsync<nqwij>("SetImListMigrationCompleted", p);
		}

		public System.Threading.Tasks.Task<ydjyd> akxyl(tpuup p)
		{
			return InvokeAsync<ydjyd>("AddNewImContactToGroup", p);
		}

		public System.Threading.Tasks.Task<dlgqv> ysvwt(fkumu p)
		{
			return InvokeAsync<dlgqv>("GetUserRetentionPolicyTags", p);
		}

		public System.Threading.Tasks.Task<vlsdw> tylua(lyrbp p)
		{
			return InvokeAsync<vlsdw>("UninstallApp", p);
		}

		public System.Threading.Tasks.Task<fqqfk> bkcqk(ygqte p)
		{
			return InvokeAsync<fqqfk>("RemoveDistributionGroupFromImList", p);
		}

		public System.Threading.Tasks.Task<axyno> dkkpa(sytzp p)
		{
			return InvokeAsync<axyno>("GetMailTips", p);
		}

		public System.Threading.Tasks.Task<bbhws> ukwlp(ifzae p)
		{
			return InvokeAsync<bbhws>("SearchMailboxes", p);
		}

		public System.Threading.Tasks.Task<lzjno> jxofv(rhwmq p)
		{
			return InvokeAsync<lzjno>("GetPhoneCallInformation", p);
		}

		public System.Threading.Tasks.Task<szvuu> ngdww(pdcfq p)
		{
			return InvokeAsync<szvuu>("GetAppManifests", p);
		}

		public System.Threading.Tasks.Task<xrnbk> xwyua(qpfca p)
		{
			return InvokeAsync<xrnbk>("SyncFolderHierarchy", p);
		}

		public System.Threading.Tasks.Task<vokcz> wncwu(tomzb p)
		{
			return InvokeAsync<vokcz>("GetAttachment", p);
		}

		public System.Threading.Tasks.Task<fxznp> ktaea(tjkjt p)
		{
			return InvokeAsync<fxznp>("DeleteAttachment", p);
		}

		public System.Threading.Tasks.Task<kmgxj> dmnpt(sczty p)
		{
			return InvokeAsync<kmgxj>("GetHoldOnMailboxes", p);
		}

		public System.Threading.Tasks.Task<hxavk> uucdi(uxwod p)
		{
			return InvokeAsync<hxavk>("CreateAttachment", p);
		}

		public System.Threading.Tasks.Task<ecnyy> kgcsp(bvnsx p)
		{
			return InvokeAsync<ecnyy>("GetImItems", p);
		}

		public System.Threading.Tasks.Task<xunjr> zwkjh(dhilo p)
		{
			return InvokeAsync<xunjr>("ExpandDL", p);
		}

		public System.Threading.Tasks.Task<awrpj> sdsle(jtntv p)
		{
			return InvokeAsync<awrpj>("PlayOnPhone", p);
		}

		public System.Threading.Tasks.Task<coyns> mxgum(jcdwk p)
		{
			return InvokeAsync<coyns>("DeleteFolder", p);
		}

		public System.Threading.Tasks.Task<vzoeu> sepvz(jdedb p)
		{
			return InvokeAsync<vzoeu>("AddNewTelUriContactToGroup", p);
		}

		public System.Threading.Tasks.Task<odalk> fgqfl(wjddr p)
		{
			return InvokeAsync<odalk>("GetNonIndexableItemDetails", p);
		}

		public System.Threading.Tasks.Task<bmfpr> xxnlk(sclvz p)
		{
			return InvokeAsync<bmfpr>("GetServiceConfiguration", p);
		}

		public System.Threading.Tasks.Task<uqdrs> qaiwf(nxfdy p)
		{
			return InvokeAsync<uqdrs>("GetMessageTrackingReport", p);
		}

		public System.Threading.Tasks.Task<ogvtc> eudqq(ktqcp p)
		{
			return InvokeAsync<ogvtc>("FindItem", p);
		}

		public System.Threading.Tasks.Task<viuby> erefb(iofek p)
		{
			return InvokeAsync<viuby>("AddImContactToGroup", p);
		}

		public System.Threading.Tasks.Task<dbtjo> wcfee(lgldc p)
		{
			return InvokeAsync<dbtjo>("GetUserPhoto", p);
		}

		public System.Threading.Tasks.Task<xsqgl> lfyrk(oeqhb p)
		{
			return InvokeAsync<xsqgl>("CopyItem", p);
		}

		public System.Threading.Tasks.Task<ifrut> jdlnd(nwlyo p)
		{
			return InvokeAsync<ifrut>("FindConversation", p);
		}

		public System.Threading.Tasks.Task<sexgh> etdoo(elzfk p)
		{
			return InvokeAsync<sexgh>("FindFolder", p);
		}

		public System.Threading.Tasks.Task<rqenk> ntpzh(dqupm p)
		{
			return InvokeAsync<rqenk>("GetConversationItems", p);
		}

		public System.Threading.Tasks.Task<xvori> xmdkv(xeoxy p)
		{
			return InvokeAsync<xvori>("GetFolder", p);
		}

		/// <summary>
		/// Serializes the request with the headers chosen for the action, sends it as a POST,
		/// refreshes the cookie from the reply, then parses the body through ReadResponseAsync and
		/// returns the typed result. The action must be registered, or GetHeaders throws before
		/// anything is sent.
		/// </summary>
		private async System.Threading.Tasks.Task<T> InvokeAsync<T>(string action, object request)
		{
			// Headers are resolved before serialization because nijdh writes them into the same
			// envelope as the request body.
			nkijy[] soapHeaders = GetHeaders(action);
			// The buffer starts at 16384 bytes; the stream name suggests it grows for larger
			// envelopes, but only its initial size is set here.
			yuirn requestBody = new yuirn(InitialBufferSize);
			new csble().nijdh(requestBody, request, soapHeaders);
			if (xfxmq)
			{
				Log(Rebex.LogLevel.Warn, "EWS", "Invoking '{0}' action.", action);
			}
			// LogRequest rewinds the buffer afterwards, which matters because the same buffer is
			// sent below.
			LogRequest(requestBody);
			// The client is reconfigured on every call, so settings changed between calls take
			// effect without creating a new instance.
			httpClient.tmvnf(serviceUri);
			httpClient.xtzdf = rpfsc;
			if (null != tlsSession)
			{
				// Reusing the stored session lets the connection resume the TLS session captured
				// after an earlier response.
				httpClient.qjrin.Session = tlsSession;
			}
			httpClient.jhqgj["Content-Type"] = "text/xml; charset=utf-8";
			// The quoted SOAPAction value is the messages namespace followed by the action name,
			// for example ".../messages/GetItem".
			httpClient.jhqgj["SOAPAction"] = gliwq.golsa("\"http://schemas.microsoft.com/exchange/services/2006/messages/{0}\"", action);
			if (qjurl != null)
			{
				httpClient.jhqgj["Authorization"] = "Bearer " + qjurl;
			}
			if (ljcml != null)
			{
				// The stored cookie holds only the value, so the exchangecookie= prefix is added
				// back here.
				httpClient.jhqgj["Cookie"] = ExchangeCookiePrefix + ljcml;
			}
			if (nnakf != null)
			{
				// The anchor mailbox value is read from deep inside the nnakf header object, so
				// this line assumes that whole chain is non-null whenever nnakf is set.
				httpClient.jhqgj["X-AnchorMailbox"] = nnakf.wheeg.ieyxx.yhrlg;
			}
			System.Net.WebHeaderCollection extraHeaders = wklas;
			// When wklas is left null, no custom headers are added.
			string[] headerNames = extraHeaders != null ? extraHeaders.AllKeys : new string[0];
			foreach (string headerName in headerNames)
			{
				string headerValue = extraHeaders[headerName];
				// Custom headers are added after the built-in ones, so how a clash with
				// Content-Type, SOAPAction or Authorization ends depends on tivgf.
				httpClient.jhqgj.tivgf(headerName, headerValue);
				Log(Rebex.LogLevel.Debug, "HTTP", "Adding custom header {0}: {1}", headerName, headerValue);
			}
			httpClient.utdtt = "POST";
			// For example, with uvkhn at 1000, a 1500-byte body sets cheqh, a 900-byte body copies
			// wtftq into fwpzb, and uvkhn at -1 always takes the fwpzb branch.
			long contentLength = requestBody.Length;
			if (uvkhn >= 0 && contentLength > uvkhn)
			{
				httpClient.cheqh = true;
			}
			else
			{
				httpClient.fwpzb = wtftq;
			}
			// Hands the whole buffer and its length to the client; the false argument is passed
			// through as given.
			httpClient.iwruo(requestBody, false, contentLength);
			ggisz response;
			try
			{
				response = await httpClient.ybhem().ConfigureAwait(false);
			}
			catch (Rebex.Net.HttpException ex)
			{
				// Only HttpException is caught here; it is logged with its stack trace and
				// rethrown as an EwsException with OperationFailure, and any other exception type
				// propagates unchanged.
				Log(Rebex.LogLevel.Error, "HTTP", "Error while executing request: " + ex.Message + vofaw.fuqdn + ex.StackTrace);
				throw new Rebex.Net.EwsException("Error while executing request.", ex, Rebex.Net.EwsExceptionStatus.OperationFailure);
			}
			// Each Set-Cookie value is checked for the exchangecookie= prefix, and a differing
			// value replaces ljcml so that later requests send the server's newest cookie.
			foreach (string setCookie in response.xjagm.ctrjt("Set-Cookie"))
			{
				TryUpdateCookie(setCookie, ExchangeCookiePrefix, ExchangeCookieName, ljcml, delegate (string value)
				{
					ljcml = value;
				}
				);
			}
			// Two delegates are passed: the first reads and parses the body, and the second
			// finishes the response and, when xxdxp is set, also calls ydwhm on the client.
			return await dwhtc.fcged<T>(abvrd.riato<T>(async delegate ()
			{
				System.IO.Stream responseStream = await ReadResponseAsync(response).ConfigureAwait(false);
				// The parser also outputs into the wvxrs field, which GetHeaders attaches to later
				// requests for the beawe kind.
				T result = new rcloo().rwfoq<T>(responseStream, out wvxrs);
				// The session is tracked only when one was supplied at construction; if the client
				// now reports a different session, it replaces the stored one so that the next
				// call resumes it.
				if (null != tlsSession)
				{
					Rebex.Net.TlsSession currentSession = httpClient.sjzbl.Session;
					if (null != currentSession)
					{
						if (tlsSession != currentSession)
						{
							tlsSession = currentSession;
						}
					}
				}
				return result;
			}
			), async delegate ()
			{
				if (xxdxp)
				{
					await ((nzpsn)httpClient).ydwhm().ConfigureAwait(false);
				}
				await response.jeulz().ConfigureAwait(false);
			}
			).ConfigureAwait(false);
		}

		/// <summary>
		/// Returns a buffered, rewound XML body for a 200 response. Every other status ends in an
		/// EwsException that carries the status code and response headers.
		/// </summary>
		private async System.Threading.Tasks.Task<System.IO.Stream> ReadResponseAsync(ggisz response)
		{
			if (response.flonk == System.Net.HttpStatusCode.OK)
			{
				// A 200 response that is not text/xml is rejected with ServerProtocolViolation,
				// after the raw body is read and logged as text for diagnosis.
				if (!response.cjyxs.StartsWith("text/xml", System.StringComparison.OrdinalIgnoreCase))
				{
					Log(Rebex.LogLevel.Error, "HTTP", "SOAP response expected, but received: {0}{1}", vofaw.fuqdn, ReadAll(response.enhum()));
					Rebex.Net.EwsException notSoap = new Rebex.Net.EwsException("SOAP response expected.", Rebex.Net.EwsExceptionStatus.ServerProtocolViolation);
					AttachResponseInfo(response, notSoap);
					throw notSoap;
				}
				yuirn body = await BufferAsync(response.enhum()).ConfigureAwait(false);
				LogResponse(body);
				return body;
			}
			// For a non-200 response, the switch below only picks a base message and an optional
			// status; the checks after it decide which exception is actually thrown.
			string message;
			Rebex.Net.EwsExceptionStatus? status = null;
			System.Net.WebException innerException = null;
			switch (response.flonk)
			{
				case System.Net.HttpStatusCode.Unauthorized:
				{
					int statusCode = (int)response.flonk;
					innerException = new System.Net.WebException(statusCode.ToString() + " " + response.hxvlg, System.Net.WebExceptionStatus.ProtocolError);
					// With a bearer token in use, a challenge that does not start with "Bearer "
					// means the server did not accept OAuth; otherwise the error parameter is
					// quoted in the message, for example error="invalid_token" gives "OAuth token
					// is invalid (invalid_token).".
					if (qjurl != null)
					{
						string authenticate = response.xjagm["WWW-Authenticate"];
						if (authenticate == null || !authenticate.StartsWith("Bearer ", System.StringComparison.Ordinal))
						{
							message = "Server does not support OAuth authentication.";
						}
						else
						{
							string bearerError = GetBearerError(authenticate);
							if (bearerError == "invalid_token")
							{
								message = "OAuth token is invalid";
							}
							else
							{
								message = "OAuth authentication failed";
							}
							message = message + " (" + bearerError + ").";
						}
					}
					else if (httpClient.aumfv != default(jkull))
					{
						message = "Authentication failed.";
						status = new Rebex.Net.EwsExceptionStatus?(Rebex.Net.EwsExceptionStatus.ProtocolError);
					}
					else
					{
						status = new Rebex.Net.EwsExceptionStatus?(Rebex.Net.EwsExceptionStatus.LoginRequired);
						message = "Authentication required.";
					}
					break;
				}
				case System.Net.HttpStatusCode.InternalServerError:
				{
					message = "Internal server error.";
					break;
				}
				default:
				{
					message = null;
					break;
				}
			}
			Log(Rebex.LogLevel.Warn, "HTTP", "Request failed: " + response.vykfi);
			// A non-XML error body is explained first from x-ms-diagnostics; if that yields
			// nothing, the switch message or an "Unexpected content type" text is used, with the
			// status defaulting to ServerProtocolViolation.
			if (!response.cjyxs.StartsWith("text/xml", System.StringComparison.OrdinalIgnoreCase))
			{
				Rebex.Net.EwsException contentError = CreateDiagnosticsException(response);
				if (null == contentError)
				{
					string contentMessage = message;
					if (null == contentMessage)
					{
						contentMessage = "Unexpected content type ('" + response.cjyxs + "').";
					}
					message = contentMessage;
					contentError = new Rebex.Net.EwsException(message, innerException, status ?? Rebex.Net.EwsExceptionStatus.ServerProtocolViolation, "ErrorNone");
				}
				AttachResponseInfo(response, contentError);
				throw contentError;
			}
			// An XML content type with a zero-length body cannot hold a SOAP fault, so diagnostics
			// or a fixed empty-response message is used instead.
			if (0L == response.davxe)
			{
				Rebex.Net.EwsException emptyError = CreateDiagnosticsException(response);
				if (null == emptyError)
				{
					emptyError = new Rebex.Net.EwsException("SOAP request failed with empty response.", Rebex.Net.EwsExceptionStatus.ServerProtocolViolation);
				}
				AttachResponseInfo(response, emptyError);
				throw emptyError;
			}
			string fallbackMessage = message;
			if (null == fallbackMessage)
			{
				fallbackMessage = "Unexpected HTTP response.";
			}
			message = fallbackMessage;
			yuirn faultBody = await BufferAsync(response.enhum()).ConfigureAwait(false);
			LogResponse(faultBody);
			string faultText;
			string responseCode;
			// Pulls the fault text and the EWS response code out of the buffered fault envelope;
			// either may come back null or empty.
			rcloo.ehret(faultBody, out faultText, out responseCode);
			if (!string.IsNullOrEmpty(faultText))
			{
				// On a 500 response the fault text replaces "Internal server error." entirely,
				// while for other statuses it is appended after the base message.
				if (response.flonk == System.Net.HttpStatusCode.InternalServerError)
				{
					message = faultText;
				}
				else
				{
					message = message + gliwq.lapxf(" {0}{1}", faultText, vofaw.fuqdn);
				}
			}
			// Trailing spaces and dots are trimmed so the suffix has exactly one period; for
			// example, "Internal server error." with code ErrorX becomes "Internal server error
			// (ErrorX).".
			message = message.TrimEnd(new char[] { ' ', '.' });
			if (!string.IsNullOrEmpty(responseCode))
			{
				message = message + " (" + responseCode + ").";
			}
			else
			{
				message = message + ".";
			}
			// This response code overrides the whole composed message with guidance about the
			// Impersonation setting, but the code and fault text are still stored on the
			// exception.
			if (responseCode == "ErrorInvalidExchangeImpersonationHeaderData")
			{
				message = "Impersonation required for this type of OAuth token. Please set Ews.Settings.Impersonation property.";
			}
			Rebex.Net.EwsException faultError = new Rebex.Net.EwsException(message, Rebex.Net.EwsExceptionStatus.ProtocolError, responseCode, faultText);
			AttachResponseInfo(response, faultError);
			throw faultError;
		}

		/// <summary>
		/// Copies every response header into a Rebex header collection and stores it, with the
		/// status code, on the exception through kjxoy.
		/// </summary>
		private static void AttachResponseInfo(ggisz response, Rebex.Net.EwsException exception)
		{
			Rebex.Net.WebHeaderCollection responseHeaders = new Rebex.Net.WebHeaderCollection();
			response.xjagm.qvhcc(delegate (string name, string value, object custom)
			{
				try
				{
					// A header that Add rejects with ArgumentException is skipped, so one bad
					// header does not stop the others from being copied.
					responseHeaders.Add(name, value);
				}
				catch (System.ArgumentException)
				{
				}
			}
			, null);
			exception.kjxoy(response.flonk, responseHeaders);
		}

		/// <summary>
		/// Looks for the prefix in a Set-Cookie value, takes the text up to the next semicolon, and
		/// calls setValue and logs only when that text differs from currentValue. It returns true
		/// only in that case, and false for a null header, a missing prefix or no semicolon after
		/// the prefix.
		/// </summary>
		private bool TryUpdateCookie(string header, string prefix, string displayName, string currentValue, System.Action<string> setValue)
		{
			if (header != null)
			{
				int start = header.IndexOf(prefix, System.StringComparison.Ordinal);
				if (start >= 0)
				{
					start = start + prefix.Length;
					int end = header.IndexOf(';', start);
					if (end > start)
					{
						string value = header.Substring(prefix.Length, end - start).Trim();
						if (currentValue != value)
						{
							setValue(value);
							Log(Rebex.LogLevel.Info, "HTTP", "{0}: {1}", displayName, value);
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Extracts the quoted error parameter from a WWW-Authenticate value; for example, Bearer
		/// error="invalid_token" yields invalid_token. A missing marker, a missing closing quote,
		/// quotes with nothing between them or a value containing a space all yield unknown_error.
		/// </summary>
		private static string GetBearerError(string authenticate)
		{
			string error = null;
			string marker = "error=\"";
			int start = authenticate.IndexOf(marker, System.StringComparison.Ordinal);
			if (start >= 0)
			{
				start = start + marker.Length;
				int end = authenticate.IndexOf('"', start);
				if (end > start)
				{
					error = authenticate.Substring(start, end - start);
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
		/// Parses the x-ms-diagnostics header into entries of key-value pairs and keeps the last
		/// non-blank reason and error_category seen across all entries. It returns true only when a
		/// reason was found, so a category on its own counts as no result.
		/// </summary>
		private static bool TryParseDiagnostics(string diagnostics, out string reason, out string errorCategory)
		{
			reason = null;
			errorCategory = null;
			if (diagnostics == null || diagnostics.Length == 0)
			{
				return false;
			}
			System.Collections.Generic.IList<agvww> entries = glsae.zfxor(diagnostics, true, false, false);
			if (entries == null || entries.Count == 0)
			{
				return false;
			}
			foreach (agvww entry in entries)
			{
				foreach (System.Collections.Generic.KeyValuePair<string, string> pair in entry)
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
								{
									reason = value;
									break;
								}
								case "error_category":
								{
									errorCategory = value;
									break;
								}
							}
						}
					}
				}
			}
			return (null != reason);
		}

		/// <summary>
		/// Builds an exception from the x-ms-diagnostics header, or returns null so that the caller
		/// can fall back to its own message.
		/// </summary>
		private Rebex.Net.EwsException CreateDiagnosticsException(ggisz response)
		{
			string diagnostics = response.xjagm["x-ms-diagnostics"];
			if (diagnostics != null)
			{
				Log(Rebex.LogLevel.Info, "HTTP", "X-Ms-diagnostics: {0}", diagnostics);
			}
			string reason;
			string errorCategory;
			if (!TryParseDiagnostics(diagnostics, out reason, out errorCategory))
			{
				// With no usable diagnostics, a 401 response or a zbqze value below 4 returns
				// null; otherwise a 404 with text "Not Found" becomes "Unexpected response: 404
				// Not Found.".
				if (response.flonk == System.Net.HttpStatusCode.Unauthorized || (int)response.zbqze < 4)
				{
					return null;
				}
				string statusText = ((int)response.flonk).ToString() + " " + response.hxvlg.TrimEnd('.') + ".";
				System.Net.WebException innerException = new System.Net.WebException(statusText, System.Net.WebExceptionStatus.ProtocolError);
				statusText = "Unexpected response: " + statusText;
				return new Rebex.Net.EwsException(statusText, innerException, Rebex.Net.EwsExceptionStatus.ProtocolError, "ErrorNone");
			}
			// Token-related categories keep the server's reason as the full message; any other
			// reason gets a "SOAP request failed: " prefix.
			if (!(errorCategory == "invalid_token" || errorCategory == "invalid_lifetime" || errorCategory == "insufficient_auth_strength"))
			{
				reason = "SOAP request failed: " + reason;
			}
			// For example, reason "Token expired." with category invalid_lifetime becomes "Token
			// expired (invalid_lifetime).".
			reason = reason.TrimEnd('.');
			if (null != errorCategory)
			{
				reason = reason + " (" + errorCategory + ")";
			}
			reason = reason + ".";
			return new Rebex.Net.EwsException(reason, Rebex.Net.EwsExceptionStatus.ProtocolError)
			{
				twhuc = diagnostics
			};
		}

		/// <summary>
		/// Reads the whole stream as text; disposing the StreamReader also closes the stream, so
		/// the stream cannot be read again afterwards.
		/// </summary>
		private static string ReadAll(System.IO.Stream stream)
		{
			string text = null;
			using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
			{
				text = reader.ReadToEnd();
			}
			return text;
		}

		/// <summary>
		/// Turns the action's registered kinds into header objects, adding each one only if its
		/// field is currently non-null, and keeps the registration order. An unregistered action
		/// throws KeyNotFoundException from the dictionary lookup.
		/// </summary>
		private nkijy[] GetHeaders(string action)
		{
			System.Collections.Generic.List<nkijy> result = new System.Collections.Generic.List<nkijy>();
			fqzbk[] kinds = actionHeaders[action];
			foreach (fqzbk kind in kinds)
			{
				switch (kind)
				{
					case fqzbk.brcvx:
					{
						if (nnakf != null)
						{
							result.Add(nnakf);
						}
						break;
					}
					case fqzbk.grlqu:
					{
						if (gyzst != null)
						{
							result.Add(gyzst);
						}
						break;
					}
					case fqzbk.rsnox:
					{
						if (bmzqt != null)
						{
							result.Add(bmzqt);
						}
						break;
					}
					// No registration in yjmav lists beawe, so this branch adds wvxrs only if an
					// action using that kind is registered elsewhere.
					case fqzbk.beawe:
					{
						if (wvxrs != null)
						{
							result.Add(wvxrs);
						}
						break;
					}
					case fqzbk.yapls:
					{
						if (hmbtr != null)
						{
							result.Add(hmbtr);
						}
						break;
					}
					case fqzbk.ioehb:
					{
						if (vlvxj != null)
						{
							result.Add(vlvxj);
						}
						break;
					}
					case fqzbk.balws:
					{
						if (drfhp != null)
						{
							result.Add(drfhp);
						}
						break;
					}
				}
			}
			return result.ToArray();
		}

		private readonly ojgle httpClient;

		private readonly string serviceUri;

		private readonly okkrh logger;

		/// <summary>
		/// Initial capacity, in bytes, of the buffer each SOAP request is serialized into.
		/// </summary>
		private const int InitialBufferSize = 16384;

		/// <summary>
		/// Matched in Set-Cookie values and prepended to ljcml in the Cookie header, so the stored
		/// value never includes it.
		/// </summary>
		private const string ExchangeCookiePrefix = "exchangecookie=";

		private const string ExchangeCookieName = "Exchange cookie";

		/// <summary>
		/// Session to resume on the next request; it starts as the constructor argument and is
		/// replaced after a response reports a different session.
		/// </summary>
		private Rebex.Net.TlsSession tlsSession;

		private bool logActionsEnabled;

		private string accessToken;

		private string exchangeCookie;

		private int chunkingThreshold;

		private int timeoutValue;

		private System.Net.WebHeaderCollection customHeaders;

		private bool releaseClientOnCleanup;

		private bool transferFlag;

		/// <summary>
		/// Public header objects that GetHeaders attaches when an action's registration lists their
		/// kind; nnakf also supplies the X-AnchorMailbox header value.
		/// </summary>
		public ycoan nnakf;

		public nxxif gyzst;

		public qrhyt bmzqt;

		/// <summary>
		/// Besides being settable, this field is overwritten by the response parser on every
		/// successful parse in InvokeAsync.
		/// </summary>
		public nneur wvxrs;

		public efgyh hmbtr;

		public mpegr vlvxj;

		public mpayj drfhp;

		/// <summary>
		/// Requires a non-null logger and fills the shared action map on first use. The client, URI
		/// and session are stored as given without checks, so a null client fails only when the
		/// first request is made.
		/// </summary>
		public eeygz(ojgle client, Rebex.Net.TlsSession session, string uri, okkrh log)
		{
			if (null == log)
			{
				throw new System.ArgumentNullException("logger");
			}
			// Checking for null inside the lock means only the first constructor to get the lock
			// creates and fills the map; later instances reuse it.
			lock (actionHeadersLock)
			{
				if (actionHeaders == null)
				{
					actionHeaders = new System.Collections.Generic.Dictionary<string, fqzbk[]>();
					yjmav();
				}
			}
			httpClient = client;
			tlsSession = session;
			serviceUri = uri;
			logger = log;
		}

		private void Log(Rebex.LogLevel level, string category, string format, params object[] args)
		{
			uwwja.oiyry(logger, level, category, format, args);
		}

		/// <summary>
		/// Logs the request XML only when the logger's level is Info or lower, then rewinds the
		/// buffer in finally so that it is sent from its start.
		/// </summary>
		private void LogRequest(yuirn body)
		{
			if (logger.Level > Rebex.LogLevel.Info)
			{
				return;
			}
			try
			{
				using (System.IO.StreamReader reader = new System.IO.StreamReader(body, System.Text.Encoding.UTF8))
				{
					LogXml("SOAP request:", reader);
				}
			}
			finally
			{
				body.Position = 0L;
			}
		}

		private void LogResponse(yuirn body)
		{
			if (logger.Level > Rebex.LogLevel.Info)
			{
				return;
			}
			// The size cap is 1 MiB when vofaw.lozqt is true and 5 MiB otherwise; for example, a
			// 2,000,000-byte body under the 1 MiB cap logs only its length.
			long maxLength = vofaw.lozqt ? (1024 * 1024) : (5 * 1024 * 1024);
			if (body.Length > maxLength)
			{
				uwwja.tbesi(logger, Rebex.LogLevel.Info, "SOAP", "SOAP response: ...{0} bytes...", body.Length);
				return;
			}
			try
			{
				using (System.IO.StreamReader reader = new System.IO.StreamReader(body, System.Text.Encoding.UTF8))
				{
					LogXml("SOAP response:", reader);
				}
			}
			finally
			{
				// Rewinding matters because ReadResponseAsync returns this buffer for parsing
				// right after logging it.
				body.Position = 0L;
			}
		}

		/// <summary>
		/// Copies the whole source into a new in-memory stream through a pooled 4096-byte buffer
		/// and returns it rewound to position 0. The loop uses the rented array's actual length,
		/// and the array is returned to the pool with clearing requested even if a read fails.
		/// </summary>
		private static async System.Threading.Tasks.Task<yuirn> BufferAsync(System.IO.Stream source)
		{
			yuirn buffered = new yuirn();
			byte[] buffer = kbhxk<byte>.wyyzt.Rent(4096);
			try
			{
				while (true)
				{
					int read = await source.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false);
					if (0 == read)
					{
						buffered.Position = 0L;
						return buffered;
					}
					buffered.Write(buffer, 0, read);
				}
			}
			finally
			{
				kbhxk<byte>.wyyzt.Return(buffer, true);
			}
		}

		/// <summary>
		/// Pretty-prints the XML from the reader into one Info-level SOAP log entry.
		/// </summary>
		private void LogXml(string title, System.IO.TextReader source)
		{
			if (logger.Level > Rebex.LogLevel.Info)
			{
				return;
			}
			System.Text.StringBuilder output = new System.Text.StringBuilder();
			System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
			// Character checking is turned off on both reader and writer so that characters XML
			// does not allow do not abort logging, and any DTD is ignored rather than processed.
			readerSettings.CheckCharacters = false;
			readerSettings.DtdProcessing = System.Xml.DtdProcessing.Ignore;
			using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(source, readerSettings))
			{
				// MoveToContent skips the declaration and leading whitespace, so WriteNode copies
				// only the root element and its subtree.
				reader.MoveToContent();
				System.Xml.XmlWriterSettings writerSettings = new System.Xml.XmlWriterSettings();
				writerSettings.Indent = true;
				writerSettings.OmitXmlDeclaration = true;
				writerSettings.CheckCharacters = false;
				using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(output, writerSettings))
				{
					writer.WriteNode(reader, false);
				}
			}
			logger.jadmi(Rebex.LogLevel.Info, "SOAP", title + "\n" + output?.ToString());
		}
	}
}
