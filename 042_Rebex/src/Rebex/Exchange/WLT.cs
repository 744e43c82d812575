/*
 * Sends Exchange Web Services SOAP calls over an HTTP session and turns the replies into typed
 * results. Each public wrapper passes a fixed action name and a request object to Invoke, which
 * serializes the request with the schema extensions registered for that action, sets the POST
 * values and body, sends it, and then either throws an EwsException or deserializes the reply as
 * the wrapper's result type. A static table from action name to schema markers is built once by
 * the first constructor and shared by every instance. The access token and Exchange cookie kept on
 * the instance are sent with each call, and the cookie is refreshed from each reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Rebex.IO;
using Rebex.Net;


namespace Rebex.Exchange
{


	internal class WLT : IDisposable
	{

		//
		// Constructors.
		//

		public WLT(OSD httpSession, string path)
		{
			// The table is static and shared, so it is created and filled under SyncRoot. A second
			// thread arriving at the same moment sees a non-null table only after KD has finished.
			// This also ensures Register's Add never sees the same action twice.
			lock (SyncRoot)
			{
				if (ActionSchemas == null)
				{
					ActionSchemas = new Dictionary<string, DLT[]>();
					// KD must run after the dictionary exists, because Register adds to
					// ActionSchemas without checking it for null.
					KD();
				}
			}
			// The session and path are kept for the whole life of the object and reused by every
			// Invoke call.
			this.session = httpSession;
			this.path = path;
		}

		//
		// Methods.
		//

		public LAT JV(VDW request)  => Invoke<LAT>("SyncFolderItems", request);
		/// <summary>
		/// Every wrapper here only forwards its own action name to Invoke. That name must exactly
		/// match a key registered in KD, because GetSchemas looks it up with the dictionary
		/// indexer, and a name missing from KD throws KeyNotFoundException before anything is sent.
		/// It is also pasted into the SOAPAction value.
		/// </summary>
		public KAT YV(RTW request)  => Invoke<KAT>("MarkAllItemsAsRead", request);
		public LLT LV(AWW request)  => Invoke<LLT>("SetUserOofSettings", request);
		public OAT GV(CJW request)  => Invoke<OAT>("MoveItem", request);
		public TPT CV(YWW request)  => Invoke<TPT>("GetRooms", request);
		public HAT QV(WDW request)  => Invoke<HAT>("GetEvents", request);
		public BAT HV(YDW request)  => Invoke<BAT>("CreateManagedFolder", request);
		public HUT FV(EJW request)  => Invoke<HUT>("FindPeople", request);
		public YAT MV(ZWW request)  => Invoke<YAT>("ConvertId", request);
		public NAT BV(NDW request)  => Invoke<NAT>("ResolveNames", request);
		public JPT SV(LWW request)  => Invoke<JPT>("GetRoomLists", request);
		public GRT RV(TWW request)  => Invoke<GRT>("FindMessageTrackingReport", request);
		public PZT PV(KDW request)  => Invoke<PZT>("GetUserAvailability", request);
		public GQT NV(LTW request)  => Invoke<GQT>("InstallApp", request);
		public IOT XV(OJW request)  => Invoke<IOT>("ExportItems", request);
		public APT UV(XWW request)  => Invoke<APT>("RemoveDelegate", request);
		public EST ZV(UTW request)  => Invoke<EST>("GetDiscoverySearchConfiguration", request);
		public XGT AV(IEW request)  => Invoke<XGT>("RemoveImGroup", request);
		public YQT OV(JTW request)  => Invoke<YQT>("DisableApp", request);
		public JAT KE(MWW request)  => Invoke<JAT>("CreateUserConfiguration", request);
		public QOT VE(JJW request)  => Invoke<QOT>("SendItem", request);
		public HOT EE(SJW request)  => Invoke<HOT>("CreateFolderPath", request);
		public ZZT TE(GTW request)  => Invoke<ZZT>("MarkAsJunk", request);
		public FPT WE(BWW request)  => Invoke<FPT>("GetSharingFolder", request);
		public TOT DE(FJW request)  => Invoke<TOT>("UpdateItem", request);
		public ZAT JE(QJW request)  => Invoke<ZAT>("DeleteItem", request);
		public FOT YE(NJW request)  => Invoke<FOT>("CopyFolder", request);
		public KOT LE(BJW request)  => Invoke<KOT>("GetItem", request);
		public IAT GE(YJW request)  => Invoke<IAT>("ArchiveItem", request);
		public DAT CE(FWW request)  => Invoke<DAT>("DeleteUserConfiguration", request);
		public TQT QE(ETW request)  => Invoke<TQT>("RemoveImContactFromGroup", request);
		public NST HE(KWW request)  => Invoke<NST>("UpdateInboxRules", request);
		public RAT FE(LDW request)  => Invoke<RAT>("GetServerTimeZones", request);
		public COT ME(TJW request)  => Invoke<COT>("ApplyConversationAction", request);
		public ABT BE(XTW request)  => Invoke<ABT>("SetHoldOnMailboxes", request);
		public UOT SE(KYW request)  => Invoke<UOT>("UploadItems", request);
		public UGT RE(ZEW request)  => Invoke<UGT>("RemoveContactFromImList", request);
		public MOT PE(XJW request)  => Invoke<MOT>("MoveFolder", request);
		public KNT NE(UWW request)  => Invoke<KNT>("GetDelegate", request);
		public FAT XE(DDW request)  => Invoke<FAT>("Unsubscribe", request);
		public OPT IE(IWW request)  => Invoke<OPT>("AddDelegate", request);
		public BST UE(ATW request)  => Invoke<BST>("GetSearchableMailboxes", request);
		public MAT ZE(JDW request)  => Invoke<MAT>("Subscribe", request);
		public YPT AE(GWW request)  => Invoke<YPT>("UnpinTeamMailbox", request);
		public WOT OE(MJW request)  => Invoke<WOT>("CreateItem", request);
		public NGT KT(XEW request)  => Invoke<NGT>("SetImGroup", request);
		public QUT VT(VJW request)  => Invoke<QUT>("GetPersona", request);
		public KZT ET(OWW request)  => Invoke<KZT>("GetUserOofSettings", request);
		public ROT TT(AJW request)  => Invoke<ROT>("CreateFolder", request);
		public QQT WT(CTW request)  => Invoke<QQT>("GetAppMarketplaceUrl", request);
		public HIT DT(MDW request)  => Invoke<HIT>("DisconnectPhoneCall", request);
		public WAT JT(HWW request)  => Invoke<WAT>("GetUserConfiguration", request);
		public ZPT YT(NWW request)  => Invoke<ZPT>("UpdateDelegate", request);
		public TAT LT(QWW request)  => Invoke<TAT>("UpdateUserConfiguration", request);
		public VQT GT(KTW request)  => Invoke<VQT>("AddDistributionGroupToImList", request);
		public POT CT(IJW request)  => Invoke<POT>("EmptyFolder", request);
		public UBT QT(NTW request)  => Invoke<UBT>("GetNonIndexableItemStatistics", request);
		public LPT HT(CWW request)  => Invoke<LPT>("SetTeamMailbox", request);
		public BPT FT(RWW request)  => Invoke<BPT>("GetSharingMetadata", request);
		public ZIT MT(PDW request)  => Invoke<ZIT>("GetPasswordExpirationDate", request);
		public KQT BT(OEW request)  => Invoke<KQT>("GetImItemList", request);
		public UST ST(VWW request)  => Invoke<UST>("GetInboxRules", request);
		public EQT RT(VTW request)  => Invoke<EQT>("AddImGroup", request);
		public VOT PT(HJW request)  => Invoke<VOT>("UpdateItemInRecoverableItems", request);
		public XAT NT(XDW request)  => Invoke<XAT>("GetClientAccessToken", request);
		public MPT XT(SWW request)  => Invoke<MPT>("RefreshSharingFolder", request);
		public BOT IT(RJW request)  => Invoke<BOT>("UpdateFolder", request);
		public PGT UT(NEW request)  => Invoke<PGT>("SetImListMigrationCompleted", request);
		public JQT ZT(DTW request)  => Invoke<JQT>("AddNewImContactToGroup", request);
		public SGT AT(PEW request)  => Invoke<SGT>("GetUserRetentionPolicyTags", request);
		public LQT OT(YTW request)  => Invoke<LQT>("UninstallApp", request);
		public IGT KW(UEW request)  => Invoke<IGT>("RemoveDistributionGroupFromImList", request);
		public UIT VW(RDW request)  => Invoke<UIT>("GetMailTips", request);
		public VAT EW(ZTW request)  => Invoke<VAT>("SearchMailboxes", request);
		public FIT TW(BDW request)  => Invoke<FIT>("GetPhoneCallInformation", request);
		public HQT WW(QTW request)  => Invoke<HQT>("GetAppManifests", request);
		public GAT DW(EDW request)  => Invoke<GAT>("SyncFolderHierarchy", request);
		public DOT JW(IDW request)  => Invoke<DOT>("GetAttachment", request);
		public JOT YW(UDW request)  => Invoke<JOT>("DeleteAttachment", request);
		public VST LW(ITW request)  => Invoke<VST>("GetHoldOnMailboxes", request);
		public YOT GW(ZDW request)  => Invoke<YOT>("CreateAttachment", request);
		public ZGT CW(AEW request)  => Invoke<ZGT>("GetImItems", request);
		public PAT QW(GDW request)  => Invoke<PAT>("ExpandDL", request);
		public BIT HW(SDW request)  => Invoke<BIT>("PlayOnPhone", request);
		public NOT FW(UJW request)  => Invoke<NOT>("DeleteFolder", request);
		public DQT MW(WTW request)  => Invoke<DQT>("AddNewTelUriContactToGroup", request);
		public PBT BW(PTW request)  => Invoke<PBT>("GetNonIndexableItemDetails", request);
		public ORT SW(WWW request)  => Invoke<ORT>("GetServiceConfiguration", request);
		public WRT RW(EWW request)  => Invoke<WRT>("GetMessageTrackingReport", request);
		public UAT PW(DJW request)  => Invoke<UAT>("FindItem", request);
		public WQT NW(TTW request)  => Invoke<WQT>("AddImContactToGroup", request);
		public BGT XW(REW request)  => Invoke<BGT>("GetUserPhoto", request);
		public AAT IW(GJW request)  => Invoke<AAT>("CopyItem", request);
		public FUT UW(WJW request)  => Invoke<FUT>("FindConversation", request);
		public XOT ZW(ZJW request)  => Invoke<XOT>("FindFolder", request);
		public OZT AW(STW request)  => Invoke<OZT>("GetConversationItems", request);
		public SOT OW(VYW request)  => Invoke<SOT>("GetFolder", request);

		/// <summary>
		/// Lists, for each action, which DLT markers apply; GetSchemas later turns those markers
		/// into schema objects. Dictionary.Add throws ArgumentException on a repeated key, so
		/// calling KD a second time after the constructor has filled the table fails on the first
		/// name.
		/// </summary>
		public static void KD()
		{
			Register("SyncFolderItems", DLT.D, DLT.J, DLT.L);
			Register("MarkAllItemsAsRead", DLT.D, DLT.J, DLT.L);
			Register("SetUserOofSettings", DLT.D);
			Register("MoveItem", DLT.D, DLT.J, DLT.L);
			Register("GetRooms", DLT.D, DLT.J, DLT.L);
			Register("GetEvents", DLT.D, DLT.J, DLT.L);
			Register("CreateManagedFolder", DLT.D, DLT.J, DLT.L);
			Register("FindPeople", DLT.D, DLT.L);
			Register("ConvertId", DLT.D, DLT.L);
			Register("ResolveNames", DLT.D, DLT.J, DLT.L);
			Register("GetRoomLists", DLT.D, DLT.J, DLT.L);
			Register("FindMessageTrackingReport", DLT.L);
			// GetUserAvailability, CreateFolderPath and some others also carry DLT.Q, so O is
			// included for them when it is set.
			Register("GetUserAvailability", DLT.D, DLT.L, DLT.Q);
			Register("InstallApp", DLT.L);
			Register("ExportItems", DLT.D, DLT.J, DLT.B, DLT.L);
			Register("RemoveDelegate", DLT.D, DLT.J, DLT.L);
			Register("GetDiscoverySearchConfiguration", DLT.B, DLT.L);
			Register("RemoveImGroup", DLT.D, DLT.J, DLT.L);
			Register("DisableApp", DLT.L);
			Register("CreateUserConfiguration", DLT.D, DLT.J, DLT.L);
			Register("SendItem", DLT.D, DLT.J, DLT.L);
			Register("CreateFolderPath", DLT.D, DLT.J, DLT.L, DLT.Q);
			Register("MarkAsJunk", DLT.D, DLT.J, DLT.L);
			Register("GetSharingFolder", DLT.L);
			Register("UpdateItem", DLT.D, DLT.J, DLT.L, DLT.Q);
			Register("DeleteItem", DLT.D, DLT.J, DLT.L);
			Register("CopyFolder", DLT.D, DLT.J, DLT.L);
			// GetItem and FindItem are the only actions registered with DLT.C, so VV is sent only
			// for these two calls.
			Register("GetItem", DLT.C, DLT.D, DLT.J, DLT.B, DLT.L, DLT.Q);
			Register("ArchiveItem", DLT.D, DLT.J, DLT.L);
			Register("DeleteUserConfiguration", DLT.D, DLT.J, DLT.L);
			Register("RemoveImContactFromGroup", DLT.D, DLT.J, DLT.L);
			Register("UpdateInboxRules", DLT.D, DLT.J, DLT.L, DLT.Q);
			Register("GetServerTimeZones", DLT.J, DLT.L);
			Register("ApplyConversationAction", DLT.D, DLT.L);
			Register("SetHoldOnMailboxes", DLT.B, DLT.L);
			Register("UploadItems", DLT.D, DLT.J, DLT.L);
			Register("RemoveContactFromImList", DLT.D, DLT.J, DLT.L);
			Register("MoveFolder", DLT.D, DLT.J, DLT.L);
			Register("GetDelegate", DLT.D, DLT.J, DLT.L);
			Register("Unsubscribe", DLT.D, DLT.J, DLT.L);
			Register("AddDelegate", DLT.D, DLT.J, DLT.L);
			Register("GetSearchableMailboxes", DLT.B, DLT.L);
			Register("Subscribe", DLT.D, DLT.J, DLT.L);
			Register("UnpinTeamMailbox", DLT.L);
			Register("CreateItem", DLT.D, DLT.J, DLT.L, DLT.Q);
			Register("SetImGroup", DLT.D, DLT.J, DLT.L);
			Register("GetPersona", DLT.D, DLT.L);
			Register("GetUserOofSettings", DLT.D);
			Register("CreateFolder", DLT.D, DLT.J, DLT.L, DLT.Q);
			Register("GetAppMarketplaceUrl", DLT.L);
			Register("DisconnectPhoneCall", DLT.D, DLT.J, DLT.L);
			Register("GetUserConfiguration", DLT.D, DLT.J, DLT.L);
			Register("UpdateDelegate", DLT.D, DLT.J, DLT.L);
			Register("UpdateUserConfiguration", DLT.D, DLT.J, DLT.L);
			Register("AddDistributionGroupToImList", DLT.D, DLT.J, DLT.L);
			Register("EmptyFolder", DLT.D, DLT.J, DLT.L);
			Register("GetNonIndexableItemStatistics", DLT.B, DLT.L);
			Register("SetTeamMailbox", DLT.B, DLT.L);
			Register("GetSharingMetadata", DLT.L);
			Register("GetPasswordExpirationDate", DLT.J, DLT.L);
			Register("GetImItemList", DLT.D, DLT.J, DLT.L);
			Register("GetInboxRules", DLT.D, DLT.J, DLT.L, DLT.Q);
			Register("AddImGroup", DLT.D, DLT.J, DLT.L);
			Register("UpdateItemInRecoverableItems", DLT.D, DLT.J, DLT.B, DLT.L, DLT.Q);
			Register("GetClientAccessToken", DLT.L);
			Register("RefreshSharingFolder", DLT.L);
			Register("UpdateFolder", DLT.D, DLT.J, DLT.L, DLT.Q);
			Register("SetImListMigrationCompleted", DLT.D, DLT.J, DLT.L);
			Register("AddNewImContactToGroup", DLT.D, DLT.J, DLT.L);
			Register("GetUserRetentionPolicyTags", DLT.L);
			Register("UninstallApp", DLT.L);
			Register("RemoveDistributionGroupFromImList", DLT.D, DLT.J, DLT.L);
			Register("GetMailTips", DLT.J, DLT.L);
			Register("SearchMailboxes", DLT.B, DLT.L);
			Register("GetPhoneCallInformation", DLT.D, DLT.J, DLT.L);
			Register("GetAppManifests", DLT.L);
			Register("SyncFolderHierarchy", DLT.D, DLT.J, DLT.L);
			Register("GetAttachment", DLT.D, DLT.J, DLT.L, DLT.Q);
			Register("DeleteAttachment", DLT.D, DLT.J, DLT.L);
			Register("GetHoldOnMailboxes", DLT.B, DLT.L);
			Register("CreateAttachment", DLT.D, DLT.J, DLT.L, DLT.Q);
			Register("GetImItems", DLT.D, DLT.J, DLT.L);
			Register("ExpandDL", DLT.D, DLT.J, DLT.L);
			Register("PlayOnPhone", DLT.D, DLT.J, DLT.L);
			Register("DeleteFolder", DLT.D, DLT.J, DLT.L);
			Register("AddNewTelUriContactToGroup", DLT.D, DLT.J, DLT.L);
			Register("GetNonIndexableItemDetails", DLT.B, DLT.L);
			Register("GetServiceConfiguration", DLT.D, DLT.J, DLT.L);
			Register("GetMessageTrackingReport", DLT.L);
			Register("FindItem", DLT.C, DLT.D, DLT.J, DLT.B, DLT.L, DLT.Q);
			Register("AddImContactToGroup", DLT.D, DLT.J, DLT.L);
			Register("GetUserPhoto", DLT.L);
			Register("CopyItem", DLT.D, DLT.J, DLT.L);
			Register("FindConversation", DLT.D, DLT.L);
			Register("FindFolder", DLT.D, DLT.J, DLT.B, DLT.L, DLT.Q);
			Register("GetConversationItems", DLT.D, DLT.L);
			Register("GetFolder", DLT.D, DLT.J, DLT.B, DLT.L, DLT.Q);
		}

		/// <summary>
		/// The params array is stored as given. The order of the markers becomes the order of the
		/// schema array that GetSchemas builds.
		/// </summary>
		private static void Register(string action, params DLT[] schemas)
		{
			ActionSchemas.Add(action, schemas);
		}

		//
		// Properties.
		//

		public ILogWriter LogWriter {
			get { return currentLogWriter; }
			set { currentLogWriter = value; }
		}

		/// <summary>
		/// Shown here only as a switch for the Info-level "Invoking" log line in Invoke; it changes
		/// nothing about what is sent.
		/// </summary>
		public bool IsAuthenticated {
			get { return isAuthenticated; }
			set { isAuthenticated = value; }
		}

		/// <summary>
		/// When non-null, each call sends "Bearer " plus this value under "Authorization". A 401
		/// reply is then read as an OAuth failure instead of a plain authentication failure.
		/// </summary>
		public string AccessToken {
			get { return accessToken; }
			set { accessToken = value; }
		}

		/// <summary>
		/// Holds only the value part, without the "exchangecookie=" prefix. Invoke adds the prefix
		/// when sending and updates this value from Set-Cookie in each reply.
		/// </summary>
		public string ExchangeCookie {
			get { return exchangeCookie; }
			set { exchangeCookie = value; }
		}


		// Serializes and invokes the specified action.

		private T Invoke<T>(string action, object message)
		{
			// Schema extensions.
			JLT[] xsds = GetSchemas(action);

			// Serializing request
			StringBuilder sb = new StringBuilder();
			// The serializer is given the schema array, so two actions with the same request type
			// can produce different XML when their registered markers differ.
			SO serializer = new SO();
			serializer.L(sb, message, xsds);
			string request = sb.ToString();

			// The Info line is written only after authentication. The full request is still passed
			// to LogRequest either way, which writes it only at Debug level.
			if (IsAuthenticated)
			{
				Log(LogLevel.Info, "EWS", "Invoking '{0}' action.", action);
			}

			LogRequest(action, request);

			// Setting connection properties.
			session.ME(path);
			// The charset named here matches what StreamWriter writes by default, which is UTF-8
			// without a byte order mark.
			session.JE["Content-Type"] = "text/xml; charset=utf-8";
			session.JE["SOAPAction"] = "\"http://schemas.microsoft.com/exchange/services/2006/messages/" + action + "\"";

			if (AccessToken != null)
			{
				session.JE["Authorization"] = "Bearer " + AccessToken;
			}

			if (ExchangeCookie != null)
			{
				// The stored value has no prefix, so the prefix is added back here. A stored "abc"
				// is sent as "exchangecookie=abc".
				session.JE["Cookie"] = CookiePrefix + ExchangeCookie;
			}

			session.Method = "POST";

			// Values are set first, then the stream is handed to the session, and then the body is
			// written. Ending the using block disposes the writer, which flushes the encoded text
			// and also disposes reqStream.
			FV reqStream = new FV(RequestBufferSize);
			session.BE(reqStream, null);
			using (StreamWriter sw = new StreamWriter(reqStream))
			{
				sw.Write(request);
			}

			KRD response;

			try
			{
				// Only HttpException is wrapped here. It is logged with its stack trace and
				// rethrown as an OperationFailure EwsException that keeps the original as its
				// inner exception.
				response = session.XE();
			}
			catch (HttpException ex)
			{
				// The message is built by concatenation and no args are passed. Log therefore does
				// no formatting, so braces inside the exception text are safe.
				Log(LogLevel.Error, "HTTP", "Error while executing request: " + ex.Message + PR.GV + ex.StackTrace);
				EwsException ewsex = new EwsException("Error while executing request.", ex, EwsExceptionStatus.OperationFailure);
				throw ewsex;
			}

			// check if the Exchange cookie has changed
			string newCookie = response.TV["Set-Cookie"];
			// Parsing example: "exchangecookie=abc123; path=/" gives pos just after the prefix and
			// end at the semicolon, so the stored cookie becomes "abc123". If no semicolon follows
			// the value, end is -1 and the cookie is left unchanged. The prefix match is ordinal,
			// so it is case-sensitive.
			if (newCookie != null)
			{
				int pos = newCookie.IndexOf(CookiePrefix, StringComparison.Ordinal);
				if (pos >= 0)
				{
					pos += CookiePrefix.Length;
					int end = newCookie.IndexOf(';', pos);
					if (end > pos)
					{
						newCookie = newCookie.Substring(pos, (end - pos)).Trim();
						// The cookie is stored and logged only when it differs from the current
						// one, so an unchanged cookie writes no Debug line.
						if (ExchangeCookie != newCookie)
						{
							ExchangeCookie = newCookie;
							Log(LogLevel.Debug, "HTTP", "Exchange cookie: {0}", newCookie);
						}
					}
				}
			}

			// Every status other than HttpStatusCode.OK ends in an EwsException. The switch only
			// chooses the opening text of its message.
			if (response.VV != HttpStatusCode.OK)
			{
				string error;
				switch (response.VV)
				{
					case HttpStatusCode.Unauthorized:
						// With a token set, the reply must offer a Bearer challenge. If the header
						// is missing or uses another scheme, the error says OAuth is unsupported,
						// and the error code is not parsed.
						if (AccessToken != null)
						{
							// OAuth authentication error

							string authorizationHeader = response.TV["WWW-Authenticate"];
							if (authorizationHeader == null || !authorizationHeader.StartsWith("Bearer ", StringComparison.Ordinal))
							{
								error = "Server does not support OAuth authentication.";
								break;
							}

							string oauth_error = GetOAuthError(authorizationHeader);
							string oauthMessage;

							// Only "invalid_token" gets its own wording; every other code,
							// including "unknown_error", is reported as a general OAuth failure.
							// In both cases the code is appended in parentheses.
							switch (oauth_error)
							{
								case "invalid_token":
									oauthMessage = "OAuth token is invalid";
									break;
								default:
									oauthMessage = "OAuth authentication failed";
									break;
							}

							error = oauthMessage + " (" + oauth_error + ").";
						}
						else if (session.AuthenticationMethods != TRD.None)
						{
							// authentication failed, don't try other methods
							error = "Authentication failed.";
						}
						else
						{
							// request authentication
							error = "Authentication required.";
						}
						break;

					// A SOAP fault arriving with this status still gets the EWS error text added
					// below when the reply is XML.
					case HttpStatusCode.InternalServerError:
						// server error
						error = "Internal server error.";
						break;

					default:
						// unknown error
						error = "Unexpected HTTP response.";
						break;
				}

				// dump error details to log
				Log(LogLevel.Info, "HTTP", "Request failed: " + response.O);

				// if EWS reported detailed error, use it as exception message
				if (response.DV.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase))
				{
					// When the failed reply is XML, the text read from it by ReadHttpError is
					// added to the message, followed by PR.GV.
					string http_error = ReadHttpError(response.YV());
					error += string.Format(" {0}{1}", http_error, PR.GV);
				}

				// The HttpException built here carries the response, so callers can inspect it
				// through the inner exception of the EwsException.
				EwsException wex = new EwsException(error, new HttpException(response.O, VRD.ProtocolError, response), EwsExceptionStatus.OperationFailure);
				throw wex;
			}

			// check response
			if (!response.DV.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase))
			{
				// try to extract some useful content
				Log(LogLevel.Error, "HTTP", "SOAP response expected, but received:{0}{1}", PR.GV, ReadContent(response.YV()));

				// A successful reply that is not XML is treated as a protocol violation. Its body
				// is first read into the Error log, so it is consumed before this throw.
				EwsException wex = new EwsException("SOAP response expected.", EwsExceptionStatus.ServerProtocolViolation);
				throw wex;
			}

			// response received, process it
			Stream responseStream = response.YV();
			// May swap responseStream for a buffered copy that is rewound to the start, so the
			// deserializer still reads the full body after Debug logging has read it.
			LogResponse(ref responseStream);

			// deserializing response
			BO dser = new BO();
			// The out argument writes the public field U on every successful call. It therefore
			// holds whatever the deserializer set from the latest reply.
			return dser.MB<T>(responseStream, out U);
		}


		/// <summary>
		/// Example: for the header Bearer realm="x", error="invalid_token" this returns
		/// "invalid_token". It returns "unknown_error" when the error= part is missing, when its
		/// quotes are empty, when the closing quote is missing, or when the value contains a space.
		/// </summary>
		private static string GetOAuthError(string header)
		{
			string error = null;

			const string errorPart = "error=\"";
			// This IndexOf has no StringComparison argument, unlike the ordinal searches used for
			// the cookie and the Bearer prefix.
			int pos = header.IndexOf(errorPart);
			if (pos >= 0)
			{
				pos += errorPart.Length;
				int end = header.IndexOf('"', pos);
				// The test end > pos rejects both a missing closing quote (-1) and an empty value
				// (error="").
				if (end > pos)
				{
					error = header.Substring(pos, end - pos);
					if (error.IndexOf(' ') >= 0)
					{
						// invalid character in error code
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


		// extracts the error reported by EWS from the response content

		private static string ReadHttpError(Stream responseStream)
		{
			// Reads the failed reply with the same deserializer type used for successful replies,
			// but through a different method that returns text.
			BO dser = new BO();
			return dser.BB(responseStream);
		}


		// used to dump raw response content if the response is not understood

		private static string ReadContent(Stream responseStream)
		{
			string content = null;
			// The reader is disposed in finally, so the response stream is released even if
			// ReadToEnd throws.
			StreamReader sr = new StreamReader(responseStream);
			try
			{
				content = sr.ReadToEnd();
			}
			finally
			{
				if (sr != null)
				{
					((IDisposable)sr).Dispose();
				}
			}
			return content;
		}

		// returns all available XSDs based on which are relevant for the given request
		private JLT[] GetSchemas(string action)
		{
			// Result order follows the marker order in the action's registration. Markers whose
			// field is null are skipped, so an action can end up with fewer schemas than markers,
			// or none.
			List<JLT> list = new List<JLT>();

			DLT[] schemas = ActionSchemas[action];
			foreach (DLT d in schemas)
			{
				switch (d)
				{
					// Each marker maps to one public field: D to B, J to N, L to I, M to U, Q to
					// O, C to VV and B to KV. Any other marker value adds nothing.
					case DLT.D:
						if (B != null)
						{
							list.Add(B);
						}
						break;
					case DLT.J:
						if (N != null)
						{
							list.Add(N);
						}
						break;
					case DLT.L:
						if (I != null)
						{
							list.Add(I);
						}
						break;
					case DLT.M:
						if (U != null)
						{
							list.Add(U);
						}
						break;
					case DLT.Q:
						if (O != null)
						{
							list.Add(O);
						}
						break;
					case DLT.C:
						if (VV != null)
						{
							list.Add(VV);
						}
						break;
					case DLT.B:
						if (KV != null)
						{
							list.Add(KV);
						}
						break;
				}
			}
			return list.ToArray();
		}


		// writes a message to a log

		private void Log(LogLevel level, string area, string text, params object[] args)
		{
			ILogWriter logWriter = LogWriter;

			// A message is dropped when its level is below the writer's threshold, and nothing is
			// logged when no writer is set.
			if (logWriter == null || logWriter.Level > level)
			{
				return;
			}

			// Formatting runs only when args are given. Text passed without args is written as is,
			// even if it contains braces.
			if (args != null && args.Length > 0)
			{
				text = KN.VV(text, args);
			}
			logWriter.Write(level, null, 0, area, text);
		}


		// writes full SOAP request content to a log

		private void LogRequest(string action, string content)
		{
			ILogWriter logWriter = LogWriter;

			// Debug level is checked before anything is built, so the XML is not parsed or
			// reformatted when it would not be written.
			if (logWriter == null || logWriter.Level > LogLevel.Debug)
			{
				return;
			}

			LogXml("SOAP request:", new StringReader(content));
		}


		// writes the SOAP response content to a log in raw format, possibly creating a new response stream

		private void LogResponse(ref Stream responseStream)
		{
			ILogWriter logWriter = LogWriter;

			if (logWriter == null || logWriter.Level > LogLevel.Debug)
			{
				return;
			}

			// The whole reply is copied into memory only when Debug logging is on. Otherwise the
			// network stream goes straight to the deserializer.
			FV rs = CopyToBuffer(responseStream);
			// The size limit is 1 MiB (1,048,576 bytes) when PR.VE is true and 5 MiB otherwise. A
			// larger body is logged only as its byte count.
			long maxResponseLogLength = PR.VE ? 1024 * 1024 : 5 * 1024 * 1024;
			if (rs.Length > maxResponseLogLength)
			{
				logWriter.Write(LogLevel.Debug, null, 0, "SOAP", String.Format("SOAP response: ...{0} bytes...", rs.Length));
			}
			else
			{
				LogXml("SOAP response:", new StreamReader(rs, Encoding.UTF8));
				// LogXml read the buffer to its end, so it is rewound here. The oversized branch
				// needs no rewind, because CopyToBuffer already left the position at 0.
				rs.Position = 0;
			}
			// The caller's stream variable now points at the buffer. The original stream has been
			// read to its end and is not used again.
			responseStream = rs;
		}


		// copy the response content to a buffer and reset the position back to 0

		private static FV CopyToBuffer(Stream responseStream)
		{
			// copy the response content to a buffer
			var responseCopy = new FV();

			// Reads in 4096-byte chunks until Read returns 0. An empty body gives an empty buffer
			// positioned at 0.
			byte[] buf = new byte[4096];
			while (true)
			{
				int count = responseStream.Read(buf, 0, buf.Length);
				if (count == 0)
				{
					break;
				}

				responseCopy.Write(buf, 0, count);
			}

			responseCopy.Position = 0;

			return responseCopy;
		}


		// formats data from the given TextReader in a XML-friendly format and saves it to the log

		private void LogXml(string prefix, TextReader tr)
		{
			ILogWriter logWriter = LogWriter;

			if (logWriter == null || logWriter.Level > LogLevel.Debug)
			{
				return;
			}

			StringBuilder sb = new StringBuilder();
			XmlReaderSettings settings = new XmlReaderSettings();
			// CheckCharacters is off on both reader and writer, so characters that are not valid
			// in XML are passed through instead of throwing. The DTD is ignored rather than
			// processed.
			settings.CheckCharacters = false;
			settings.DtdProcessing = DtdProcessing.Ignore;
			using (XmlReader xr = XmlReader.Create(tr, settings))
			{
				// MoveToContent skips the declaration and leading whitespace, so WriteNode starts
				// at the root element. The output omits the declaration and is indented.
				xr.MoveToContent();

				XmlWriterSettings xws = new XmlWriterSettings();
				xws.Indent = true;
				xws.OmitXmlDeclaration = true;
				xws.CheckCharacters = false;
				using (XmlWriter xw = XmlWriter.Create(sb, xws))
				{
					xw.WriteNode(xr, false);
				}
			}
			logWriter.Write(LogLevel.Debug, null, 0, "SOAP", prefix + "\n" + sb);
		}


		//
		// Fields.
		//

		private const int RequestBufferSize = 16;
		private const string CookiePrefix = "exchangecookie=";
		/// <summary>
		/// Shared by all instances. It is null until the first constructor runs, and then filled
		/// once for the life of the process.
		/// </summary>
		private static Dictionary<string, DLT[]> ActionSchemas;

		private readonly OSD session;
		private readonly string path;
		/// <summary>
		/// Each of these seven fields is added to the schema list by GetSchemas only when it is
		/// non-null and the action registered its marker. U is also overwritten by the deserializer
		/// at the end of each successful Invoke.
		/// </summary>
		public GYW B;
		public YLT N;
		public CYW I;
		public YYW U;
		public LYW O;
		public QYW KV;
		public HYW VV;

		private ILogWriter currentLogWriter;
		private bool isAuthenticated;
		private string accessToken;
		private string exchangeCookie;

		/// <summary>
		/// Guards only the one-time creation of ActionSchemas; later reads of the table in
		/// GetSchemas are not locked.
		/// </summary>
		private static object SyncRoot = new object();

		#region IDisposable Members

		/// <summary>
		/// Nothing is released here, and the session passed to the constructor is not disposed by
		/// this object.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}
}
