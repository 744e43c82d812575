/*
 * Reads SOAP envelopes from a stream or an XmlReader into a result type the caller picks, along
 * with the ServerVersionInfo header, and pulls error codes and texts out of fault responses. The
 * constructor fills a per-instance table that maps each result type to the avfhc serializer for
 * its element. Deserialize walks the envelope and hands the Header and Body subtrees to entries
 * from that table. Both readers run the inherited gzoxv/mpjoc setup step first. They then advance
 * with tlkha until it returns false, calling mpjoc again whenever nkzhl is set.
 */
namespace xxeeh {
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// Envelope-level serializer: one instance holds a serializer for each response and header type
    /// listed in its constructor, and delegates the Header and Body elements to them.
    /// </summary>
    class EwsSoapSerializer : avfhc {
        /// <summary>
        /// Keyed by the type requested from Deserialize and filled only in the constructor. It is
        /// read with the indexer, so asking for an unregistered T throws KeyNotFoundException once
        /// a Body element is met.
        /// </summary>
        Dictionary<Type, avfhc> serializers = new Dictionary<Type, avfhc>();

        /// <summary>
        /// Wraps the stream in a StreamReader and an XmlReader and delegates to the XmlReader
        /// overload. Disposing the StreamReader at the end also closes the caller's stream, so the
        /// stream cannot be read again afterwards.
        /// </summary>
        public T Deserialize<T>(Stream stream, out ylfei header) {
            using (StreamReader streamReader = new StreamReader(stream)) {
                // With CheckCharacters off, characters outside the XML character range pass
                // instead of raising XmlException. DtdProcessing.Ignore skips a DOCTYPE instead of
                // throwing, as the default Prohibit would.
                XmlReaderSettings settings = new XmlReaderSettings {
                    CheckCharacters = false,
                    DtdProcessing = DtdProcessing.Ignore,
                };
                using (XmlReader reader = XmlReader.Create(streamReader, settings)) {
                    return this.Deserialize<T>(reader, out header);
                }
            }
        }

