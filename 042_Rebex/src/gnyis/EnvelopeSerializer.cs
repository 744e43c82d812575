/*
 * Reads SOAP-style XML envelopes from a stream, taking out a typed header and a typed body, and
 * separately pulls the fault code and message text from an error reply. Deserialize wraps the
 * stream in an XmlReader and hands it to ReadEnvelope. ReadEnvelope walks the nodes and sends the
 * subtree of each Header or Body element to a per-type serializer, looked up in a dictionary that
 * the constructor fills. ReadFault is static and builds its own instance only to reach the
 * traversal members inherited from xirwb. Both loops walk the nodes the same way: qlyhz and then
 * dspjo before the loop, rvymr and dspjo inside it, and kqgdt to decide whether to go on.
 */
namespace gnyis
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;

    internal class EnvelopeSerializer : xirwb
    {
        /// <summary>
        /// Maps a body or header type to the serializer that reads it; filled once per instance in
        /// the constructor and only read afterwards by ReadEnvelope.
        /// </summary>
        Dictionary<Type, xirwb> serializers;

        /// <summary>
        /// T must be one of the types added in the constructor, or the body lookup in ReadEnvelope
        /// throws. Disposing the StreamReader at the end also disposes the caller's stream.
        /// </summary>
        public T Deserialize<T>(Stream stream, out nneur header)
        {
            using (var reader = new StreamReader(stream))
            {
                var settings = new XmlReaderSettings();
                // With character checking off, characters outside the XML character range pass
                // through instead of raising an XmlException while reading.
                settings.CheckCharacters = false;
                // Ignore skips a DOCTYPE declaration; the default setting, Prohibit, would throw
                // when it meets one.
                settings.DtdProcessing = DtdProcessing.Ignore;
                using (var xmlReader = XmlReader.Create(reader, settings))
                {
                    return this.ReadEnvelope<T>(xmlReader, out header);
                }
            }
        }

        /// <summary>
        /// The header is left null when no Header element is met, and the body stays default(T)
        /// when no Body is met. If either element appears more than once, the last one read wins.
        /// Elements are matched by LocalName only, so any namespace prefix is accepted.
        /// </summary>
        public T ReadEnvelope<T>(XmlReader reader, out nneur header)
        {
            // The result of qlyhz decides whether dspjo runs once before the node loop starts.
            if (qlyhz(reader))
            {
                dspjo(reader);
            }
            header = null;

            T body = default(T);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Header":
                            // The header entry is cast to hdovk to reach vynbh. ReadSubtree gives
                            // it a reader confined to the Header element and its descendants.
                            header = ((hdovk)(serializers[typeof(nneur)])).vynbh(reader.ReadSubtree());
                            break;
                        case "Body":
                            // A missing entry for typeof(T) throws KeyNotFoundException. The
                            // object returned by ardcb is cast to T, so an entry registered under
                            // the wrong type throws InvalidCastException.
                            body = (T)(serializers[typeof(T)].ardcb(reader.ReadSubtree()));
                            break;
                    }
                }
                // rvymr is checked after every node, handled or not, before kqgdt decides whether
                // the loop continues.
                if (rvymr)
                {
                    dspjo(reader);
                }
            }
            while (kqgdt(reader));

            return body;
        }

        /// <summary>
        /// Either out value is null when neither of its two candidate elements appears. For
        /// example, a reply holding faultstring "A" and Message "B" yields message "B".
        /// </summary>
        public static void ReadFault(Stream stream, out string message, out string code)
        {
            string faultString = null;
            string faultCode = null;
            string responseCode = null;
            string responseMessage = null;
            using (var streamReader = new StreamReader(stream))
            {
                using (var reader = XmlReader.Create(stream))
                {
                    var serializer = new EnvelopeSerializer();
                    if (serializer.qlyhz(reader))
                    {
                        serializer.dspjo(reader);
                    }

                    do
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            var skip = false;
                            switch (reader.LocalName)
                            {
                                case "faultstring":
                                    // ReadElementContentAsString returns the text and moves the
                                    // reader past the end tag; it throws if the element holds
                                    // child elements.
                                    faultString = reader.ReadElementContentAsString();
                                    break;
                                case "faultcode":
                                    faultCode = reader.ReadElementContentAsString();
                                    break;
                                case "ResponseCode":
                                    responseCode = reader.ReadElementContentAsString();
                                    break;
                                case "Message":
                                    responseMessage = reader.ReadElementContentAsString();
                                    break;
                                default:
                                    // Any other element, such as the Envelope or Body wrappers,
                                    // falls through to the shared rvymr and dspjo step below.
                                    skip = true;
                                    break;
                            }

                            if (!skip)
                            {
                                // continue jumps straight to the kqgdt condition and skips the
                                // rvymr step, since the read above has already moved the reader
                                // onto the next node.
                                continue;
                            }
                        }
                        if (serializer.rvymr)
                        {
                            serializer.dspjo(reader);
                        }
                    }
                    while (serializer.kqgdt(reader));
                }
            }

            // ResponseCode and Message take precedence over the SOAP faultcode and faultstring. If
            // a reply has both ResponseCode X and faultcode Y, code is X; with only faultcode Y,
            // code is Y.
            code = responseCode ?? faultCode;
            message = responseMessage ?? faultString;
        }

        /// <summary>
        /// Passes "Envelope" to the base constructor. Each entry pairs a type with the result of a
        /// static call given an element name. Dictionary.Add throws ArgumentException on a repeated
        /// type, so each type can be listed only once. The table is rebuilt for every instance,
        /// including the one that ReadFault creates.
        /// </summary>
        public EnvelopeSerializer() : base("Envelope")
        {
            this.serializers = new Dictionary<Type, xirwb>();
            this.serializers.Add(typeof(syout), (xirwb)ifjph.tcuzq("GetImItemListResponse"));
            this.serializers.Add(typeof(ecnyy), (xirwb)azmhg.ghxfx("GetImItemsResponse"));
            this.serializers.Add(typeof(gwrhk), (xirwb)cwvlh.ovoav("RemoveContactFromImListResponse"));
            this.serializers.Add(typeof(fqqfk), (xirwb)pnvvh.zqfwl("RemoveDistributionGroupFromImListResponse"));
            this.serializers.Add(typeof(nkpbx), (xirwb)keuzl.xwafr("RemoveImGroupResponse"));
            this.serializers.Add(typeof(dzgvy), (xirwb)ukplu.vykob("SetImGroupResponse"));
            this.serializers.Add(typeof(nqwij), (xirwb)gmnuv.pursp("SetImListMigrationCompletedResponse"));
            this.serializers.Add(typeof(dlgqv), (xirwb)ydqxu.boiur("GetUserRetentionPolicyTagsResponse"));
            this.serializers.Add(typeof(axfgi), (xirwb)ofenf.kcuks("InstallAppResponse"));
            this.serializers.Add(typeof(vlsdw), (xirwb)tfntx.iasvn("UninstallAppResponse"));
            this.serializers.Add(typeof(mdqgi), (xirwb)yfrqq.mxtzc("DisableAppResponse"));
            this.serializers.Add(typeof(hotvj), (xirwb)ecpma.udrjc("GetAppMarketplaceUrlResponse"));
            this.serializers.Add(typeof(dbtjo), (xirwb)irukq.udzde("GetUserPhotoResponse"));
            this.serializers.Add(typeof(uddht), (xirwb)xblot.djyuv("GetRoomListsResponse"));
            this.serializers.Add(typeof(srqlp), (xirwb)cekfw.ejcpt("GetRoomsResponse"));
            this.serializers.Add(typeof(pafyx), (xirwb)wkvsb.jbzgf("FindMessageTrackingReportResponse"));
            this.serializers.Add(typeof(uqdrs), (xirwb)izftg.ocvyy("GetMessageTrackingReportResponse"));
            this.serializers.Add(typeof(ifrut), (xirwb)afwih.glwaj("FindConversationResponse"));
            this.serializers.Add(typeof(pxjbr), (xirwb)yxzhi.mbyua("ApplyConversationActionResponse"));
            this.serializers.Add(typeof(rqenk), (xirwb)ozjsc.pbryx("GetConversationItemsResponse"));
            this.serializers.Add(typeof(njzcq), (xirwb)tjxnx.vrgxa("FindPeopleResponse"));
            this.serializers.Add(typeof(jsoxp), (xirwb)jhmqh.rtqky("GetPersonaResponseMessage"));
            this.serializers.Add(typeof(hbdsv), (xirwb)clpjh.tedbt("GetInboxRulesResponse"));
            this.serializers.Add(typeof(jigmj), (xirwb)acdbd.yeqyx("UpdateInboxRulesResponse"));
            this.serializers.Add(typeof(mwuyj), (xirwb)nrbet.vtnqd("GetPasswordExpirationDateResponse"));
            this.serializers.Add(typeof(yhrms), (xirwb)mowtv.iejgw("GetSearchableMailboxesResponse"));
            this.serializers.Add(typeof(bbhws), (xirwb)kefdu.mlrwh("SearchMailboxesResponse"));
            this.serializers.Add(typeof(xygjo), (xirwb)wkgym.pgkoy("GetDiscoverySearchConfigurationResponse"));
            this.serializers.Add(typeof(kmgxj), (xirwb)mwyik.xzuco("GetHoldOnMailboxesResponse"));
            this.serializers.Add(typeof(uykeb), (xirwb)ffogr.fkqbs("SetHoldOnMailboxesResponse"));
            this.serializers.Add(typeof(qqjhg), (xirwb)ttcam.lzzjr("GetNonIndexableItemStatisticsResponse"));
            this.serializers.Add(typeof(odalk), (xirwb)pndyx.emehn("GetNonIndexableItemDetailsResponse"));
            this.serializers.Add(typeof(akfwx), (xirwb)efpjv.lldgq("MarkAllItemsAsReadResponse"));
            this.serializers.Add(typeof(kfqis), (xirwb)chizn.qqwym("MarkAsJunkResponse"));
            this.serializers.Add(typeof(szvuu), (xirwb)nnyqn.fwddc("GetAppManifestsResponse"));
            this.serializers.Add(typeof(ydjyd), (xirwb)qzkxg.uuwpl("AddNewImContactToGroupResponse"));
            this.serializers.Add(typeof(vzoeu), (xirwb)kwnxw.axxbi("AddNewTelUriContactToGroupResponse"));
            this.serializers.Add(typeof(viuby), (xirwb)rkpuv.mptgu("AddImContactToGroupResponse"));
            this.serializers.Add(typeof(cryww), (xirwb)hxdyf.lieow("RemoveImContactFromGroupResponse"));
            this.serializers.Add(typeof(clfqu), (xirwb)yhexl.efxtn("AddImGroupResponse"));
            this.serializers.Add(typeof(jogqm), (xirwb)wvghs.lbdkw("AddDistributionGroupToImListResponse"));
            this.serializers.Add(typeof(lindc), (xirwb)klwft.lmvrd("SendItemResponse"));
            this.serializers.Add(typeof(ckmre), (xirwb)bztfv.dmfly("MoveItemResponse"));
            this.serializers.Add(typeof(xsqgl), (xirwb)gjfdv.ksuwb("CopyItemResponse"));
            this.serializers.Add(typeof(qurrz), (xirwb)oiaat.evbds("ArchiveItemResponse"));
            this.serializers.Add(typeof(hxavk), (xirwb)fvhyw.vhkzg("CreateAttachmentResponse"));
            this.serializers.Add(typeof(fxznp), (xirwb)jzmsj.fltcm("DeleteAttachmentResponse"));
            this.serializers.Add(typeof(vokcz), (xirwb)rxtgz.mxbnq("GetAttachmentResponse"));
            this.serializers.Add(typeof(vqrwt), (xirwb)khncs.ahlpl("GetClientAccessTokenResponse"));
            this.serializers.Add(typeof(fpjsg), (xirwb)cwusd.pnngx("GetDelegateResponse"));
            this.serializers.Add(typeof(owcvi), (xirwb)psaro.vnflu("AddDelegateResponse"));
            this.serializers.Add(typeof(ltghl), (xirwb)zuuir.wnibd("RemoveDelegateResponse"));
            this.serializers.Add(typeof(jkcwo), (xirwb)mktke.mlunq("UpdateDelegateResponse"));
            this.serializers.Add(typeof(hptax), (xirwb)ohggk.acjep("CreateUserConfigurationResponse"));
            this.serializers.Add(typeof(zskgj), (xirwb)wmuvi.utcxr("DeleteUserConfigurationResponse"));
            this.serializers.Add(typeof(mkkef), (xirwb)aqayo.ksduh("GetUserConfigurationResponse"));
            this.serializers.Add(typeof(mvsnt), (xirwb)qdycf.azamo("UpdateUserConfigurationResponse"));
            this.serializers.Add(typeof(jyysz), (xirwb)dxlwg.yhtiy("GetUserAvailabilityResponse"));
            this.serializers.Add(typeof(ozjyk), (xirwb)kcveh.vjqqg("GetUserOofSettingsResponse"));
            this.serializers.Add(typeof(wjooz), (xirwb)gbxjh.zwrbx("SetUserOofSettingsResponse"));
            this.serializers.Add(typeof(bmfpr), (xirwb)kskul.dtjrt("GetServiceConfigurationResponse"));
            this.serializers.Add(typeof(axyno), (xirwb)regcd.qhdey("GetMailTipsResponse"));
            this.serializers.Add(typeof(awrpj), (xirwb)ifswp.zpthp("PlayOnPhoneResponse"));
            this.serializers.Add(typeof(lzjno), (xirwb)kkhhf.ckkzz("GetPhoneCallInformationResponse"));
            this.serializers.Add(typeof(fumbl), (xirwb)crevs.kdseo("DisconnectPhoneCallResponse"));
            this.serializers.Add(typeof(knnjk), (xirwb)yczor.tjzbz("GetSharingMetadataResponse"));
            this.serializers.Add(typeof(hdkpw), (xirwb)giczh.undjl("RefreshSharingFolderResponse"));
            this.serializers.Add(typeof(thnwn), (xirwb)brhwx.qgxdu("GetSharingFolderResponse"));
            this.serializers.Add(typeof(xpzch), (xirwb)etanh.nfdmw("SetTeamMailboxResponse"));
            this.serializers.Add(typeof(rnzcr), (xirwb)xxuwp.zfnrk("UnpinTeamMailboxResponse"));
            this.serializers.Add(typeof(wflly), (xirwb)jpzug.vbovo("ResolveNamesResponse"));
            this.serializers.Add(typeof(xunjr), (xirwb)tukbd.mzqmo("ExpandDLResponse"));
            this.serializers.Add(typeof(hybpd), (xirwb)erepj.dpfvw("GetServerTimeZonesResponse"));
            this.serializers.Add(typeof(sexgh), (xirwb)uxrqr.ammvs("FindFolderResponse"));
            this.serializers.Add(typeof(ogvtc), (xirwb)zujiz.atbec("FindItemResponse"));
            this.serializers.Add(typeof(xvori), (xirwb)bzrgg.ebxdf("GetFolderResponse"));
            this.serializers.Add(typeof(fxujj), (xirwb)xfzvn.dlkyn("UploadItemsResponse"));
            this.serializers.Add(typeof(pyagu), (xirwb)cdjgd.qdriv("ExportItemsResponse"));
            this.serializers.Add(typeof(sknys), (xirwb)teyht.hlail("ConvertIdResponse"));
            this.serializers.Add(typeof(xqmyy), (xirwb)mbubw.tygqh("CreateFolderResponse"));
            this.serializers.Add(typeof(ccqer), (xirwb)sjshf.rzruf("CreateFolderPathResponse"));
            this.serializers.Add(typeof(coyns), (xirwb)tiaku.qgdku("DeleteFolderResponse"));
            this.serializers.Add(typeof(ksxju), (xirwb)ejmwy.wazoy("EmptyFolderResponse"));
            this.serializers.Add(typeof(nflni), (xirwb)dqizn.xhbmq("UpdateFolderResponse"));
            this.serializers.Add(typeof(dkpzl), (xirwb)toabp.okwkj("MoveFolderResponse"));
            this.serializers.Add(typeof(dnara), (xirwb)whsku.amkcw("CopyFolderResponse"));
            this.serializers.Add(typeof(jplkm), (xirwb)ltycs.zxkss("SubscribeResponse"));
            this.serializers.Add(typeof(ovfjr), (xirwb)iyecl.qlnoh("UnsubscribeResponse"));
            this.serializers.Add(typeof(icasn), (xirwb)mchme.rcxim("GetEventsResponse"));
            this.serializers.Add(typeof(lslhl), (xirwb)ixmvs.sfpvj("GetStreamingEventsResponse"));
            this.serializers.Add(typeof(xrnbk), (xirwb)mhqjc.gtaft("SyncFolderHierarchyResponse"));
            this.serializers.Add(typeof(jduuf), (xirwb)okwvw.xbkvr("SyncFolderItemsResponse"));
            this.serializers.Add(typeof(ycjqc), (xirwb)snaql.hcxxs("CreateManagedFolderResponse"));
            this.serializers.Add(typeof(nnkdq), (xirwb)rilyu.reccq("GetItemResponse"));
            this.serializers.Add(typeof(dklpq), (xirwb)emikk.dltel("CreateItemResponse"));
            this.serializers.Add(typeof(olmmk), (xirwb)bvhza.fvise("DeleteItemResponse"));
            this.serializers.Add(typeof(gqixu), (xirwb)etiug.ttvbi("UpdateItemResponse"));
            this.serializers.Add(typeof(tlkxc), (xirwb)jeube.uocon("UpdateItemInRecoverableItemsResponse"));
            this.serializers.Add(typeof(nxxif), (xirwb)vbwwf.jxhyi("MailboxCultureType"));
            // This is the entry ReadEnvelope uses for the Header, and it is cast back to hdovk
            // there, so the object stored under nneur has to remain an hdovk.
            this.serializers.Add(typeof(nneur), (xirwb)hdovk.nqlfz("ServerVersionInfo"));
            this.serializers.Add(typeof(efgyh), (xirwb)cgdem.lrqcr("TimeZoneContextType"));
            this.serializers.Add(typeof(ycoan), (xirwb)idhai.htrwh("ExchangeImpersonationType"));
            this.serializers.Add(typeof(qrhyt), (xirwb)rhphp.ytrrh("RequestServerVersion"));
            this.serializers.Add(typeof(mpegr), (xirwb)ccbyp.heirw("ManagementRoleType"));
            this.serializers.Add(typeof(mpayj), (xirwb)mxlll.ddnux("DateTimePrecisionType"));
        }
    }
}
