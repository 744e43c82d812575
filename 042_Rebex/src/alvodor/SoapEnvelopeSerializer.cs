/*
 * Reads SOAP response envelopes, passed as "Envelope" to the base class, into typed results.
 * Deserialize walks the XML node by node, using the base-class calls qqgqu, uzcoh, ibdvv and ovvrv
 * to move the reader. It hands the Header subtree to the serializer registered for rovrh and the
 * Body subtree to the serializer registered for the requested type T. ReadFault uses the same
 * walking calls to collect fault and response codes and messages from an error response. The
 * constructor fills the type-to-serializer table that Deserialize reads, so a result type must be
 * registered there before it can be deserialized.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace alvodor {
    [SuppressMessage("Microsoft.CodeQuality", "CA1811:AvoidUncalledPrivateCode", Justification = "Autogenned")]
    internal class SoapEnvelopeSerializer : hzbur {
        /// <summary>
        /// Maps each result or header CLR type to the serializer that reads its XML. Deserialize
        /// looks entries up by typeof(T) and typeof(rovrh), so a type missing from this table makes
        /// the indexer throw KeyNotFoundException.
        /// </summary>
        private Dictionary<System.Type, hzbur> serializers;
        /// <summary>
        /// Wraps the raw stream in a text reader and an XmlReader, then delegates to the XmlReader
        /// overload. Disposing the StreamReader also closes the caller's stream, so the stream
        /// cannot be reused after this call.
        /// </summary>
        public T Deserialize<T>(Stream stream, out rovrh serverVersion) {
            using (System.IO.StreamReader textReader = new System.IO.StreamReader(stream)) {
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                // With CheckCharacters off, the reader does not throw on characters outside the
                // range XML allows, so a response containing them can still be parsed.
                settings.CheckCharacters = false;
                using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(textReader, settings)) {
                    return this.Deserialize<T>(xmlReader, out serverVersion);
                }
            }
        }
        /// <summary>
        /// Scans the whole envelope and returns the Body result, giving the Header's server version
        /// through the out parameter. qqgqu is checked once before the loop, and uzcoh runs first
        /// only when it returns true.
        /// </summary>
        public T Deserialize<T>(XmlReader reader, out rovrh serverVersion) {
            if (this.qqgqu(reader)) {
                this.uzcoh(reader);
            }
            // These defaults are what the caller gets when the matching element never appears: no
            // Header leaves serverVersion null, and no Body returns default(T), which is null for
            // reference types.
            serverVersion = null;
            T response = default(T);
            do {
                // Both start and end tags pass this test, so the switch sees the Header and Body
                // names at either end of those elements.
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.EndElement)) {
                    switch (reader.LocalName) {
                        case "Header":
                            // The entry stored under rovrh is cast to wiioj so that vccpr can be
                            // called on it. If that entry were not a wiioj, the cast would throw
                            // InvalidCastException.
                            serverVersion = ((wiioj)(this.serializers[typeof(rovrh)])).vccpr(reader.ReadSubtree());
                            break;
                        case "Body":
                            // The Body subtree goes to whichever serializer is registered for T,
                            // and its result is cast to T. If T is not registered, the lookup
                            // throws. If several Body matches occur, the last one wins.
                            response = (T)this.serializers[typeof(T)].qavwm(reader.ReadSubtree());
                            break;
                    }
                }
                // ibdvv is read on every pass, after any Header or Body handling, to decide
                // whether uzcoh runs before the loop condition is tested.
                if (this.ibdvv) {
                    this.uzcoh(reader);
                }
            } while (this.ovvrv(reader));
            return response;
        }
        /// <summary>
        /// Static helper that pulls an error code and message from a fault response. It creates its
        /// own serializer only to reuse the base-class reader-walking calls.
        /// </summary>
        public static void ReadFault(Stream stream, out string message, out string code) {
            string faultstring = null;
            string faultcode = null;
            string responseCode = null;
            string responseMessage = null;
            using (var reader = new System.IO.StreamReader(stream)) {
                // The XmlReader is created directly over the stream with default settings. Unlike
                // Deserialize, CheckCharacters stays on here, so invalid XML characters make the
                // reader throw.
                using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(stream)) {
                    // A fresh instance is built on each call, which runs the constructor and fills
                    // the whole serializer table even though ReadFault never looks anything up in
                    // it.
                    SoapEnvelopeSerializer serializer = new SoapEnvelopeSerializer();
                    if (serializer.qqgqu(xmlReader)) {
                        serializer.uzcoh(xmlReader);
                    }
                    // Element names are matched by local name anywhere in the document, whatever
                    // their nesting or namespace. If one of these names repeats, the later value
                    // overwrites the earlier one.
                    do {
                        if (xmlReader.NodeType == XmlNodeType.Element) {
                            switch (xmlReader.LocalName) {
                                case "faultstring":
                                    faultstring = xmlReader.ReadElementContentAsString();
                                    // ReadElementContentAsString has already moved the reader past
                                    // the element. continue jumps straight to the ovvrv loop
                                    // condition and skips the ibdvv check for this pass.
                                    continue;
                                case "faultcode":
                                    faultcode = xmlReader.ReadElementContentAsString();
                                    continue;
                                case "ResponseCode":
                                    responseCode = xmlReader.ReadElementContentAsString();
                                    continue;
                                case "Message":
                                    responseMessage = xmlReader.ReadElementContentAsString();
                                    continue;
                                default:
                                    break;
                            }
                        }
                        if (serializer.ibdvv) {
                            serializer.uzcoh(xmlReader);
                        }
                    } while (serializer.ovvrv(xmlReader));
                }
            }

            // Response-level values take precedence over the SOAP fault values. For example, if
            // the document holds both faultcode and ResponseCode, code gets the ResponseCode text.
            // If neither element appears, code is null, and message follows the same rule.
            code = responseCode ??  faultcode;
            message = responseMessage ?? faultstring;
        }

        /// <summary>
        /// Passes "Envelope" to the base class and registers one serializer per known type. Each
        /// serializer comes from a static factory given the XML element name it handles.
        /// </summary>
        public SoapEnvelopeSerializer() : base("Envelope") {
            this.serializers = new Dictionary<System.Type, hzbur>();
            // Dictionary.Add throws ArgumentException on a duplicate key, so registering the same
            // type twice would make every construction fail, including the one inside ReadFault.
            this.serializers.Add(typeof(iuwuy), xqkih.rrwrd("GetImItemListResponse"));
            this.serializers.Add(typeof(zkect), peokv.tsqzs("GetImItemsResponse"));
            this.serializers.Add(typeof(hgqzd), boezb.uaoix("RemoveContactFromImListResponse"));
            this.serializers.Add(typeof(gnzmp), qtznr.mgenx("RemoveDistributionGroupFromImListResponse"));
            this.serializers.Add(typeof(bvadc), wtdjy.ddvwu("RemoveImGroupResponse"));
            this.serializers.Add(typeof(gnhtp), hwtzv.knnau("SetImGroupResponse"));
            this.serializers.Add(typeof(zwrdx), uxxjg.hrmfq("SetImListMigrationCompletedResponse"));
            this.serializers.Add(typeof(rnfql), phwst.hymvg("GetUserRetentionPolicyTagsResponse"));
            this.serializers.Add(typeof(lnvdb), sfldo.fegnn("InstallAppResponse"));
            this.serializers.Add(typeof(rrpem), agdii.hhbpz("UninstallAppResponse"));
            this.serializers.Add(typeof(enxnx), jbjgl.djiqw("DisableAppResponse"));
            this.serializers.Add(typeof(owwcq), czalu.wdbcr("GetAppMarketplaceUrlResponse"));
            this.serializers.Add(typeof(gmsdw), bgkgl.zjzmj("GetUserPhotoResponse"));
            this.serializers.Add(typeof(chpfu), snkvk.xxsoh("GetRoomListsResponse"));
            this.serializers.Add(typeof(yjmvy), mrodd.felkz("GetRoomsResponse"));
            this.serializers.Add(typeof(qflba), cppgp.rkrss("FindMessageTrackingReportResponse"));
            this.serializers.Add(typeof(rouev), jplhq.lrhhb("GetMessageTrackingReportResponse"));
            this.serializers.Add(typeof(kqkeh), frccv.coujw("FindConversationResponse"));
            this.serializers.Add(typeof(jpvqb), gwpvo.tusgd("ApplyConversationActionResponse"));
            this.serializers.Add(typeof(qfxtg), szzqr.nmeyh("GetConversationItemsResponse"));
            this.serializers.Add(typeof(wrhrj), rtcos.douqx("FindPeopleResponse"));
            this.serializers.Add(typeof(ijhex), ctzkw.irdzh("GetPersonaResponseMessage"));
            this.serializers.Add(typeof(wmrhf), pbxgc.wvuro("GetInboxRulesResponse"));
            this.serializers.Add(typeof(iuhqf), qmpgb.ghkce("UpdateInboxRulesResponse"));
            this.serializers.Add(typeof(tuisb), pectz.hujex("GetPasswordExpirationDateResponse"));
            this.serializers.Add(typeof(luknb), xtufu.ehbvj("GetSearchableMailboxesResponse"));
            this.serializers.Add(typeof(rkkfk), ritcw.jewwz("SearchMailboxesResponse"));
            this.serializers.Add(typeof(gsvhg), eiuvu.wvous("GetDiscoverySearchConfigurationResponse"));
            this.serializers.Add(typeof(zmitz), xwyjl.raeqz("GetHoldOnMailboxesResponse"));
            this.serializers.Add(typeof(xcyft), xclfm.wtfda("SetHoldOnMailboxesResponse"));
            this.serializers.Add(typeof(dabge), fkpqi.rglty("GetNonIndexableItemStatisticsResponse"));
            this.serializers.Add(typeof(dhrhs), uxysl.ixcwb("GetNonIndexableItemDetailsResponse"));
            this.serializers.Add(typeof(qxtwj), bdwqo.jbqah("MarkAllItemsAsReadResponse"));
            this.serializers.Add(typeof(gkdms), eimip.nltkp("MarkAsJunkResponse"));
            this.serializers.Add(typeof(wniog), kaukh.rqdnz("GetAppManifestsResponse"));
            this.serializers.Add(typeof(yyabd), wisbx.tecmq("AddNewImContactToGroupResponse"));
            this.serializers.Add(typeof(aroip), xqpme.dwvqe("AddNewTelUriContactToGroupResponse"));
            this.serializers.Add(typeof(gglfi), lljxe.qowum("AddImContactToGroupResponse"));
            this.serializers.Add(typeof(ddzbf), ceudi.qlhyd("RemoveImContactFromGroupResponse"));
            this.serializers.Add(typeof(vtalm), rjxbm.obikt("AddImGroupResponse"));
            this.serializers.Add(typeof(ltnuk), trczt.dnwpg("AddDistributionGroupToImListResponse"));
            this.serializers.Add(typeof(igard), gbmnj.ccoec("SendItemResponse"));
            this.serializers.Add(typeof(maqfl), fpdvr.gouvr("MoveItemResponse"));
            this.serializers.Add(typeof(sxzbx), zwclz.tdbvj("CopyItemResponse"));
            this.serializers.Add(typeof(scrif), inpzq.avehc("ArchiveItemResponse"));
            this.serializers.Add(typeof(rdpwp), sxyjv.idpnd("CreateAttachmentResponse"));
            this.serializers.Add(typeof(uxobj), olzmt.qhhqx("DeleteAttachmentResponse"));
            this.serializers.Add(typeof(vwyks), ywbha.ndnbf("GetAttachmentResponse"));
            this.serializers.Add(typeof(hnmwr), rzuuq.bdepq("GetClientAccessTokenResponse"));
            this.serializers.Add(typeof(kvjgl), casfg.jjuqi("GetDelegateResponse"));
            this.serializers.Add(typeof(azqud), xwdyo.icsrm("AddDelegateResponse"));
            this.serializers.Add(typeof(bxaxk), zgkfb.pmzlf("RemoveDelegateResponse"));
            this.serializers.Add(typeof(fzaar), wbzti.yuxos("UpdateDelegateResponse"));
            this.serializers.Add(typeof(ugosm), varax.kfulb("CreateUserConfigurationResponse"));
            this.serializers.Add(typeof(uikuw), yiuah.xkhak("DeleteUserConfigurationResponse"));
            this.serializers.Add(typeof(xwavo), vlral.cwont("GetUserConfigurationResponse"));
            this.serializers.Add(typeof(dufjp), joevv.xqtlw("UpdateUserConfigurationResponse"));
            this.serializers.Add(typeof(mfdpf), pqqqt.ufyej("GetUserAvailabilityResponse"));
            this.serializers.Add(typeof(aybtn), amlro.wnwmf("GetUserOofSettingsResponse"));
            this.serializers.Add(typeof(utaoz), rpaix.whyfe("SetUserOofSettingsResponse"));
            this.serializers.Add(typeof(bhqli), fmjja.txaoc("GetServiceConfigurationResponse"));
            this.serializers.Add(typeof(ebfwu), wcxkp.njzis("GetMailTipsResponse"));
            this.serializers.Add(typeof(eirzg), svgss.bjiin("PlayOnPhoneResponse"));
            this.serializers.Add(typeof(ivuje), ypizp.dltvl("GetPhoneCallInformationResponse"));
            this.serializers.Add(typeof(ayngm), firku.mmhdt("DisconnectPhoneCallResponse"));
            this.serializers.Add(typeof(fiqqd), szfhy.stltc("GetSharingMetadataResponse"));
            this.serializers.Add(typeof(iufva), rytxe.mdqoz("RefreshSharingFolderResponse"));
            this.serializers.Add(typeof(rvdut), jaqej.raoxp("GetSharingFolderResponse"));
            this.serializers.Add(typeof(ewvqk), juwvx.gmoel("SetTeamMailboxResponse"));
            this.serializers.Add(typeof(lmilf), atihd.pwmlp("UnpinTeamMailboxResponse"));
            this.serializers.Add(typeof(aswjb), bplpc.cmzbn("ResolveNamesResponse"));
            this.serializers.Add(typeof(qwgld), zdnqy.dzxbp("ExpandDLResponse"));
            this.serializers.Add(typeof(wtezc), coxcc.uiatl("GetServerTimeZonesResponse"));
            this.serializers.Add(typeof(ryljd), newhb.hxfbu("FindFolderResponse"));
            this.serializers.Add(typeof(ldhav), qiqhg.pbijj("FindItemResponse"));
            this.serializers.Add(typeof(edphh), fdegr.whufe("GetFolderResponse"));
            this.serializers.Add(typeof(fihdq), dumqj.owjzg("UploadItemsResponse"));
            this.serializers.Add(typeof(nyspo), rgelu.dinck("ExportItemsResponse"));
            this.serializers.Add(typeof(mmjwm), ywchi.qujci("ConvertIdResponse"));
            this.serializers.Add(typeof(pvtyj), wdqaz.mhcsn("CreateFolderResponse"));
            this.serializers.Add(typeof(ozydb), dxbgr.awqrw("CreateFolderPathResponse"));
            this.serializers.Add(typeof(njzuh), jwmjm.gccqa("DeleteFolderResponse"));
            this.serializers.Add(typeof(lvkjw), atewn.vfcya("EmptyFolderResponse"));
            this.serializers.Add(typeof(klqfj), tvjza.blagq("UpdateFolderResponse"));
            this.serializers.Add(typeof(zsxxr), batga.lahwr("MoveFolderResponse"));
            this.serializers.Add(typeof(lunej), ijtvh.mookj("CopyFolderResponse"));
            this.serializers.Add(typeof(zqeet), pgscb.nkpeu("SubscribeResponse"));
            this.serializers.Add(typeof(azvff), ecjba.ivhyr("UnsubscribeResponse"));
            this.serializers.Add(typeof(rnswa), dzcsz.glrpl("GetEventsResponse"));
            this.serializers.Add(typeof(ndqhe), gplye.zaygd("GetStreamingEventsResponse"));
            this.serializers.Add(typeof(quklk), sgjcu.apppe("SyncFolderHierarchyResponse"));
            this.serializers.Add(typeof(aitgf), etpmu.fzxza("SyncFolderItemsResponse"));
            this.serializers.Add(typeof(zjwvd), xknef.fblnw("CreateManagedFolderResponse"));
            this.serializers.Add(typeof(iygyr), qovwo.lswdf("GetItemResponse"));
            this.serializers.Add(typeof(dbcqw), bvdyd.iqijg("CreateItemResponse"));
            this.serializers.Add(typeof(xrwts), hluxo.frfgn("DeleteItemResponse"));
            this.serializers.Add(typeof(rnzrg), vbwmv.thyje("UpdateItemResponse"));
            this.serializers.Add(typeof(vkxgm), lzljz.knijm("UpdateItemInRecoverableItemsResponse"));
            // The remaining entries are named after header and context elements rather than
            // responses. Within this class, only the rovrh entry is looked up, by the Header
            // branch of Deserialize.
            this.serializers.Add(typeof(wrjhy), cebtg.rfonb("MailboxCultureType"));
            // The Header branch of Deserialize casts the value stored here to wiioj, so this entry
            // must remain a wiioj instance.
            this.serializers.Add(typeof(rovrh), wiioj.lbttr("ServerVersionInfo"));
            this.serializers.Add(typeof(btlxe), asdtj.qclrh("TimeZoneContextType"));
            this.serializers.Add(typeof(dnfmb), ggorx.zsqbh("ExchangeImpersonationType"));
            this.serializers.Add(typeof(hixjn), iptqm.wrdjh("RequestServerVersion"));
            this.serializers.Add(typeof(ncwnc), eacxv.wtwew("ManagementRoleType"));
            this.serializers.Add(typeof(tlhtl), ygnkn.fooqb("DateTimePrecisionType"));
        }
    }
}
