/*
 * Writes SOAP envelopes for outgoing requests and reads parts of responses into objects. vvoka
 * maps each request or header type to a cqnpr serializer in a static table. It writes Envelope,
 * Header and Body by looking up each object's runtime type there. The loqhh<T0> subclasses read
 * one element into a new T0, stepping through the reader with helpers inherited from hzbur. Each
 * reader class comes from a static factory that asks nddso.peips for an instance by element name;
 * when that returns null, it builds one and passes it to nddso.qovip.
 */
namespace alvodor
{
	
	/// <summary>
	/// Holds no instance state. The type-to-serializer table is static and is filled once by the
	/// static constructor, so every instance shares it and elhbi needs no setup call first.
	/// </summary>
	internal class vvoka 
	{
		#region Methods
		
		/// <summary>
		/// Looks up the serializer registered for an exact runtime type. The dictionary indexer
		/// matches the key exactly, so a subclass of a registered type is not found. A type missing
		/// from the table makes the indexer throw KeyNotFoundException instead of returning null.
		/// </summary>
		public static cqnpr elhbi ( System.Type type )
			{
				return fvspw[type];
			}
		
		/// <summary>
		/// Serializes a whole envelope into a zkvnu, which is cast to System.IO.Stream below. The
		/// stream is left rewound so the caller can read or send it from its first byte.
		/// </summary>
		public void rikoz ( zkvnu stream , object body , params shlvt[] headers )
			{
				System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings ( ) ;
				// UTF8Encoding(false) suppresses the byte order mark. Together with
				// OmitXmlDeclaration, this makes the stream begin directly with the soap:Envelope
				// start tag.
				settings.Encoding = new System.Text.UTF8Encoding ( false ) ;
				settings.OmitXmlDeclaration = true ;
				System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create ( stream , settings ) ;
				// Disposing the writer completes the XML. The settings leave CloseOutput at its
				// default of false, so the underlying stream stays open, which is what allows
				// Position to be reset to 0 right after the using block.
				using ( writer )
					{
						vfhuq ( writer , body , headers ) ;
					}
			( ( System.IO.Stream ) stream ).Position = 0 ;
			}
		
		/// <summary>
		/// Writes the envelope onto a writer that the caller owns; rikoz disposes its own writer
		/// afterwards. The Header element is written whenever headers is not null. A call with no
		/// header arguments, which C# turns into an empty params array, still writes an empty
		/// soap:Header, and only an explicit null omits it.
		/// </summary>
		public void vfhuq ( System.Xml.XmlWriter writer , object body , params shlvt[] headers )
			{
				writer.WriteStartElement ( "soap" , "Envelope" , "http://schemas.xmlsoap.org/soap/envelope/" ) ;
				// The xsi, m and t prefixes are declared once on the root, so nested content
				// written by the serializers falls inside their scope. m and t bind the messages
				// and types namespaces that the static table uses as element namespaces.
				writer.WriteAttributeString ( "xmlns" , "xsi" , null , "http://www.w3.org/2001/XMLSchema-instance" ) ;
				writer.WriteAttributeString ( "xmlns" , "m" , null , "http://schemas.microsoft.com/exchange/services/2006/messages" ) ;
				writer.WriteAttributeString ( "xmlns" , "t" , null , "http://schemas.microsoft.com/exchange/services/2006/types" ) ;
				if ( headers != null )
					{
						writer.WriteStartElement ( "soap" , "Header" , "http://schemas.xmlsoap.org/soap/envelope/" ) ;
						foreach ( shlvt header in headers )
							{
								// Each header is dispatched on its own runtime type, so headers of
								// different classes in one call each reach their own serializer. A
								// null entry in the array throws at GetType.
								cqnpr headerSerializer = elhbi ( header.GetType ( ) ) ;
								headerSerializer.lswlb ( writer , header ) ;
							}
						writer.WriteEndElement ( ) ;
					}
				
				writer.WriteStartElement ( "soap" , "Body" , "http://schemas.xmlsoap.org/soap/envelope/" ) ;
					// The body goes through the same lookup as the headers. A null body throws
					// NullReferenceException at GetType. An unregistered type throws from elhbi
					// after the Envelope, Header and Body start tags are already in the writer.
					cqnpr bodySerializer = elhbi ( body.GetType ( ) ) ;
					bodySerializer.lswlb ( writer , body ) ;
				writer.WriteEndElement ( ) ;
				// The two end calls close Body and then Envelope. Flush pushes the buffered output
				// into the stream, so it is complete even before the writer is disposed.
				writer.WriteEndElement ( ) ;
				writer.Flush ( ) ;
			}
		
