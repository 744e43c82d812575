/*
 * Builds SOAP 1.1 envelopes. Serialize wraps a yuirn stream in a UTF-8 XmlWriter, and
 * WriteEnvelope emits Envelope, an optional Header with each nkijy header, and a Body with one
 * object. Header and body objects are written by serializers looked up in a static table keyed by
 * exact runtime type. The static constructor fills that table once before first use, and nothing
 * else adds to it. An object of an unregistered type therefore makes writing fail with
 * KeyNotFoundException.
 */
using System.Collections.Generic;
using System.Xml;
using System.Text;

namespace gnyis
{
	internal class SoapEnvelopeWriter 
	{
		/// <summary>
		/// Maps an object's runtime type to the mnolt that writes it. Keys are compared by exact
		/// Type, so a subclass of a registered type has no entry of its own.
		/// </summary>
		private static Dictionary<System.Type, mnolt> serializers;

		/// <summary>
		/// For a type not added in the static constructor this throws KeyNotFoundException rather
		/// than returning null. A missing registration therefore surfaces at the call in
		/// WriteEnvelope.
		/// </summary>
		public static mnolt GetSerializer(System.Type type)
		{
			return serializers[type];
		}

		/// <summary>
		/// Writes the whole envelope into stream and leaves it rewound to 0. Calling with no
		/// headers still passes an empty params array, not null, so an empty soap:Header element is
		/// written.
		/// </summary>
		public void Serialize(yuirn stream, object body, params nkijy[] headers)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			// Without a byte order mark, and with the XML declaration omitted below, the output
			// begins directly with the Envelope markup.
			settings.Encoding = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false);
			settings.OmitXmlDeclaration = true;
			// Disposing the writer flushes it. With the default CloseOutput of false, the stream
			// itself stays open for the rewind and later reads.
			using (XmlWriter xmlWriter = XmlWriter.Create(stream, settings))
			{
				WriteEnvelope(xmlWriter, body, headers);
			}
			// The rewind must follow the using block, because only after disposal are all buffered
			// bytes certain to be in the stream.
			stream.Position = 0L;
		}

		/// <summary>
		/// Also usable with a caller's own writer: it writes one complete envelope element and
		/// flushes, but does not close the writer. body must be non-null, because its runtime type
		/// picks the serializer.
		/// </summary>
		public void WriteEnvelope(XmlWriter writer, object body, params nkijy[] headers)
		{
			// This binds the soap prefix to the SOAP 1.1 envelope namespace. Header and Body,
			// opened with the same prefix and URI, need no further declaration.
			writer.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
			// Declares the xsi, m and t prefixes once on the root, so they are in scope for every
			// element written inside the envelope.
			writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
			writer.WriteAttributeString("xmlns", "m", null, "http://schemas.microsoft.com/exchange/services/2006/messages");
			writer.WriteAttributeString("xmlns", "t", null, "http://schemas.microsoft.com/exchange/services/2006/types");
			// Only an explicit null skips the Header element; an empty array still writes an empty
			// soap:Header.
			if (headers != null)
			{
				writer.WriteStartElement("soap", "Header", "http://schemas.xmlsoap.org/soap/envelope/");
				nkijy[] array = headers;
				// Headers are written in array order. A null entry throws NullReferenceException
				// at GetType, and a type with no entry throws KeyNotFoundException. In either case
				// the writer is left with Envelope and Header open.
				foreach (nkijy header in array)
				{
					// For example, an nxxif header is written by the serializer created for
					// MailboxCulture in the types namespace.
					GetSerializer(header.GetType()).dbwhm(writer, header);
				}
				writer.WriteEndElement();
			}
			// Body is written whether or not headers were, and it holds exactly one object.
			writer.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
			// The body's type chooses the serializer. An mhyvr body, for instance, is written by
			// the one created with "ConvertId" and the messages namespace URI.
			GetSerializer(body.GetType()).dbwhm(writer, body);
			// Closes Body and then Envelope, in the reverse of their opening order. Dropping
			// either call leaves the document unbalanced.
			writer.WriteEndElement();
			writer.WriteEndElement();
			// Pushes buffered output to the underlying stream. This matters when a caller keeps
			// its own writer open and reads the stream before disposing it.
			writer.Flush();
		}

		/// <summary>
		/// Runs once before the class is first used and fills the shared table. Each type may
		/// appear only once: Dictionary.Add throws ArgumentException on a repeated key. That would
		/// make the type initializer fail, and every later use of SoapEnvelopeWriter would throw
		/// TypeInitializationException.
		/// </summary>
		static SoapEnvelopeWriter()
		{
			serializers = new Dictionary<System.Type, mnolt>();
			// Entries through UpdateItemInRecoverableItems pair a type with a serializer created
			// from an element name and the messages namespace URI. That is the URI bound to the m
			// prefix on the envelope.
			serializers.Add(typeof(osgkd), fmxiu.dxxhp("GetImItemList", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(bvnsx), fgong.yygdw("GetImItems", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(gassr), iqpla.bpooc("RemoveContactFromImList", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(ygqte), mhmws.emldy("RemoveDistributionGroupFromImList", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(jywpz), mdxtv.rfkwy("RemoveImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(jtmtt), qfulz.nyfjt("SetImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(hepqd), oidsf.hyzkg("SetImListMigrationCompleted", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			// The table holds only what each factory returns. Adding a type means supplying a
			// serializer built with the matching element name and namespace, and the key must be
			// the exact class that will be passed in.
			serializers.Add(typeof(fkumu), mpftj.bfbmf("GetUserRetentionPolicyTags", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(zjaoy), kbune.zeqqt("InstallApp", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(lyrbp), tsfhr.violh("UninstallApp", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(qvpwd), bcmbz.ccbae("DisableApp", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(ooqbz), iqlse.ydgwz("GetAppMarketplaceUrl", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(lgldc), wudxy.hgjui("GetUserPhoto", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(huqkv), ockmw.oskot("GetRoomLists", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(faldh), awbtk.pvhqk("GetRooms", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(xakfm), fxebq.hwvad("FindMessageTrackingReport", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(nxfdy), urkvl.kjgku("GetMessageTrackingReport", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(nwlyo), ldfoa.toaac("FindConversation", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(lwdux), zhomi.klfeg("ApplyConversationAction", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(dqupm), fscao.fbqni("GetConversationItems", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(eblff), zanbh.sgwvv("FindPeople", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(ifbvk), evrerel.letlx("GetPersona", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(eufgl), jpvpb.qllsm("GetInboxRules", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(hkjyq), ythqi.mfobu("UpdateInboxRules", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(vygkw), hvyls.qrqlc("GetPasswordExpirationDate", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(qhmht), rgtqw.amply("GetSearchableMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(ifzae), jcyuf.kmupf("SearchMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(beypc), gqhwr.dcvzz("GetDiscoverySearchConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(sczty), apscc.tzsjp("GetHoldOnMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(lxxar), fehgs.nzavz("SetHoldOnMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(woolk), hlimx.nfsts("GetNonIndexableItemStatistics", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(wjddr), anqjs.stcfh("GetNonIndexableItemDetails", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(jcbok), jcndf.ageeu("MarkAllItemsAsRead", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(qtiuq), ebtik.atgsl("MarkAsJunk", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(pdcfq), vkkde.dukox("GetAppManifests", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(tpuup), srgrw.dnkpw("AddNewImContactToGroup", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(jdedb), ivwcy.sedtw("AddNewTelUriContactToGroup", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(iofek), nhcmr.ndsae("AddImContactToGroup", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(vbtnv), zgxrf.gsmvz("RemoveImContactFromGroup", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(pqzjl), uzshk.udftu("AddImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(snipg), abfxb.yhcjb("AddDistributionGroupToImList", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(zbblg), ifzjd.fsezl("SendItem", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(ggskw), jrwtt.glpad("MoveItem", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(oeqhb), gewon.srpyx("CopyItem", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(qiwbo), hjplv.nrknp("ArchiveItem", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(uxwod), lwcmo.xmwzv("CreateAttachment", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(tjkjt), rgbvp.qdqhd("DeleteAttachment", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(tomzb), qmjvv.abaif("GetAttachment", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(ifmio), hsmji.ncvqt("GetClientAccessToken", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(mmsht), nvpwn.kqlsc("GetDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(qugxh), dmnio.kdfiy("AddDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(xixqx), hrddz.zrksg("RemoveDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(yhqhg), wdrgc.naguf("UpdateDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(cyeys), vaggg.lrjqj("CreateUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(wyqmw), fyfxb.ubtyq("DeleteUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(bfrbb), ipdlu.fsvzi("GetUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(eqpmt), zrpph.crpnv("UpdateUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(yoxlu), ukmtg.ifsim("GetUserAvailabilityRequest", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(erodt), mudyk.dvtqe("GetUserOofSettingsRequest", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(xxirt), bssxg.cbuvi("SetUserOofSettingsRequest", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(sclvz), llndt.aldul("GetServiceConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(sytzp), bfyhq.dclsi("GetMailTips", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(jtntv), hbeaw.dakmg("PlayOnPhone", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(rhwmq), iffqh.wdkho("GetPhoneCallInformation", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(iyesh), ejvjc.ttxtd("DisconnectPhoneCall", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(xrzqi), lacsw.jrpei("GetSharingMetadata", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(dfucr), mdjda.qnvmb("RefreshSharingFolder", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(lhhzo), azbah.otfbd("GetSharingFolder", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(ktnag), vtdao.nckcj("SetTeamMailbox", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(fdjrm), ssgqo.jcjky("UnpinTeamMailbox", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(omwbm), fdlwr.wztip("ResolveNames", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(dhilo), nuprc.daeki("ExpandDL", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(pudsw), pxstt.pyimm("GetServerTimeZones", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(elzfk), itsdi.dzagw("FindFolder", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(ktqcp), hfvbs.viqia("FindItem", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(xeoxy), kpfgi.enuaj("GetFolder", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(pxafb), oxzgg.dkfmh("UploadItems", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(fbhtc), obqop.pokbc("ExportItems", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(mhyvr), pkbrf.mxfjl("ConvertId", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(dtlwk), jrddc.gclpw("CreateFolder", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(jfcrg), hrjhu.ihacj("CreateFolderPath", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(jcdwk), maags.qadmk("DeleteFolder", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(olgyx), qjqvo.izahg("EmptyFolder", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(mmbou), kzxkd.tcwvs("UpdateFolder", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(nfsfx), cwenl.yibro("MoveFolder", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(inlsv), tljoj.uxfam("CopyFolder", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(ggdnq), hbtqp.tjdry("Subscribe", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(oldky), epkuj.ftdwr("Unsubscribe", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(uimze), opqng.vsajj("GetEvents", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(dbbfi), evfll.iucyh("GetStreamingEvents", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(qpfca), mxzsl.tjmiy("SyncFolderHierarchy", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(zosgq), kxtwf.fkhwk("SyncFolderItems", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(ovxlu), ofipk.wdtax("CreateManagedFolder", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(uomdl), vqblu.wttam("GetItem", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(sgdpr), bkndr.jlqgm("CreateItem", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(qntgk), gzxhs.ocyoi("DeleteItem", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(eahrn), evapb.coziq("UpdateItem", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			serializers.Add(typeof(vemlc), qckol.zxtdx("UpdateItemInRecoverableItems", "http://schemas.microsoft.com/exchange/services/2006/messages"));
			// From MailboxCulture on, serializers use the types namespace URI, which the envelope
			// binds to t. nxxif is also the type MailboxCultureReader fills, so the same class is
			// both written here and read there.
			serializers.Add(typeof(nxxif), boihr.inmko("MailboxCulture", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(nneur), ukvit.rrrqm("ServerVersionInfo", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(efgyh), mqkcn.vbqxs("TimeZoneContext", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(ycoan), ddauk.qqwec("ExchangeImpersonation", "http://schemas.microsoft.com/exchange/services/2006/types"));
			// Header and body objects share this one table. The same GetSerializer lookup serves
			// both the Header loop and the Body write, so a registered type can be written in
			// either place.
			serializers.Add(typeof(qrhyt), upfut.tzvrj("RequestServerVersion", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(mpegr), nobfn.ypzux("ManagementRoleType", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(mpayj), drnsn.fdmvw("DateTimePrecisionType", "http://schemas.microsoft.com/exchange/services/2006/types"));
			// An object is found only under its own runtime type. No lookup falls back to another
			// entry, such as the one registered for "Item".
			serializers.Add(typeof(zlqah), hqxhl.oueyw("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(smong), nwvkq.efoyq("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(czgpg), wmcqe.xalze("AcceptSharingInvitation", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(elqod), tsmxh.clwvl("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(dzodi), elsario.udjqi("Message", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(lxznl), pisgw.rsrki("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(picly), akfry.xlgpt("PostReplyItem", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(qjkyg), umpwo.rdtwk("RemoveItem", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(bpzbg), rymmp.lxaer("ReplyAllToItem", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(bcbhw), kvpcx.vhuco("ReplyToItem", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(tlsoz), ipquz.ejszg("SuppressReadReceipt", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(wmlvz), rdydt.sreus("Task", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(vokuq), tsixf.nevgy("TentativelyAcceptItem", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(dcqtc), grzyu.mahjv("Contact", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(cgzrc), afulm.dpcdi("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(cogbi), nxwvq.jotgk("CancelCalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(kcchl), mgdjy.ewqcy("DeclineItem", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(adldq), swuub.jqoqx("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(qpfbq), caqfv.csqwb("ForwardItem", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(dudxb), moyuc.fneju("Item", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(aubtc), ydhzo.lopnl("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types"));
			serializers.Add(typeof(rmtkg), mmiol.mdmhv("AcceptItem", "http://schemas.microsoft.com/exchange/services/2006/types"));
		}
    }
}
