/*
 * Sends Exchange Web Services SOAP actions over HTTP and turns the replies into typed response
 * objects. Each public wrapper passes a fixed action name and its request to Invoke. Invoke looks
 * up the header kinds listed for that action in a static table, attaches whichever matching header
 * fields are non-null, and has LW serialize the envelope. It then posts the envelope through the
 * shared client, maps any non-OK status to an EwsException, logs the exchange at Debug level and
 * lets GW parse the result. Callers set the header fields before calling an action, and each
 * response also overwrites B.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange {
	internal class KND : IDisposable {
		#region Actions

		/// <summary>
		/// Lock object guarding the one-time creation of ActionHeaders, so instances constructed at
		/// the same time on several threads fill the shared table once.
		/// </summary>
		private static readonly object SyncRoot = new object();
		/// <summary>
		/// Shared by all instances; it maps each action name to the header kinds that may accompany
		/// it. GetHeaders indexes it directly, so an action name that MX never registered makes the
		/// dictionary indexer throw KeyNotFoundException.
		/// </summary>
		private static Dictionary<string, HND[]> ActionHeaders;

		/// <summary>
		/// The client and endpoint are fixed per instance and are reused by every action call, so
		/// the client's request settings are rewritten on each Invoke.
		/// </summary>
		private readonly SK client;
		private readonly string url;
		public IQP I;
		public IND W;
		public WQP L;
		public HQP B;
		public CQP T;
		public GQP M;
		public LQP A;
		private ILogWriter logWriter;
		/// <summary>
		/// Used only to decide whether Invoke writes its Info-level "Invoking" log line; it does
		/// not affect the request.
		/// </summary>
		private bool isAuthenticated;

		/// <summary>
		/// The null test sits inside the lock, so only the first constructor to get the lock builds
		/// the table. The table is assigned before MX fills it, and MX writes into that same field.
		/// </summary>
		public KND(SK client, string url) {
			lock (SyncRoot) {
				if (ActionHeaders == null) {
					ActionHeaders = new Dictionary<string, HND[]>();
					MX();
				}
			}
			this.client = client;
			this.url = url;
		}

		/// <summary>
		/// Each wrapper passes a literal action name that must match a key registered in MX. That
		/// name selects both the allowed headers and the SOAPAction value, and TResponse fixes the
		/// type GW deserializes into.
		/// </summary>
		public WIP U(DAP request) {
			return Invoke<WIP>("SyncFolderItems", request);
		}

		public PIP V(ETP request) {
			return Invoke<PIP>("MarkAllItemsAsRead", request);
		}

		public WND O(RMP request) {
			return Invoke<WND>("SetUserOofSettings", request);
		}

		public YWP R(WEP request) {
			return Invoke<YWP>("MoveItem", request);
		}

		public JXP ZY(HMP request) {
			return Invoke<JXP>("GetRooms", request);
		}

		public TIP YY(FAP request) {
			return Invoke<TIP>("GetEvents", request);
		}

		public EIP DY(HAP request) {
			return Invoke<EIP>("CreateManagedFolder", request);
		}

		public THP PY(PEP request) {
			return Invoke<THP>("FindPeople", request);
		}

		public IIP XY(OMP request) {
			return Invoke<IIP>("ConvertId", request);
		}

		public UIP FY(NAP request) {
			return Invoke<UIP>("ResolveNames", request);
		}

		public CXP JY(CMP request) {
			return Invoke<CXP>("GetRoomLists", request);
		}

		public GPP KY(XMP request) {
			return Invoke<GPP>("FindMessageTrackingReport", request);
		}

		public UCP HY(YAP request) {
			return Invoke<UCP>("GetUserAvailability", request);
		}

		public GSD CY(CTP request) {
			return Invoke<GSD>("InstallApp", request);
		}

		public VWP IY(ZQP request) {
			return Invoke<VWP>("ExportItems", request);
		}

		public YFP WY(UMP request) {
			return Invoke<YFP>("RemoveDelegate", request);
		}

		public FDP GY(STP request) {
			return Invoke<FDP>("GetDiscoverySearchConfiguration", request);
		}

		public SUD LY(VBP request) {
			return Invoke<SUD>("RemoveImGroup", request);
		}

		public ISD BY(KTP request) {
			return Invoke<ISD>("DisableApp", request);
		}

		public CIP TY(TMP request) {
			return Invoke<CIP>("CreateUserConfiguration", request);
		}

		public GWP MY(KEP request) {
			return Invoke<GWP>("SendItem", request);
		}

		public LWP AY(AEP request) {
			return Invoke<LWP>("CreateFolderPath", request);
		}

		public ZIP EY(ITP request) {
			return Invoke<ZIP>("MarkAsJunk", request);
		}

		public MXP QY(MMP request) {
			return Invoke<MXP>("GetSharingFolder", request);
		}

		public XWP NY(BEP request) {
			return Invoke<XWP>("UpdateItem", request);
		}

		public RIP UY(GEP request) {
			return Invoke<RIP>("DeleteItem", request);
		}

		public BWP VY(NEP request) {
			return Invoke<BWP>("CopyFolder", request);
		}

		/// <summary>
		/// GetItem is registered with C, Z, D, L, J and I, so A, I, W, M, L and T are attached in
		/// that order when they are non-null.
		/// </summary>
		public DWP SY(CYVEVIA request) {
			return Invoke<DWP>("GetItem", request);
		}

		public SIP OY(HEP request) {
			return Invoke<SIP>("ArchiveItem", request);
		}

		public HIP RY(BMP request) {
			return Invoke<HIP>("DeleteUserConfiguration", request);
		}

		public JSD ZD(PTP request) {
			return Invoke<JSD>("RemoveImContactFromGroup", request);
		}

		public VDP YD(YMP request) {
			return Invoke<VDP>("UpdateInboxRules", request);
		}

		public QIP DD(CAP request) {
			return Invoke<QIP>("GetServerTimeZones", request);
		}

		public WWP PD(XEP request) {
			return Invoke<WWP>("ApplyConversationAction", request);
		}

		public YDP XD(UTP request) {
			return Invoke<YDP>("SetHoldOnMailboxes", request);
		}

		public SWP FD(YQP request) {
			return Invoke<SWP>("UploadItems", request);
		}

		public RUD JD(OBP request) {
			return Invoke<RUD>("RemoveContactFromImList", request);
		}

		public TWP KD(UEP request) {
			return Invoke<TWP>("MoveFolder", request);
		}

		public PFP HD(SMP request) {
			return Invoke<PFP>("GetDelegate", request);
		}

		public MIP CD(JAP request) {
			return Invoke<MIP>("Unsubscribe", request);
		}

		public DFP WD(VMP request) {
			return Invoke<DFP>("AddDelegate", request);
		}

		public EDP GD(RTP request) {
			return Invoke<EDP>("GetSearchableMailboxes", request);
		}

		public AIP LD(KAP request) {
			return Invoke<AIP>("Subscribe", request);
		}

		public IXP BD(IMP request) {
			return Invoke<IXP>("UnpinTeamMailbox", request);
		}

		public FWP TD(TEP request) {
			return Invoke<FWP>("CreateItem", request);
		}

		public VUD MD(UBP request) {
			return Invoke<VUD>("SetImGroup", request);
		}

		public BHP AD(DEP request) {
			return Invoke<BHP>("GetPersona", request);
		}

		public PCP ED(ZAP request) {
			return Invoke<PCP>("GetUserOofSettings", request);
		}

		public EWP QD(REP request) {
			return Invoke<EWP>("CreateFolder", request);
		}

		public BSD ND(WTP request) {
			return Invoke<BSD>("GetAppMarketplaceUrl", request);
		}

		public TKP UD(TAP request) {
			return Invoke<TKP>("DisconnectPhoneCall", request);
		}

		public KIP VD(LMP request) {
			return Invoke<KIP>("GetUserConfiguration", request);
		}

		public ZFP SD(NMP request) {
			return Invoke<ZFP>("UpdateDelegate", request);
		}

		public JIP OD(GMP request) {
			return Invoke<JIP>("UpdateUserConfiguration", request);
		}

		public XSD RD(YTP request) {
			return Invoke<XSD>("AddDistributionGroupToImList", request);
		}

		public QWP ZP(VEP request) {
			return Invoke<QWP>("EmptyFolder", request);
		}

		public RYP YP(NTP request) {
			return Invoke<RYP>("GetNonIndexableItemStatistics", request);
		}

		public WXP DP(WMP request) {
			return Invoke<WXP>("SetTeamMailbox", request);
		}

		public EXP PP(EMP request) {
			return Invoke<EXP>("GetSharingMetadata", request);
		}

		public ZHP XP(QAP request) {
			return Invoke<ZHP>("GetPasswordExpirationDate", request);
		}

		public PSD FP(ZTP request) {
			return Invoke<PSD>("GetImItemList", request);
		}

		public RDP JP(DMP request) {
			return Invoke<RDP>("GetInboxRules", request);
		}

		public FSD KP(DTP request) {
			return Invoke<FSD>("AddImGroup", request);
		}

		public PWP HP(LEP request) {
			return Invoke<PWP>("UpdateItemInRecoverableItems", request);
		}

		public VIP CP(UAP request) {
			return Invoke<VIP>("GetClientAccessToken", request);
		}

		public AXP IP(AMP request) {
			return Invoke<AXP>("RefreshSharingFolder", request);
		}

		public MWP WP(EEP request) {
			return Invoke<MWP>("UpdateFolder", request);
		}

		public UUD GP(NBP request) {
			return Invoke<UUD>("SetImListMigrationCompleted", request);
		}

		public CSD LP(JTP request) {
			return Invoke<CSD>("AddNewImContactToGroup", request);
		}

		public QUD BP(QBP request) {
			return Invoke<QUD>("GetUserRetentionPolicyTags", request);
		}

		public WSD TP(HTP request) {
			return Invoke<WSD>("UninstallApp", request);
		}

		public OUD MP(SBP request) {
			return Invoke<OUD>("RemoveDistributionGroupFromImList", request);
		}

		public RKP AP(EAP request) {
			return Invoke<RKP>("GetMailTips", request);
		}

		public XIP EP(OTP request) {
			return Invoke<XIP>("SearchMailboxes", request);
		}

		public MKP QP(MAP request) {
			return Invoke<MKP>("GetPhoneCallInformation", request);
		}

		public TSD NP(GTP request) {
			return Invoke<TSD>("GetAppManifests", request);
		}

		public GIP UP(PAP request) {
			return Invoke<GIP>("SyncFolderHierarchy", request);
		}

		public JWP VP(VAP request) {
			return Invoke<JWP>("GetAttachment", request);
		}

		public KWP SP(SAP request) {
			return Invoke<KWP>("DeleteAttachment", request);
		}

		public XDP OP(VTP request) {
			return Invoke<XDP>("GetHoldOnMailboxes", request);
		}

		public HWP RP(OAP request) {
			return Invoke<HWP>("CreateAttachment", request);
		}

		public ZVD ZX(RBP request) {
			return Invoke<ZVD>("GetImItems", request);
		}

		public NIP YX(IAP request) {
			return Invoke<NIP>("ExpandDL", request);
		}

		public EKP DX(AAP request) {
			return Invoke<EKP>("PlayOnPhone", request);
		}

		public NWP PX(SEP request) {
			return Invoke<NWP>("DeleteFolder", request);
		}

		public HSD XX(FTP request) {
			return Invoke<HSD>("AddNewTelUriContactToGroup", request);
		}

		public UYP FX(QTP request) {
			return Invoke<UYP>("GetNonIndexableItemDetails", request);
		}

		public DXP JX(FMP request) {
			return Invoke<DXP>("GetServiceConfiguration", request);
		}

		public KPP KX(PMP request) {
			return Invoke<KPP>("GetMessageTrackingReport", request);
		}

		public OIP HX(JEP request) {
			return Invoke<OIP>("FindItem", request);
		}

		public KSD CX(XTP request) {
			return Invoke<KSD>("AddImContactToGroup", request);
		}

		public EUD IX(EBP request) {
			return Invoke<EUD>("GetUserPhoto", request);
		}

		public ZWP WX(IEP request) {
			return Invoke<ZWP>("CopyItem", request);
		}

		public MHP GX(FEP request) {
			return Invoke<MHP>("FindConversation", request);
		}

		public UWP LX(OEP request) {
			return Invoke<UWP>("FindFolder", request);
		}

		public DIP BX(ATP request) {
			return Invoke<DIP>("GetConversationItems", request);
		}

		public AWP TX(DQP request) {
			return Invoke<AWP>("GetFolder", request);
		}

		/// <summary>
		/// Fills ActionHeaders, which must already exist. Dictionary.Add throws ArgumentException
		/// on a duplicate key, so a second call on a filled table would fail, and the constructor
		/// therefore calls it only when the table was null. The order of kinds in each entry is the
		/// order in which GetHeaders hands headers to the serializer.
		/// </summary>
		public static void MX() {
			Add("SyncFolderItems", HND.Z, HND.D, HND.J);
			Add("MarkAllItemsAsRead", HND.Z, HND.D, HND.J);
			Add("SetUserOofSettings", HND.Z);
			Add("MoveItem", HND.Z, HND.D, HND.J);
			Add("GetRooms", HND.Z, HND.D, HND.J);
			Add("GetEvents", HND.Z, HND.D, HND.J);
			Add("CreateManagedFolder", HND.Z, HND.D, HND.J);
			Add("FindPeople", HND.Z, HND.J);
			Add("ConvertId", HND.Z, HND.J);
			Add("ResolveNames", HND.Z, HND.D, HND.J);
			Add("GetRoomLists", HND.Z, HND.D, HND.J);
			Add("FindMessageTrackingReport", HND.J);
			Add("GetUserAvailability", HND.Z, HND.J, HND.I);
			Add("InstallApp", HND.J);
			Add("ExportItems", HND.Z, HND.D, HND.L, HND.J);
			Add("RemoveDelegate", HND.Z, HND.D, HND.J);
			Add("GetDiscoverySearchConfiguration", HND.L, HND.J);
			Add("RemoveImGroup", HND.Z, HND.D, HND.J);
			Add("DisableApp", HND.J);
			Add("CreateUserConfiguration", HND.Z, HND.D, HND.J);
			Add("SendItem", HND.Z, HND.D, HND.J);
			Add("CreateFolderPath", HND.Z, HND.D, HND.J, HND.I);
			Add("MarkAsJunk", HND.Z, HND.D, HND.J);
			Add("GetSharingFolder", HND.J);
			Add("UpdateItem", HND.Z, HND.D, HND.J, HND.I);
			Add("DeleteItem", HND.Z, HND.D, HND.J);
			Add("CopyFolder", HND.Z, HND.D, HND.J);
			Add("GetItem", HND.C, HND.Z, HND.D, HND.L, HND.J, HND.I);
			Add("ArchiveItem", HND.Z, HND.D, HND.J);
			Add("DeleteUserConfiguration", HND.Z, HND.D, HND.J);
			Add("RemoveImContactFromGroup", HND.Z, HND.D, HND.J);
			Add("UpdateInboxRules", HND.Z, HND.D, HND.J, HND.I);
			Add("GetServerTimeZones", HND.D, HND.J);
			Add("ApplyConversationAction", HND.Z, HND.J);
			Add("SetHoldOnMailboxes", HND.L, HND.J);
			Add("UploadItems", HND.Z, HND.D, HND.J);
			Add("RemoveContactFromImList", HND.Z, HND.D, HND.J);
			Add("MoveFolder", HND.Z, HND.D, HND.J);
			Add("GetDelegate", HND.Z, HND.D, HND.J);
			Add("Unsubscribe", HND.Z, HND.D, HND.J);
			Add("AddDelegate", HND.Z, HND.D, HND.J);
			Add("GetSearchableMailboxes", HND.L, HND.J);
			Add("Subscribe", HND.Z, HND.D, HND.J);
			Add("UnpinTeamMailbox", HND.J);
			Add("CreateItem", HND.Z, HND.D, HND.J, HND.I);
			Add("SetImGroup", HND.Z, HND.D, HND.J);
			Add("GetPersona", HND.Z, HND.J);
			Add("GetUserOofSettings", HND.Z);
			Add("CreateFolder", HND.Z, HND.D, HND.J, HND.I);
			Add("GetAppMarketplaceUrl", HND.J);
			Add("DisconnectPhoneCall", HND.Z, HND.D, HND.J);
			Add("GetUserConfiguration", HND.Z, HND.D, HND.J);
			Add("UpdateDelegate", HND.Z, HND.D, HND.J);
			Add("UpdateUserConfiguration", HND.Z, HND.D, HND.J);
			Add("AddDistributionGroupToImList", HND.Z, HND.D, HND.J);
			Add("EmptyFolder", HND.Z, HND.D, HND.J);
			Add("GetNonIndexableItemStatistics", HND.L, HND.J);
			Add("SetTeamMailbox", HND.L, HND.J);
			Add("GetSharingMetadata", HND.J);
			Add("GetPasswordExpirationDate", HND.D, HND.J);
			Add("GetImItemList", HND.Z, HND.D, HND.J);
			Add("GetInboxRules", HND.Z, HND.D, HND.J, HND.I);
			Add("AddImGroup", HND.Z, HND.D, HND.J);
			Add("UpdateItemInRecoverableItems", HND.Z, HND.D, HND.L, HND.J, HND.I);
			Add("GetClientAccessToken", HND.J);
			Add("RefreshSharingFolder", HND.J);
			Add("UpdateFolder", HND.Z, HND.D, HND.J, HND.I);
			Add("SetImListMigrationCompleted", HND.Z, HND.D, HND.J);
			Add("AddNewImContactToGroup", HND.Z, HND.D, HND.J);
			Add("GetUserRetentionPolicyTags", HND.J);
			Add("UninstallApp", HND.J);
			Add("RemoveDistributionGroupFromImList", HND.Z, HND.D, HND.J);
			Add("GetMailTips", HND.D, HND.J);
			Add("SearchMailboxes", HND.L, HND.J);
			Add("GetPhoneCallInformation", HND.Z, HND.D, HND.J);
			Add("GetAppManifests", HND.J);
			Add("SyncFolderHierarchy", HND.Z, HND.D, HND.J);
			Add("GetAttachment", HND.Z, HND.D, HND.J, HND.I);
			Add("DeleteAttachment", HND.Z, HND.D, HND.J);
			Add("GetHoldOnMailboxes", HND.L, HND.J);
			Add("CreateAttachment", HND.Z, HND.D, HND.J, HND.I);
			Add("GetImItems", HND.Z, HND.D, HND.J);
			Add("ExpandDL", HND.Z, HND.D, HND.J);
			Add("PlayOnPhone", HND.Z, HND.D, HND.J);
			Add("DeleteFolder", HND.Z, HND.D, HND.J);
			Add("AddNewTelUriContactToGroup", HND.Z, HND.D, HND.J);
			Add("GetNonIndexableItemDetails", HND.L, HND.J);
			Add("GetServiceConfiguration", HND.Z, HND.D, HND.J);
			Add("GetMessageTrackingReport", HND.J);
			Add("FindItem", HND.C, HND.Z, HND.D, HND.L, HND.J, HND.I);
			Add("AddImContactToGroup", HND.Z, HND.D, HND.J);
			Add("GetUserPhoto", HND.J);
			Add("CopyItem", HND.Z, HND.D, HND.J);
			Add("FindConversation", HND.Z, HND.J);
			Add("FindFolder", HND.Z, HND.D, HND.L, HND.J, HND.I);
			Add("GetConversationItems", HND.Z, HND.J);
			Add("GetFolder", HND.Z, HND.D, HND.L, HND.J, HND.I);
		}

		/// <summary>
		/// Stores the params array itself as the action's entry; an empty argument list would
		/// register an action that sends no headers.
		/// </summary>
		private static void Add(string action, params HND[] headers) {
			KND.ActionHeaders.Add(action, headers);
		}

		public ILogWriter LogWriter {
			get { return logWriter; }
			set { logWriter = value; }
		}

		public bool IsAuthenticated {
			get { return isAuthenticated; }
			set { isAuthenticated = value; }
		}

		/// <summary>
		/// Steps run in a fixed order: build headers, serialize, log, configure and send the
		/// request, check the status, then log and parse the response. Errors surface as
		/// EwsException with OperationFailure status. The caught HttpException is handled first,
		/// and any non-OK status comes next.
		/// </summary>
		private TResponse Invoke<TResponse>(string action, object request) {
			var headers = GetHeaders(action);
			var msg = new StringBuilder();
			// LW.J writes the full SOAP envelope for the request and the selected headers into
			// msg, and the text is kept as a string so it can be both logged and sent.
			new LW().J(msg, request, headers);
			var requestXml = msg.ToString();

			// This log line is written only once the caller has marked the session authenticated.
			// The SOAP dump below depends only on the log level.
			if (IsAuthenticated)
				Log(LogLevel.Info, "EWS", "Invoking '{0}' action.", action);
			LogRequest(action, requestXml);

			// Content-Type declares UTF-8, which matches the StreamWriter below, since it writes
			// UTF-8 by default. SOAPAction is the quoted messages namespace with the action name
			// appended, so "MoveItem" yields a value ending in /MoveItem inside double quotes.
			client.AY(url);
			((NameValueCollection)client.KY)["Content-Type"] = "text/xml; charset=utf-8";
			((NameValueCollection)client.KY)["SOAPAction"] = "\"http://schemas.microsoft.com/exchange/services/2006/messages/" + action + "\"";
			client.Method = "POST";
			// Disposing the StreamWriter also closes the request stream from EY, and this happens
			// before SY is asked for the response.
			var requestStream = client.EY();
			using (var writer = new StreamWriter(requestStream)) {
				writer.Write(requestXml);
			}

			RK response;
			// Transport failures from Rebex.Net.HttpException are logged with their stack trace.
			// They are rethrown as EwsException wrapping a System.Net.WebException that keeps the
			// original status and response.
			try {
				response = client.SY();
			} catch (Rebex.Net.HttpException e) {
				Log(LogLevel.Error, "HTTP", "Error while executing request: " + e.Message + OJ.O + e.StackTrace);
				var exception = new EwsException("Error while executing request.",
					new System.Net.WebException(e.Message, e, e.Status, e.Response), EwsExceptionStatus.OperationFailure);
				throw exception;
			}
			// For a 401, the message depends on whether the client had any authentication methods
			// set. A nonzero value reads as failed authentication, and zero reads as
			// authentication that was never attempted.
			if (response.B != System.Net.HttpStatusCode.OK) {
				string s;
				switch (response.B) {
					case System.Net.HttpStatusCode.Unauthorized:
						if (client.AuthenticationMethods != 0)
							s = "Authentication failed.";
						else
							s = "Authentication required.";
						break;
					case System.Net.HttpStatusCode.InternalServerError:
						s = "Internal server error.";
						break;
					default:
						s = "Unexpected HTTP response.";
						break;
				}

				Log(LogLevel.Error, "HTTP", "Error while executing request: " + response.W);

				// A body is parsed for error detail only when it is labelled text/xml, since SOAP
				// faults arrive that way. Other bodies yield just the generic message built from
				// the status.
				if (response.ContentType.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase)) {
					var error = ReadError(response.GetResponseStream());
					s += string.Format(" {0}{1}", error, OJ.O);
				}
				// The WebException carries ProtocolError and the response object itself, so the
				// caller can inspect the HTTP reply behind the EwsException.
				var exception = new EwsException(s, new System.Net.WebException(response.W, null,
					System.Net.WebExceptionStatus.ProtocolError, response), EwsExceptionStatus.OperationFailure);
				throw exception;
			}

			var responseStream = response.GetResponseStream();
			LogResponse(responseStream);

			// LogResponse may have read the stream to its end, so the position is rewound before
			// parsing. This also means the response stream must be seekable.
			responseStream.Position = 0;
			var reader = new GW();
			// JT deserializes the body into TResponse and writes a header read from the same
			// response into field B through the out parameter, replacing the value from the
			// previous call.
			TResponse result = reader.JT<TResponse>(responseStream, out B);
			return result;
		}

		/// <summary>
		/// Hands the error body to GW.KT and returns its text, which Invoke appends after the
		/// status message.
		/// </summary>
		private string ReadError(Stream stream) {
			var reader = new GW();
			return reader.KT(stream);
		}

		/// <summary>
		/// Goes through the kinds listed for the action in their stored order and picks the
		/// matching field for each. The continue inside the switch moves to the next kind, so null
		/// fields are skipped. For example, GetServerTimeZones lists D and J, so the result holds
		/// W, then L, or fewer entries if either is null.
		/// </summary>
		private CND[] GetHeaders(string action) {
			var result = new List<CND>();
			foreach (var kind in ActionHeaders[action]) {
				switch (kind) {
					case HND.Z:
						if (I == null) continue;
						result.Add(I);
						break;
					case HND.D:
						if (W == null) continue;
						result.Add(W);
						break;
					case HND.L:
						if (M == null) continue;
						result.Add(M);
						break;
					case HND.J:
						if (L == null) continue;
						result.Add(L);
						break;
					case HND.W:
						if (B == null) continue;
						result.Add(B);
						break;
					case HND.I:
						if (T == null) continue;
						result.Add(T);
						break;
					case HND.C:
						if (this.A == null) continue;
						result.Add(A);
						break;
				}
			}

			// An empty array is a valid result when no listed field is set, and the serializer
			// then receives no headers.
			return result.ToArray();
		}

		#endregion Actions

		#region Logging

		/// <summary>
		/// A message is dropped when there is no writer or when the writer's level is above the
		/// message's level. Formatting with OJ.M happens only when arguments are given, so a
		/// message containing braces but no arguments is written as is.
		/// </summary>
		private void Log(LogLevel level, string area, string message, params object[] args) {
			var writer = LogWriter;
			if (writer == null || writer.Level > level) return;
			if (args != null && args.Length > 0) message = string.Format(OJ.M, message, args);
			writer.Write(level, null, 0, area, message);
		}

		/// <summary>
		/// The level is checked before LogXml so that the request is not re-parsed when Debug
		/// output is off. The action parameter is not used in the body.
		/// </summary>
		private void LogRequest(string action, string requestXml) {
			var writer = LogWriter;
			if (writer == null || writer.Level > LogLevel.Debug) return;
			LogXml("SOAP request:", new StringReader(requestXml));
		}

		/// <summary>
		/// The StreamReader reads the response stream from its current position, so Invoke must
		/// rewind the stream afterwards before parsing.
		/// </summary>
		private void LogResponse(Stream stream) {
			var writer = LogWriter;
			if (writer == null || writer.Level > LogLevel.Debug) return;
			LogXml("SOAP response:", new StreamReader(stream, Encoding.UTF8));
		}

		/// <summary>
		/// The XML is re-parsed and re-written with indentation and without an XML declaration, so
		/// the dump is readable. WriteNode with false copies nodes without adding default
		/// attributes. The result is written as a single Debug entry headed by the title.
		/// </summary>
		private void LogXml(string title, TextReader source) {
			var logWriter = LogWriter;
			if (logWriter == null || logWriter.Level > LogLevel.Debug) return;

			var result = new StringBuilder();
			using (var reader = XmlReader.Create(source)) {
				reader.MoveToContent();

				var settings = new XmlWriterSettings();
				settings.Indent = true;
				settings.OmitXmlDeclaration = true;

				using (var writer = XmlWriter.Create(result, settings))
					writer.WriteNode(reader, false);
			}
			logWriter.Write(LogLevel.Debug, null, 0, "SOAP", title + "\n" + result);
		}

		#endregion

		/// <summary>
		/// Does nothing, and in particular it does not dispose the client passed to the
		/// constructor.
		/// </summary>
		public void Dispose() {
		}
	}
}