        /// <summary>
        /// Scans nodes from the reader's current position. Returns the last Body parsed as T, or
        /// default(T) when no Body element is met; header receives the last Header parsed, or stays
        /// null.
        /// </summary>
        public T Deserialize<T>(XmlReader reader, out ylfei header) {
            // The inherited gzoxv result decides whether mpjoc must run once before the scan;
            // ReadFault starts with the same pair.
            bool positioned = gzoxv(reader);
            if (positioned) {
                mpjoc(reader);
            }
            header = null;
            T body;
            body = default(T);
            // A do-while examines the node the setup step left the reader on before tlkha is first
            // called, so that node is never skipped.
            do {
                // Matching uses LocalName only, so a Header or Body element in any namespace is
                // taken; Attribute nodes pass this test as well.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Header": {
                            // The Header subtree goes to the ylfei entry, created by dcbgb.hqgcg.
                            // The cast requires that entry to be a dcbgb so that psqsz can be
                            // called.
                            header = (ylfei)((dcbgb)serializers[typeof(ylfei)]).psqsz(reader.ReadSubtree());
                            break;
                        }

                        case "Body": {
                            // ReadSubtree gives the Body serializer a reader limited to the Body
                            // element. The kqfom result is cast to T, so the entry for typeof(T)
                            // must produce a T, or an InvalidCastException follows.
                            body = (T)(serializers[typeof(T)]).kqfom(reader.ReadSubtree());
                            break;
                        }
                    }
                }
                // When the inherited nkzhl flag is set, mpjoc runs after every node, whether or
                // not it matched.
                if (this.nkzhl)
                    mpjoc(reader);
            } while (tlkha(reader));
            return body;
        }

        /// <summary>
        /// Pulls error details out of a fault response. Code and message come from the ResponseCode
        /// and Message elements when present, otherwise from faultcode and faultstring. Either
        /// output is null when neither of its sources appears.
        /// </summary>
        public static void ReadFault(Stream stream, out string message, out string code) {
            string faultString = null;
            string faultCode = null;
            string responseCode = null;
            string responseMessage = null;
            using (StreamReader streamReader = new StreamReader(stream)) {
                // Built with default settings, so unlike Deserialize, a DOCTYPE here makes the
                // XmlReader throw.
                using (XmlReader reader = XmlReader.Create(stream)) {
                    // A fresh instance supplies the inherited gzoxv, mpjoc, tlkha and nkzhl
                    // members; its constructor still builds the full serializer table on every
                    // call.
                    EwsSoapSerializer serializer = new EwsSoapSerializer();
                    if (serializer.gzoxv(reader)) {
                        serializer.mpjoc(reader);
                    }
                    do {
                        // Only Element nodes are matched here; Deserialize also accepts Attribute
                        // nodes.
                        if (reader.NodeType == XmlNodeType.Element) {
                            switch (reader.LocalName) {
                                case "faultstring": {
                                    // ReadElementContentAsString consumes the whole element and
                                    // leaves the reader on the node after it; a repeated element
                                    // overwrites the earlier value.
                                    faultString = reader.ReadElementContentAsString();
                                    break;
                                }

                                case "faultcode": {
                                    faultCode = reader.ReadElementContentAsString();
                                    break;
                                }

                                case "ResponseCode": {
                                    responseCode = reader.ReadElementContentAsString();
                                    break;
                                }

                                case "Message": {
                                    responseMessage = reader.ReadElementContentAsString();
                                    break;
                                }

                                // Unmatched elements get the same nkzhl-gated mpjoc step as
                                // non-element nodes, so only the four captured elements skip it.
                                default: {
                                    if (serializer.nkzhl)
                                        serializer.mpjoc(reader);
                                    break;
                                }
                            }
                        } else if (serializer.nkzhl) {
                            serializer.mpjoc(reader);
                        }
                    } while (serializer.tlkha(reader));
                }
            }
            // Example: a fault carrying faultcode and faultstring plus a ResponseCode but no
            // Message gives code the ResponseCode value and message the faultstring value.
            code = (responseCode ?? faultCode);
            // Message takes precedence over faultstring in the same way.
            message = (responseMessage ?? faultString);
        }

        /// <summary>
        /// Passes "Envelope" to the avfhc base, then fills the table. Each entry pairs a result
        /// type with a serializer made by a static factory, given the element name it handles, e.g.
        /// yjdqg with GetItemResponse. Dictionary.Add throws on a repeated key, so each type may be
        /// listed only once.
        /// </summary>
        public EwsSoapSerializer()
         : base("Envelope") {
            serializers.Add(typeof(tnend), oarvd.pcxka("GetImItemListResponse"));
            serializers.Add(typeof(nzdtd), cppup.wjkyg("GetImItemsResponse"));
            serializers.Add(typeof(mbrpx), atchr.hlgvr("RemoveContactFromImListResponse"));
            serializers.Add(typeof(wukpi), qsuix.jvbsg("RemoveDistributionGroupFromImListResponse"));
            serializers.Add(typeof(tktsh), ottjz.hgxbt("RemoveImGroupResponse"));
            serializers.Add(typeof(ksyop), zwups.rzjxh("SetImGroupResponse"));
            serializers.Add(typeof(nwnqb), wbkiu.szpuw("SetImListMigrationCompletedResponse"));
            serializers.Add(typeof(hapbp), rzfse.njzar("GetUserRetentionPolicyTagsResponse"));
            serializers.Add(typeof(gphjh), cxtgc.kbhye("InstallAppResponse"));
            serializers.Add(typeof(ortkq), qfjhx.nagmm("UninstallAppResponse"));
            serializers.Add(typeof(nyzxr), igdho.vwukd("DisableAppResponse"));
            serializers.Add(typeof(tdatb), yyhov.kmpst("GetAppMarketplaceUrlResponse"));
            serializers.Add(typeof(ypqqt), lvcrt.hggpz("GetUserPhotoResponse"));
            serializers.Add(typeof(amsbo), xzicb.zqpsz("GetRoomListsResponse"));
            serializers.Add(typeof(nojnq), wbuxl.nijxt("GetRoomsResponse"));
            serializers.Add(typeof(plseq), mkojc.zclro("FindMessageTrackingReportResponse"));
            serializers.Add(typeof(kryjm), oddfv.hcnlc("GetMessageTrackingReportResponse"));
            serializers.Add(typeof(djcwc), dtjqq.efrsh("FindConversationResponse"));
            serializers.Add(typeof(ndfgq), plhdc.dnehj("ApplyConversationActionResponse"));
            serializers.Add(typeof(syehy), qyxoz.jfmnd("GetConversationItemsResponse"));
            serializers.Add(typeof(bcdai), alyck.emoff("FindPeopleResponse"));
            serializers.Add(typeof(yambv), hxcsl.nddrj("GetPersonaResponseMessage"));
            serializers.Add(typeof(gpeng), gegkt.vlafm("GetInboxRulesResponse"));
            serializers.Add(typeof(nqfak), skbmv.sgvja("UpdateInboxRulesResponse"));
            serializers.Add(typeof(drwrb), vntbc.jtuln("GetPasswordExpirationDateResponse"));
            serializers.Add(typeof(uxejv), fyfhy.vxftv("GetSearchableMailboxesResponse"));
            serializers.Add(typeof(onqpx), pkxff.bjvil("SearchMailboxesResponse"));
            serializers.Add(typeof(qbqfq), bglep.vnkxh("GetDiscoverySearchConfigurationResponse"));
            serializers.Add(typeof(xxvyu), itaqb.cbupr("GetHoldOnMailboxesResponse"));
            serializers.Add(typeof(flehy), ieuvk.ehvrf("SetHoldOnMailboxesResponse"));
            serializers.Add(typeof(dylqo), pqjtc.jnsbv("GetNonIndexableItemStatisticsResponse"));
            serializers.Add(typeof(wfspr), rxaoa.ciadm("GetNonIndexableItemDetailsResponse"));
            serializers.Add(typeof(pamdx), wdzzt.ilocd("MarkAllItemsAsReadResponse"));
            serializers.Add(typeof(lpmgg), znifh.rzvjm("MarkAsJunkResponse"));
            serializers.Add(typeof(lpzak), jnprg.oiqnl("GetAppManifestsResponse"));
            serializers.Add(typeof(ogmvv), upvru.owswu("AddNewImContactToGroupResponse"));
            serializers.Add(typeof(tbzjr), ghscu.xxadi("AddNewTelUriContactToGroupResponse"));
            serializers.Add(typeof(hqyrc), ftple.qbfjf("AddImContactToGroupResponse"));
            serializers.Add(typeof(crhgv), lejpd.jgngc("RemoveImContactFromGroupResponse"));
            serializers.Add(typeof(ccpro), hzjjc.comqp("AddImGroupResponse"));
            serializers.Add(typeof(bjijp), glith.goqbx("AddDistributionGroupToImListResponse"));
            serializers.Add(typeof(pasop), wofih.mgmgq("SendItemResponse"));
            serializers.Add(typeof(rhmyq), kpdzt.pvfxn("MoveItemResponse"));
            serializers.Add(typeof(urnzt), geyqe.axxug("CopyItemResponse"));
            serializers.Add(typeof(uylnv), nicew.vvcrd("ArchiveItemResponse"));
            serializers.Add(typeof(tnsqh), kcylw.svbrt("CreateAttachmentResponse"));
            serializers.Add(typeof(sbfym), zpkjg.ctvle("DeleteAttachmentResponse"));
            serializers.Add(typeof(tvdij), rkgly.lkpri("GetAttachmentResponse"));
            serializers.Add(typeof(cmfln), uimfw.bmlug("GetClientAccessTokenResponse"));
            serializers.Add(typeof(fkjou), bdpgl.tcwvn("GetDelegateResponse"));
            serializers.Add(typeof(wzknz), seqth.albyc("AddDelegateResponse"));
            serializers.Add(typeof(rvzus), shzki.rkdbe("RemoveDelegateResponse"));
            serializers.Add(typeof(jcjsm), mbrsh.slnrr("UpdateDelegateResponse"));
            serializers.Add(typeof(hywfb), vwash.pdyyx("CreateUserConfigurationResponse"));
            serializers.Add(typeof(aovps), lscfv.vyznm("DeleteUserConfigurationResponse"));
            serializers.Add(typeof(usaqo), ijstz.cvvuj("GetUserConfigurationResponse"));
            serializers.Add(typeof(gwfqp), xyqys.fkimo("UpdateUserConfigurationResponse"));
            serializers.Add(typeof(yownz), bombs.przbj("GetUserAvailabilityResponse"));
            serializers.Add(typeof(lahpk), rbtyl.egvtt("GetUserOofSettingsResponse"));
            serializers.Add(typeof(mxrxm), rnzxj.qqugq("SetUserOofSettingsResponse"));
            serializers.Add(typeof(emzjw), knsxt.xxnot("GetServiceConfigurationResponse"));
            serializers.Add(typeof(hzmex), ijvzk.ijsqd("GetMailTipsResponse"));
            serializers.Add(typeof(kojva), bxfbq.wxvkf("PlayOnPhoneResponse"));
            serializers.Add(typeof(nvifx), bdhvb.wxaqe("GetPhoneCallInformationResponse"));
            serializers.Add(typeof(fxkmb), rkoyr.fcjgg("DisconnectPhoneCallResponse"));
            serializers.Add(typeof(vhqzr), osxuy.ddrmw("GetSharingMetadataResponse"));
            serializers.Add(typeof(wkokf), uqyiw.vusga("RefreshSharingFolderResponse"));
            serializers.Add(typeof(iqwsz), gkzfm.oqepi("GetSharingFolderResponse"));
            serializers.Add(typeof(xcyji), kshko.sonrq("SetTeamMailboxResponse"));
            serializers.Add(typeof(lwyzw), wjlja.jwxou("UnpinTeamMailboxResponse"));
            serializers.Add(typeof(umapx), xieeh.vxzmp("ResolveNamesResponse"));
            serializers.Add(typeof(tpcun), ddayx.zxenf("ExpandDLResponse"));
            serializers.Add(typeof(zyhad), uxcrf.nzvim("GetServerTimeZonesResponse"));
            serializers.Add(typeof(sxqpq), jtolr.nnybo("FindFolderResponse"));
            serializers.Add(typeof(ojvow), foila.jnezq("FindItemResponse"));
            serializers.Add(typeof(njbvk), woztc.fptmg("GetFolderResponse"));
            serializers.Add(typeof(nhxkz), nmtjk.iksjj("UploadItemsResponse"));
            serializers.Add(typeof(plfme), cbmqj.kszmf("ExportItemsResponse"));
            serializers.Add(typeof(tiejc), uicfa.txxdw("ConvertIdResponse"));
            serializers.Add(typeof(nmkzr), qyzkq.vicha("CreateFolderResponse"));
            serializers.Add(typeof(uvvee), olala.hchgp("CreateFolderPathResponse"));
            serializers.Add(typeof(ynjco), qcbxz.aatgb("DeleteFolderResponse"));
            serializers.Add(typeof(oziog), ciuzu.tpolt("EmptyFolderResponse"));
            serializers.Add(typeof(jhkcs), puoox.irdiz("UpdateFolderResponse"));
            serializers.Add(typeof(tqsme), icopo.lxuen("MoveFolderResponse"));
            serializers.Add(typeof(eszth), tejgm.yqrtf("CopyFolderResponse"));
            serializers.Add(typeof(aoang), nwkxb.ceepe("SubscribeResponse"));
            serializers.Add(typeof(bskfb), mujaf.yhfva("UnsubscribeResponse"));
            serializers.Add(typeof(lkotq), orkys.bcqzu("GetEventsResponse"));
            serializers.Add(typeof(ttpjn), dfipg.erpek("GetStreamingEventsResponse"));
            serializers.Add(typeof(jxcoi), wtjpj.kkbcx("SyncFolderHierarchyResponse"));
            serializers.Add(typeof(dwowt), gjemf.dazmk("SyncFolderItemsResponse"));
            serializers.Add(typeof(xhrxv), iojxi.xnsas("CreateManagedFolderResponse"));
            serializers.Add(typeof(yjdqg), pjdtx.yaoyi("GetItemResponse"));
            serializers.Add(typeof(maztt), iiipf.ypwwh("CreateItemResponse"));
            serializers.Add(typeof(wvcpu), oizwb.dnoeq("DeleteItemResponse"));
            serializers.Add(typeof(ybdht), vyyhs.fsxej("UpdateItemResponse"));
            serializers.Add(typeof(tyuqz), uosqm.uwkhl("UpdateItemInRecoverableItemsResponse"));
            // From here the element names do not end in Response; of these entries, only ylfei
            // (ServerVersionInfo) is read by Deserialize, from Header.
            serializers.Add(typeof(kopnp), vzsoe.lqani("MailboxCultureType"));
            serializers.Add(typeof(ylfei), dcbgb.hqgcg("ServerVersionInfo"));
            serializers.Add(typeof(nczix), baiae.nwgre("TimeZoneContextType"));
            serializers.Add(typeof(fqpkm), pthnn.zrpnz("ExchangeImpersonationType"));
            serializers.Add(typeof(loffy), yeaxv.hestp("RequestServerVersion"));
            serializers.Add(typeof(wnlqy), etktl.yddsq("ManagementRoleType"));
            serializers.Add(typeof(ueatv), wenyt.wotcm("DateTimePrecisionType"));
        }
    }
}