		#endregion

		#region Fields and constants

			/// <summary>
			/// Static map from a request, header or item type to the serializer that writes it. It
			/// is filled only in the static constructor and read only by elhbi.
			/// </summary>
			private static System.Collections.Generic.Dictionary<System.Type, cqnpr> fvspw ;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Each entry pairs a type with a serializer built by that class's static factory from an
		/// element name and a namespace, then cast to cqnpr. Dictionary.Add throws on a duplicate
		/// key. Registering the same type twice would therefore make this constructor fail, and
		/// vvoka would then throw TypeInitializationException on every later use.
		/// </summary>
		static vvoka ( )
			{
				fvspw = new System.Collections.Generic.Dictionary<System.Type, cqnpr> ( ) ;
				// Operation entries use the messages namespace, the same one vfhuq binds to prefix
				// m on the root element.
				fvspw.Add (typeof (wqsib) , ( cqnpr ) rqfpg.rjsud ("GetImItemList", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (awkie) , ( cqnpr ) mswpv.odqar ("GetImItems", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (mlujy) , ( cqnpr ) opqwn.zlugm ("RemoveContactFromImList", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (fmrgw) , ( cqnpr ) pspen.rlpdf ("RemoveDistributionGroupFromImList", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (tsgpz) , ( cqnpr ) hdmui.rkslo ("RemoveImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (wrxvw) , ( cqnpr ) llzdc.akhks ("SetImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (pjjea) , ( cqnpr ) uwvyq.bctqg ("SetImListMigrationCompleted", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (eupqh) , ( cqnpr ) wdfim.axsmb ("GetUserRetentionPolicyTags", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (jvhtq) , ( cqnpr ) hvtjq.antoe ("InstallApp", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (nksli) , ( cqnpr ) wqndy.fefyx ("UninstallApp", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (rdjde) , ( cqnpr ) hgbat.trrhi ("DisableApp", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (skesz) , ( cqnpr ) ushbr.jrxlg ("GetAppMarketplaceUrl", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (rpsvh) , ( cqnpr ) uibrl.nuimi ("GetUserPhoto", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (talqx) , ( cqnpr ) hkulk.exhfs ("GetRoomLists", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (lwnsl) , ( cqnpr ) xdkbx.kxflk ("GetRooms", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (otmyt) , ( cqnpr ) vnbcz.kbdag ("FindMessageTrackingReport", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (ffsmx) , ( cqnpr ) aujez.fiooy ("GetMessageTrackingReport", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (ocmur) , ( cqnpr ) vwtqs.kybmy ("FindConversation", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (ltcwl) , ( cqnpr ) yuhdc.hfgjt ("ApplyConversationAction", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (vuepv) , ( cqnpr ) npzja.lmosz ("GetConversationItems", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (zofhx) , ( cqnpr ) mwltn.wnttb ("FindPeople", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (obwvf) , ( cqnpr ) xsdii.fubvp ("GetPersona", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (htebn) , ( cqnpr ) kbuch.catqa ("GetInboxRules", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (jibga) , ( cqnpr ) iwokg.cmsqh ("UpdateInboxRules", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (jmwmy) , ( cqnpr ) wfbpp.rhttc ("GetPasswordExpirationDate", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (iqsfo) , ( cqnpr ) qvdua.heprc ("GetSearchableMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (bpqsv) , ( cqnpr ) bhdrd.tcrbr ("SearchMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (aoeeh) , ( cqnpr ) wpecm.nwyyf ("GetDiscoverySearchConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (muohf) , ( cqnpr ) qgujj.emehs ("GetHoldOnMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (tclng) , ( cqnpr ) kufig.otfot ("SetHoldOnMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (xrerk) , ( cqnpr ) beldadex.gzhzx ("GetNonIndexableItemStatistics", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (yhwya) , ( cqnpr ) kayks.kkudk ("GetNonIndexableItemDetails", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (myppb) , ( cqnpr ) kikys.tfznn ("MarkAllItemsAsRead", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (xoyyg) , ( cqnpr ) chfmc.enobq ("MarkAsJunk", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (drwhs) , ( cqnpr ) ptpjw.pbjfw ("GetAppManifests", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (lnszv) , ( cqnpr ) oqtqi.nqynv ("AddNewImContactToGroup", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (lfpja) , ( cqnpr ) uvbce.xuzbk ("AddNewTelUriContactToGroup", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (zkukw) , ( cqnpr ) qsawu.pzeua ("AddImContactToGroup", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (ccfdb) , ( cqnpr ) zpdar.nkzlh ("RemoveImContactFromGroup", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (ncplo) , ( cqnpr ) aodvl.ewckq ("AddImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (reiue) , ( cqnpr ) rgvfm.betze ("AddDistributionGroupToImList", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (iialg) , ( cqnpr ) ubkmc.fqhrv ("SendItem", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (hswpo) , ( cqnpr ) qunwr.ywffu ("MoveItem", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (vapzo) , ( cqnpr ) ckzct.tkpbr ("CopyItem", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (xhiye) , ( cqnpr ) dgydc.gefzn ("ArchiveItem", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (zlmrc) , ( cqnpr ) ieicg.fvzmh ("CreateAttachment", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (cokxt) , ( cqnpr ) hcwkr.qmqqr ("DeleteAttachment", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (jyksa) , ( cqnpr ) iytmj.oyngl ("GetAttachment", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (ytlhr) , ( cqnpr ) dcpoi.dlonk ("GetClientAccessToken", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (cthgb) , ( cqnpr ) runcg.qpsdy ("GetDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (efqos) , ( cqnpr ) eabeb.qtlwr ("AddDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (wluup) , ( cqnpr ) hmxhg.sslpe ("RemoveDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (frelz) , ( cqnpr ) cwsve.tyklk ("UpdateDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (awbxd) , ( cqnpr ) gedom.uzukz ("CreateUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (mkywo) , ( cqnpr ) ekqeh.dqmli ("DeleteUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (zhway) , ( cqnpr ) tqdub.iieju ("GetUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (kikgy) , ( cqnpr ) fdhfs.drqnk ("UpdateUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (gfzcp) , ( cqnpr ) xcstu.njtoo ("GetUserAvailabilityRequest", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (kozwh) , ( cqnpr ) bpuup.vwvdh ("GetUserOofSettingsRequest", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (fpwit) , ( cqnpr ) rheto.nncnd ("SetUserOofSettingsRequest", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (zsvba) , ( cqnpr ) kauvm.nkquy ("GetServiceConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (bnywe) , ( cqnpr ) suqrl.ltmxj ("GetMailTips", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (wathz) , ( cqnpr ) trzac.kmldf ("PlayOnPhone", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (bkzbm) , ( cqnpr ) kylqu.kizew ("GetPhoneCallInformation", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (fobpa) , ( cqnpr ) pagad.oombu ("DisconnectPhoneCall", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (nmdnm) , ( cqnpr ) jzzuy.oohgu ("GetSharingMetadata", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (ahyly) , ( cqnpr ) hggha.tyudj ("RefreshSharingFolder", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (tbydm) , ( cqnpr ) aljif.gxsbx ("GetSharingFolder", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (mhzux) , ( cqnpr ) qrcly.mvkjg ("SetTeamMailbox", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (jcczg) , ( cqnpr ) bkahi.tgimp ("UnpinTeamMailbox", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (bgcpi) , ( cqnpr ) xufmw.aicfe ("ResolveNames", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (xvuqn) , ( cqnpr ) pqcla.olxij ("ExpandDL", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (yyxen) , ( cqnpr ) hoizn.qofwv ("GetServerTimeZones", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (kiqzx) , ( cqnpr ) tpmnu.hzbta ("FindFolder", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (fhexd) , ( cqnpr ) mjxhh.nihhp ("FindItem", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (zlilv) , ( cqnpr ) cqvqy.kwaru ("GetFolder", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (nfqxr) , ( cqnpr ) ugpot.bukwn ("UploadItems", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (nhngg) , ( cqnpr ) slgtj.zlkrq ("ExportItems", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (zfebf) , ( cqnpr ) rxfah.fftje ("ConvertId", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (dehjw) , ( cqnpr ) gkmbw.evepz ("CreateFolder", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (zhemt) , ( cqnpr ) utera.spmgl ("CreateFolderPath", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (khtuw) , ( cqnpr ) aemic.ctumh ("DeleteFolder", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (afcsw) , ( cqnpr ) bworm.hkafu ("EmptyFolder", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (jltgn) , ( cqnpr ) otcxt.hkluz ("UpdateFolder", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (bsgak) , ( cqnpr ) ioamz.oxiwr ("MoveFolder", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (yomlw) , ( cqnpr ) cbryz.yhrfc ("CopyFolder", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (qbwwl) , ( cqnpr ) oowjz.fmjfu ("Subscribe", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (ojejj) , ( cqnpr ) ytbos.ryotm ("Unsubscribe", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (lzevh) , ( cqnpr ) qtcfk.oygrx ("GetEvents", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (nggro) , ( cqnpr ) nrmut.khrau ("GetStreamingEvents", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (dtcyt) , ( cqnpr ) okmzr.kvkrs ("SyncFolderHierarchy", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (izsss) , ( cqnpr ) wbfkb.ldktf ("SyncFolderItems", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (jxasp) , ( cqnpr ) xhsdu.iluqw ("CreateManagedFolder", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (bhrck) , ( cqnpr ) oxqph.xeovj ("GetItem", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (krdhp) , ( cqnpr ) zhjop.dqvlm ("CreateItem", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (iskjc) , ( cqnpr ) exybn.zlzyw ("DeleteItem", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (xprbf) , ( cqnpr ) pfrme.wusrv ("UpdateItem", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				fvspw.Add (typeof (ebrjz) , ( cqnpr ) rnowg.iaonl ("UpdateItemInRecoverableItems", "http://schemas.microsoft.com/exchange/services/2006/messages")) ;;
				// From here on, entries use the types namespace, bound to prefix t on the root.
				// They cover header elements such as MailboxCulture and ServerVersionInfo and the
				// item kinds, not operations.
				fvspw.Add (typeof (wrjhy) , ( cqnpr ) rsomf.dktyx ("MailboxCulture", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (rovrh) , ( cqnpr ) eksuz.rdyvy ("ServerVersionInfo", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (btlxe) , ( cqnpr ) ixdhj.uckle ("TimeZoneContext", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (dnfmb) , ( cqnpr ) dxgda.dzsfi ("ExchangeImpersonation", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (hixjn) , ( cqnpr ) wlgei.zmnna ("RequestServerVersion", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (ncwnc) , ( cqnpr ) kkqsj.kzuzi ("ManagementRoleType", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (tlhtl) , ( cqnpr ) cgxxb.lxtyd ("DateTimePrecisionType", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (vjnlb) , ( cqnpr ) mefut.aptdt ("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (dhbei) , ( cqnpr ) adjwp.uddro ("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (cjrpw) , ( cqnpr ) vyjgb.zsulm ("AcceptSharingInvitation", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (kuqap) , ( cqnpr ) yidhz.qljgt ("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (xirjv) , ( cqnpr ) iiiwf.wosed ("Message", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (toyac) , ( cqnpr ) jcacn.ugvsl ("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (kwzkk) , ( cqnpr ) cjwuf.apvbn ("PostReplyItem", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (grmtg) , ( cqnpr ) gncgj.xhgeq ("RemoveItem", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (mazhy) , ( cqnpr ) yzdef.eocwl ("ReplyAllToItem", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (damln) , ( cqnpr ) dwqrm.habvi ("ReplyToItem", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (uqzpq) , ( cqnpr ) bxwnw.upaur ("SuppressReadReceipt", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (lwxjt) , ( cqnpr ) lczft.ctwvb ("Task", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (ltefc) , ( cqnpr ) fkoox.lquvh ("TentativelyAcceptItem", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (beerq) , ( cqnpr ) ejola.nlfqz ("Contact", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (buydx) , ( cqnpr ) dbbuu.ktukp ("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (fdplx) , ( cqnpr ) lhavy.fxyuc ("CancelCalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (eshtx) , ( cqnpr ) fhjqn.bzeox ("DeclineItem", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (mcuha) , ( cqnpr ) tcyqe.zrdoi ("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (fexhs) , ( cqnpr ) ebtqm.qzbxj ("ForwardItem", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (svmgk) , ( cqnpr ) vbybz.fronc ("Item", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (gvrqf) , ( cqnpr ) ndsja.saeyy ("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
				fvspw.Add (typeof (qcrjf) , ( cqnpr ) huvsg.euozc ("AcceptItem", "http://schemas.microsoft.com/exchange/services/2006/types")) ;;
			}
		#endregion
	}
	
	/// <summary>
	/// Generic base for readers that turn one XML element into a T0. The new() constraint lets
	/// vccpr create the target object, and subclasses supply the parsing in uyzam.
	/// </summary>
	internal abstract class loqhh<T0> : hzbur where T0 : new ( )
	{
		#region Methods to override
		
		/// <summary>
		/// Fills a target that has already been created. The implementations shown keep reading
		/// until ovvrv returns false, so where the reader ends up depends on those inherited
		/// helpers.
		/// </summary>
		public abstract void uyzam ( System.Xml.XmlReader reader , T0 target ) ;
		
		#endregion

		#region Methods
		
			/// <summary>
			/// Non-generic entry point inherited from hzbur. It returns the typed result as object,
			/// so code holding only an hzbur can still read an element.
			/// </summary>
			public override object qavwm ( System.Xml.XmlReader reader )
				{
					return vccpr ( reader ) ;
				}
			public T0 vccpr ( System.Xml.XmlReader reader )
				{
					// For a class T0, default(T0) is null, so a new instance is made through the
					// parameterless constructor guaranteed by the new() constraint. The non-null
					// branch applies only when T0 is a non-nullable value type.
					T0 result = default(T0) != null ? default(T0) : new T0 ( ) ;
					uyzam ( reader , result ) ;
					return result ;
				}
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Passes the element name on to hzbur; the static factories pass the same name to
		/// nddso.peips.
		/// </summary>
		public loqhh ( string elementName ) : base ( elementName )
			{
			}
		#endregion
	}
	
	/// <summary>
	/// Reads an element whose text content is base64 data into iedlo, and records a CharacterSet
	/// value alongside the decoded bytes.
	/// </summary>
	internal class xymhj : loqhh<iedlo>
	{
		#region Methods
		
		/// <summary>
		/// Returns the instance that nddso.peips finds for this element name. Otherwise a new
		/// reader is created, handed to qovip and returned.
		/// </summary>
		public static xymhj lthwf ( string elementName )
			{
				xymhj serializer = nddso.peips<xymhj> ( elementName ) ;
				if ( serializer == null )
					{
						serializer = new xymhj ( elementName ) ;
						nddso.qovip ( serializer ) ;
					}
				
				return serializer ;
			}
		
		#endregion

		#region Constructors
		
		public xymhj ( string elementName ) : base ( elementName )
			{
			}
		#endregion


		public override void uyzam ( System.Xml.XmlReader reader , iedlo target )
			{
				// When qqgqu reports true, uzcoh is called once before the loop starts, so the
				// first pass sees the reader wherever uzcoh leaves it.
				if ( qqgqu ( reader ) )
					{
						uzcoh ( reader ) ;
					}
				
				// A do-while runs its body at least once, so the node under the reader when uyzam
				// starts is examined before ovvrv is first consulted.
				do
					{
						// Both element and attribute nodes are checked, so CharacterSet is picked
						// up whether it is an attribute or an element of that name.
						if ( reader.NodeType == System.Xml.XmlNodeType.Element ||
							reader.NodeType == System.Xml.XmlNodeType.Attribute )
							{
								string localname = reader.LocalName ;
								if ( localname != null && localname == "CharacterSet" )
									{
										// ReadContentAsString returns the attribute value and
										// leaves the reader on the attribute, so the Text branch
										// below does not see the character set value.
										target.zyhro = reader.ReadContentAsString ( ) ;
									}
							}

						// Base64 text is decoded in a loop because each ReadContentAsBase64 call
						// fills at most the given buffer. The call returns 0 once the content is
						// exhausted.
						if ( reader.NodeType == System.Xml.XmlNodeType.Text )
							{
								System.IO.Stream stream = new zkvnu ( ) ;
								// The 65536-byte buffer bounds each read. For 100000 decoded
								// bytes, the calls return 65536, then 34464, then 0, which ends
								// the loop with all 100000 bytes written to the stream.
								byte[] buffer = new byte[65536] ;
								while ( true )
									{
										int length = reader.ReadContentAsBase64 ( buffer , 0 , buffer.Length ) ;
										if ( length == 0 )
											{
												break ;
											}
										stream.Write ( buffer , 0 , length ) ;
									}
								
								// Rewinding is needed because writing leaves Position at the end
								// of the data. Without it, anyone reading bfiep would get nothing.
								stream.Position = 0 ;
								target.bfiep = stream ;
							}
						
						// ibdvv is inherited state checked after every pass. When it is set, uzcoh
						// runs before ovvrv decides whether the loop continues.
						if ( ibdvv )
							{
								uzcoh ( reader ) ;
							}
					}
				while ( ovvrv ( reader ) ) ;
			}
	}
	
	/// <summary>
	/// Reads an element into nehgf. AlternateId children are chosen by their xsi:type, and every
	/// other element or end-element node is handed to a general edwcc reader.
	/// </summary>
	internal class kxadu : loqhh<nehgf>
	{
		#region Methods
		
		/// <summary>
		/// Same lookup-or-register pattern as the other factories, keyed here by the kxadu type and
		/// the element name.
		/// </summary>
		public static kxadu hzggs ( string elementName )
			{
				kxadu serializer = nddso.peips<kxadu> ( elementName ) ;
				if ( serializer == null )
					{
						serializer = new kxadu ( elementName ) ;
						nddso.qovip ( serializer ) ;
					}
				
				return serializer ;
			}
		#endregion

		#region Fields and constants

			/// <summary>
			/// nauut is created once per kxadu in the constructor and reused for every node that is
			/// not an AlternateId. The other three fields are set in uyzam, each only when an
			/// AlternateId of the matching xsi:type appears.
			/// </summary>
			private edwcc nauut ;
						private axwlb eixdi ;
						private raxpq cvroe ;
						private aehwa qtgoh ;
		#endregion
		
		#region Constructors
		
		public kxadu ( string elementName ) : base ( elementName )
			{
				// xcolc receives null here instead of an element name, unlike the ResponseMessage
				// reader in rpaix. In this class the instance is used only through uyzam on the
				// object kxadu is already filling.
				nauut = edwcc.xcolc ( null ) ;
			}
		#endregion




		/// <summary>
		/// Each pass either parses an AlternateId into yaiff or forwards the node to nauut. All
		/// three candidate readers produce values that are assigned to yaiff, so which kind of id
		/// is stored is decided at run time from the document.
		/// </summary>
		public override void uyzam ( System.Xml.XmlReader reader , nehgf target )
			{
				if ( qqgqu ( reader ) )
					{
						uzcoh ( reader ) ;
					}
				
				do
					{
						if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement )
							{
								string localname = reader.LocalName ;
								if ( localname != null && localname == "AlternateId" )
									{
										string xsitype = reader.GetAttribute ( "type" , "http://www.w3.org/2001/XMLSchema-instance" ) ;
										// GetAttribute returns null when the element carries no
										// xsi:type; such an AlternateId matches no case below.
										int colonpos = xsitype == null ? -1 : xsitype.IndexOf ( ':' ) ;
										// Only the local part of the type name is compared. For
										// example, 't:AlternateIdType' has its colon at index 1,
										// so Substring(2) yields 'AlternateIdType'; a value
										// without a colon is compared as it stands.
										if ( colonpos >= 0 )
											xsitype = xsitype.Substring ( colonpos + 1 ) ;
										// Each case fetches its reader through the matching
										// factory and parses a ReadSubtree view. That view is
										// limited to the current element, so the nested reader
										// cannot run past the end of this AlternateId.
										switch ( xsitype )
											{
												case "AlternatePublicFolderIdType" :
													{
														eixdi = axwlb.jxufi ( "AlternateId" ) ;
														target.yaiff = eixdi.vccpr ( reader.ReadSubtree ( ) ) ;
														break ;
													}
												case "AlternatePublicFolderItemIdType" :
													{
														cvroe = raxpq.cwztp ( "AlternateId" ) ;
														target.yaiff = cvroe.vccpr ( reader.ReadSubtree ( ) ) ;
														break ;
													}
												case "AlternateIdType" :
													{
														qtgoh = aehwa.guowd ( "AlternateId" ) ;
														target.yaiff = qtgoh.vccpr ( reader.ReadSubtree ( ) ) ;
														break ;
													}
												// An unrecognised xsi:type, or a missing one, leaves
												// yaiff unchanged; uugem below is still called for
												// the element.
												default :
													{
														break ;
													}
											}
										
										// uugem runs after every AlternateId, whichever case
										// matched, so the outer loop continues from the position
										// this helper sets instead of from inside the consumed
										// subtree.
										uugem ( reader , "AlternateId" ) ;
									}
								else
									{
										// Other element and end-element nodes go to nauut with the
										// same target, so nehgf members outside AlternateId are
										// filled by the edwcc reader.
										nauut.uyzam ( reader , target ) ;
									}
							}
						
						if ( ibdvv )
							{
								uzcoh ( reader ) ;
							}
					}
				while ( ovvrv ( reader ) ) ;
			}
	}
	
	/// <summary>
	/// Derives from hzbur directly instead of loqhh because it returns a DOM element instead of
	/// filling a new object. The constructor is private, so cbgah is the only way to obtain an
	/// instance.
	/// </summary>
	internal class ntyao : hzbur
	{
		#region Methods
		
		public static ntyao cbgah ( string elementName )
			{
				ntyao serializer = nddso.peips<ntyao> ( elementName ) ;
				if ( serializer == null )
					{
						serializer = new ntyao ( elementName ) ;
						nddso.qovip ( serializer ) ;
					}
				
				return serializer ;
			}
		#endregion
		
		#region Constructors
		
		private ntyao ( string elementName ) : base ( elementName )
			{
			}
		#endregion
		

			/// <summary>
			/// ReadOuterXml returns the markup of the current node with all its children and moves
			/// the reader past that node. The text is parsed into a fresh XmlDocument, and the
			/// returned root element belongs to that new document.
			/// </summary>
			public System.Xml.XmlElement utazs ( System.Xml.XmlReader reader )
				{
					System.Xml.XmlDocument doc = new System.Xml.XmlDocument ( ) ;
					doc.LoadXml ( reader.ReadOuterXml ( ) ) ;
					return doc.DocumentElement ;
				}
	}
	
	/// <summary>
	/// Reads an element with plain text content into wrjhy. vvoka also registers wrjhy under the
	/// MailboxCulture element for writing.
	/// </summary>
	internal class cebtg : loqhh<wrjhy>
	{
		#region Methods
		
		public static cebtg rfonb ( string elementName )
			{
				cebtg serializer = nddso.peips<cebtg> ( elementName ) ;
				if ( serializer == null )
					{
						serializer = new cebtg ( elementName ) ;
						nddso.qovip ( serializer ) ;
					}
				
				return serializer ;
			}
		#endregion

		#region Constructors
		
		public cebtg ( string elementName ) : base ( elementName )
			{
			}
		#endregion


		public override void uyzam ( System.Xml.XmlReader reader , wrjhy target )
			{
				if ( qqgqu ( reader ) )
					{
						uzcoh ( reader ) ;
					}
				
				do
					{
						// Only text nodes are stored. If the loop meets more than one, each
						// assignment overwrites fsyla, so the last value wins.
						if ( reader.NodeType == System.Xml.XmlNodeType.Text )
							{
								target.fsyla = reader.Value ;
							}
						
						if ( ibdvv )
							{
								uzcoh ( reader ) ;
							}
					}
				while ( ovvrv ( reader ) ) ;
			}
	}
	
	/// <summary>
	/// Reads an element into utaoz, taking its ResponseMessage child through an edwcc reader.
	/// </summary>
	internal class rpaix : loqhh<utaoz>
	{
		#region Methods
		
		public static rpaix whyfe ( string elementName )
			{
				rpaix serializer = nddso.peips<rpaix> ( elementName ) ;
				if ( serializer == null )
					{
						serializer = new rpaix ( elementName ) ;
						nddso.qovip ( serializer ) ;
					}
				
				return serializer ;
			}
		#endregion

		#region Fields and constants

			/// <summary>
			/// Not set in the constructor. uyzam assigns it each time a ResponseMessage element is
			/// met, so it holds whichever reader was used last.
			/// </summary>
			private edwcc ertgs ;
		#endregion
		
		#region Constructors
		
		public rpaix ( string elementName ) : base ( elementName )
			{
			}
		#endregion



		public override void uyzam ( System.Xml.XmlReader reader , utaoz target )
			{
				if ( qqgqu ( reader ) )
					{
						uzcoh ( reader ) ;
					}
				
				do
					{
						if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement )
							{
								string localname = reader.LocalName ;
								if ( localname != null && localname == "ResponseMessage" )
									{
										// The reader is fetched again on every match, this time
										// with the element name given. It parses a ReadSubtree
										// view bounded to this ResponseMessage, so with several
										// ResponseMessage elements mtdaq keeps only the last
										// result.
										ertgs = edwcc.xcolc ( "ResponseMessage" ) ;
										target.mtdaq = ertgs.vccpr ( reader.ReadSubtree ( ) ) ;
										// uugem repositions the outer reader after the
										// ResponseMessage that the subtree reader has just
										// consumed, before ibdvv and ovvrv are checked.
										uugem ( reader , "ResponseMessage" ) ;
									}
							}
						
						if ( ibdvv )
							{
								uzcoh ( reader ) ;
							}
					}
				while ( ovvrv ( reader ) ) ;
			}
	}
}
