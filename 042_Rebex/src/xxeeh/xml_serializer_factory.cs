/*
 * Turns request objects into SOAP envelopes and provides base classes for reading objects back
 * from XML. SerializerFactory finds a serializer in a static table keyed by each object's exact
 * runtime type, then writes the header objects and the body object inside a SOAP 1.1 Envelope,
 * Header and Body. XmlDeserializer provides the reader-positioning steps that derived readers call
 * in a fixed order: MoveToElement, then MoveNext, then a loop that runs while CanContinue is true.
 * XmlDeserializer<T> creates a new T and passes it to the abstract ReadInto, where a derived
 * reader such as CharacterSetDeserializer fills it. A small extension method reads element text as
 * a UTC DateTime.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using xxeeh;
using zkgda;

namespace xxeeh {
	#region Serializer Factory

	/// <summary>
	/// Manages a set of serializers.
	/// </summary>
	internal class SerializerFactory {
		/// <summary>
		/// Static table shared by every SerializerFactory instance, keyed by exact runtime Type. A
		/// subclass of a registered type finds no entry, because the lookup uses the dictionary
		/// indexer and does not walk base types. Each value is built from an element local name and
		/// a namespace: operation elements use the messages namespace and header or item elements
		/// use the types namespace. A duplicate key in this initializer would throw from the
		/// collection initializer's Add during type initialization, so the factory could not be
		/// used at all.
		/// </summary>
		static Dictionary<Type, zwemy> serializers = new Dictionary<Type, zwemy> {
			{ typeof(oopqg), kljkc.gnfwv("GetImItemList", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(qvocs), zmhzm.pjufn("GetImItems", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(wpfnk), hgqom.qgbtn("RemoveContactFromImList", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(adsiz), zrbbc.gonfm("RemoveDistributionGroupFromImList", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ymxma), ofwjt.wjzqu("RemoveImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(jjhnr), vijsf.onvax("SetImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(dxtgz), ccfxa.iazrl("SetImListMigrationCompleted", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(pmjpm), epdvo.buqtr("GetUserRetentionPolicyTags", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(prnxm), xnkil.ovjot("InstallApp", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(kpmvz), vpekk.cnqdw("UninstallApp", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(gvikn), esutd.smdbi("DisableApp", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(rzhsv), xqjjy.vthqh("GetAppMarketplaceUrl", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(lpyln), ibmud.ailmc("GetUserPhoto", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(asrun), elbau.xljuc("GetRoomLists", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ktnsj), ktiwf.kcppe("GetRooms", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ogsfb), opxsz.rohqd("FindMessageTrackingReport", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(obncx), lefhw.inwsm("GetMessageTrackingReport", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(lydow), wywdl.sduom("FindConversation", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(tccnh), ojsjb.xmfhj("ApplyConversationAction", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(edybg), ouoyt.fwytq("GetConversationItems", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(hetly), pwnjk.qjruq("FindPeople", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(vnnpx), hcvvf.qfsua("GetPersona", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(vqizs), czzwt.ohmpk("GetInboxRules", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(atcgs), whbfz.omqnl("UpdateInboxRules", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(jwxqi), miyka.rsnmm("GetPasswordExpirationDate", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(bdbuh), quoff.hbgxv("GetSearchableMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(narch), dntjg.kdylo("SearchMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(egaem), jlopv.hujwq("GetDiscoverySearchConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(xlvyf), zgjgf.noqxk("GetHoldOnMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ozwgo), qgcgw.dfcxc("SetHoldOnMailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(gqsha), irzft.rvoai("GetNonIndexableItemStatistics", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(kmnif), jbggp.liboy("GetNonIndexableItemDetails", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(rkvzg), apdvy.frbhi("MarkAllItemsAsRead", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(hmvyf), nqlnp.iovli("MarkAsJunk", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ptfkm), iatto.ncfjn("GetAppManifests", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(zygvn), ttlgu.rojxh("AddNewImContactToGroup", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(swwwt), fhsng.nuodt("AddNewTelUriContactToGroup", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(uepej), xqdef.oxkrv("AddImContactToGroup", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(tdwvp), mrbdx.prinf("RemoveImContactFromGroup", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(popbx), gqqgy.cgyxn("AddImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(fjoxq), akowf.doszw("AddDistributionGroupToImList", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(gdavw), lhpln.ayvta("SendItem", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(aoqdn), yzolo.zuwor("MoveItem", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(idtgu), pohda.wwsxf("CopyItem", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ppjfw), cxwvx.ogqaf("ArchiveItem", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(hwdsa), hgqva.wqzdn("CreateAttachment", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(gfsau), qedbm.ipgib("DeleteAttachment", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(dckqa), oftha.pwpid("GetAttachment", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(inedx), dhxsi.ghlrf("GetClientAccessToken", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(mmxxx), eeqkg.ojqmv("GetDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(eltol), xcqhs.fpzxx("AddDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(epuol), rvamp.zmgpc("RemoveDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(mkoul), qlana.rxptl("UpdateDelegate", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ybdqt), sbwkz.dcyzz("CreateUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(iplpq), taapa.scuqg("DeleteUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(zkmqo), wmjnm.fngdz("GetUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(lhohf), aqmfa.pxlur("UpdateUserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(xnbqs), fzfma.ydakp("GetUserAvailabilityRequest", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(tfsto), dchqr.dfovg("GetUserOofSettingsRequest", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(yuzen), oovjv.irbem("SetUserOofSettingsRequest", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(mixco), akaac.ehojf("GetServiceConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(vyfup), yvtzr.bxstk("GetMailTips", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(lxwrs), wmtep.tkkzd("PlayOnPhone", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(fffhk), qfcpy.diori("GetPhoneCallInformation", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(yhbnd), fjhoj.lunwe("DisconnectPhoneCall", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ulaxg), tpwvr.xrhtj("GetSharingMetadata", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(hlhmv), gevoa.xqhia("RefreshSharingFolder", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ssydo), xipoj.stlsq("GetSharingFolder", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ehlpz), jkeqe.cbktn("SetTeamMailbox", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(hgcpx), jsrua.drqgx("UnpinTeamMailbox", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(iyrba), jdpfa.adius("ResolveNames", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(zlbed), ohetw.dtapz("ExpandDL", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(daxod), zyutl.jejih("GetServerTimeZones", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(dnaeu), mzjhs.lzjxw("FindFolder", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(hotiv), anbtj.njdxa("FindItem", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(rqqdy), mcnre.taodb("GetFolder", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(kobqx), xtftn.rizer("UploadItems", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(gdjgj), gijda.vnvfh("ExportItems", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(rkpap), sasae.fqkpr("ConvertId", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(gkqeo), urdwk.opvcs("CreateFolder", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(egsbn), sjybc.ecsvj("CreateFolderPath", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(xvbnr), iioia.rlfqa("DeleteFolder", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(hfuru), xnnpe.eqaap("EmptyFolder", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(bzfsn), bkyzi.qjxoh("UpdateFolder", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(gakck), eosxs.opyiq("MoveFolder", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(yhbda), gjyvl.clrhu("CopyFolder", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(idvkk), jfvme.eviwe("Subscribe", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(szzat), pjaiq.ynxsg("Unsubscribe", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ubfck), tijig.ojkfz("GetEvents", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(qmshb), exuhy.qtbbj("GetStreamingEvents", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ojdnm), vtbgm.yrchq("SyncFolderHierarchy", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(zsrlv), ihzec.uqequ("SyncFolderItems", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(eioai), muabv.uwgza("CreateManagedFolder", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(agcuq), qhvwf.rnuyj("GetItem", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(ojuwv), dwecp.ketmk("CreateItem", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(fwtbb), ceyot.wcqfh("DeleteItem", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(sxmuw), bbxpp.dqztw("UpdateItem", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(hxxpk), ztrxq.xftgu("UpdateItemInRecoverableItems", "http://schemas.microsoft.com/exchange/services/2006/messages") },
			{ typeof(kopnp), xcobe.pidyx("MailboxCulture", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(ylfei), ambpm.phwwo("ServerVersionInfo", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(nczix), deixg.usmal("TimeZoneContext", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(fqpkm), guyzu.ucxvu("ExchangeImpersonation", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(loffy), ccgdk.mtjgy("RequestServerVersion", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(wnlqy), amnkr.drdqo("ManagementRoleType", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(ueatv), azqzh.hmnez("DateTimePrecisionType", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(irumf), eipfk.cenfx("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(dybqz), nvtjf.iawni("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(xhqmc), odvwd.vywxx("AcceptSharingInvitation", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(msecg), rnjxc.xyonx("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(rashe), jpyox.ylsow("Message", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(wdzal), ueduw.fliws("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(jeyjs), rifpm.dqdcc("PostReplyItem", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(wlnkq), jergb.jpqup("RemoveItem", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(jlgia), pfcdo.sbcut("ReplyAllToItem", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(jivnb), ostrb.kkjre("ReplyToItem", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(xwugn), ffeqq.mafqp("SuppressReadReceipt", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(oaeqb), frmye.utxxt("Task", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(gohie), zeirc.btqre("TentativelyAcceptItem", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(efkpy), wrroz.pnarl("Contact", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(vqcec), ldjzd.azecv("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(huhlx), dfgmv.olidu("CancelCalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(zwcur), tpsnm.vnxwx("DeclineItem", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(seond), htqhl.eabkk("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(ztror), brvfu.wdhxi("ForwardItem", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(urqow), elxgq.ipswf("Item", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(gxgzt), teibs.eyhqf("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types") },
			{ typeof(kvutg), gddag.fhbuj("AcceptItem", "http://schemas.microsoft.com/exchange/services/2006/types") },
		};

		/// <summary>
		/// Gets the serializer for the specified object type.
		/// </summary>
		public static zwemy GetSerializer(Type type) =>
			serializers[type];

		/// <summary>
		/// Serializes the specified object to the specified <see cref="StringBuilder"/>.
		/// </summary>
		public void Serialize(StringBuilder output, object body, params acrjr[] headers) {
			// Omitting the declaration makes the output start directly with the Envelope element.
			// UTF8Encoding(false) means no byte-order mark is requested.
			XmlWriterSettings settings = new XmlWriterSettings {
				Encoding = new UTF8Encoding(false),
				OmitXmlDeclaration = true,
			};

			// Disposing the writer closes any elements still open and flushes them into the
			// StringBuilder. The builder itself stays usable after the using block ends.
			using (var writer = XmlWriter.Create(output, settings))
				Serialize(writer, body, headers);
		}

		/// <summary>
		/// Serializes the specified object to the specified <see cref="XmlWriter"/>.
		/// </summary>
		public void Serialize(XmlWriter writer, object body, params acrjr[] headers) {
			// Opens the root element and binds the soap prefix to the SOAP 1.1 envelope namespace.
			// Header and Body below reuse the same prefix and namespace.
			writer.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
			// Declares the xsi prefix on the root, so any descendant that writes schema-instance
			// attributes can resolve to it without redeclaring it.
			writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
			// Declares the m prefix for the messages namespace, which the operation entries in the
			// serializer table use, once at the root so nested elements can resolve to it.
			writer.WriteAttributeString("xmlns", "m", null, "http://schemas.microsoft.com/exchange/services/2006/messages");
			// Declares the t prefix for the types namespace, which the header and item entries
			// use, so nested elements in that namespace can share it.
			writer.WriteAttributeString("xmlns", "t", null, "http://schemas.microsoft.com/exchange/services/2006/types");
			// headers is a params array, so a call that passes no headers gets an empty array, not
			// null. In that case an empty soap:Header element is still written. The Header is
			// skipped only when a caller passes null explicitly.
			if (headers != null) {
				// The Header has to come before the Body inside the Envelope, so it is written
				// first.
				writer.WriteStartElement("soap", "Header", "http://schemas.xmlsoap.org/soap/envelope/");

				// Headers are written in array order. Each one picks its serializer from its own
				// runtime type, so headers of different types can be mixed in one call.
				foreach (var header in headers) {
					// An unregistered header type makes the indexer throw KeyNotFoundException,
					// and a null element makes GetType throw. Either exception leaves the Envelope
					// and Header already written but not closed.
					GetSerializer(header.GetType()).rckvu(writer, header);
				}

				// Closes soap:Header before Body opens; without it the Body would be nested inside
				// the Header.
				writer.WriteEndElement();
			}

			// The Body is always written, even when no headers are given.
			writer.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
			// body must be non-null and of a type that is in the table. Otherwise GetType or the
			// dictionary indexer throws after the envelope has been partly written.
			GetSerializer(body.GetType()).rckvu(writer, body);
			// Closes soap:Body. The next WriteEndElement then closes the Envelope, so these two
			// calls must stay in this order.
			writer.WriteEndElement();
			// Closes the root Envelope element.
			writer.WriteEndElement();
			// Flush pushes buffered output to the target. This matters when the caller owns the
			// writer and will not dispose it right away; the StringBuilder overload also disposes
			// the writer.
			writer.Flush();
		}
	}

	#endregion

	#region xml_extensions

	/// <summary>
	/// Extension methods that add typed reads to XmlReader.
	/// </summary>
	internal static class XmlReaderExtensions {
		/// <summary>
		/// Parses the current content as a date-time with an offset and converts it to UTC. For
		/// example, 10:00 with offset +02:00 becomes 08:00 with DateTimeKind.Utc. Content without a
		/// valid date-time makes ReadContentAsDateTimeOffset throw.
		/// </summary>
		public static DateTime ReadContentAsUtcDateTime(this XmlReader reader) =>
			reader.ReadContentAsDateTimeOffset().UtcDateTime;
	}

	/// <summary>
	/// Reads objects from an XML data source.
	/// </summary>
	internal abstract class XmlDeserializer {
		/// <summary>
		/// Gets a value indicating whether an element name is set.
		/// </summary>
		public bool HasElementName =>
			ElementName != null && ElementName.Length > 0;

		/// <summary>
		/// Gets or sets the name of the element this deserializer will read.
		/// </summary>
		public string ElementName { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlDeserializer"/> class with an element name
		/// to look for in the XML data source.
		/// </summary>
		/// <param name="elementName">The name of the element this deserializer will read.</param>
		public XmlDeserializer(string elementName) =>
			ElementName = elementName;

		/// <summary>
		/// Moves the the specified XML reader to the correct element.
		/// </summary>
		/// <param name="reader">The XML reader to move.</param>
		/// <returns>True if the XML reader positioned on the correct element; false if no element name is set.</returns>
		public bool MoveToElement(XmlReader reader) {
			// A null or empty ElementName means there is nothing to search for. In that case the
			// method returns false and does not move the reader.
			var hasName = HasElementName;
			if (!hasName)
				return false;

			// Only the local name is compared, so the namespace is ignored. The loop stops on any
			// node with that name, which could be an element, an end element or an attribute. If
			// the reader is already on such a node, it does not move at all.
			while (reader.LocalName != ElementName) {
				// Read advances one node in document order. It never skips subtrees, so a matching
				// name at any depth ends the search.
				reader.Read();
				// When the document runs out before a match, the method throws XmlException with a
				// message formatted with the element name, rather than returning false. Callers
				// can therefore treat a true result as the only normal outcome.
				if (reader.EOF) throw new XmlException(ujacn.ovpqj("Element {0} was not found.", ElementName));
			}

			// The reader is now on a node whose local name equals ElementName.
			return true;
		}

		/// <summary>
		/// Moves the specified XML reader to the next attribute, or to the next node
		/// when no further attribute is available.
		/// </summary>
		/// <param name="reader">The XML reader to move.</param>
		public void MoveNext(XmlReader reader) {
			// On an element with attributes, the first call moves to the first attribute and later
			// calls move through the remaining ones. When MoveToNextAttribute returns false, the
			// code falls back to Read. Attributes are therefore visited one at a time before the
			// element's content, which is how CharacterSetDeserializer can see a CharacterSet
			// attribute and then the text content.
			var movedToAttribute = false;
			if (reader.HasAttributes)
				movedToAttribute = reader.MoveToNextAttribute();
			// Read moves on in document order. When the reader is on the last attribute, this
			// moves it past the owning element into its content.
			if (!movedToAttribute)
				reader.Read();
		}

		/// <summary>
		/// Moves the specified XML reader past all attributes of the element
		/// when it is positioned on that element.
		/// </summary>
		/// <param name="reader">The XML reader to move.</param>
		/// <param name="elementName">The name of the element being read.</param>
		public void SkipAttributes(XmlReader reader, string elementName) {
			// Returns without doing anything unless the reader is on an element start tag. End
			// tags, text nodes and attributes are left where they are.
			if (reader.NodeType != XmlNodeType.Element)
				return;

			// Returns without doing anything when the element is not the one named, so calling
			// this on the wrong element never moves the reader.
			if (reader.LocalName != elementName)
				return;

			// Leaves the reader on the last attribute, or on the element itself when it has none,
			// because MoveToNextAttribute does not move when it returns false. The next Read then
			// enters the element's content.
			while (reader.MoveToNextAttribute()) { }
		}

		/// <summary>
		/// Checks if another element is available for deserialization.
		/// </summary>
		/// <param name="reader">The XML reader to check.</param>
		public bool CanRead(XmlReader reader) =>
			!reader.EOF;

		/// <summary>
		/// Checks whether an element name is set and the specified XML reader
		/// has not reached the end of file.
		/// </summary>
		/// <param name="reader">The XML reader to check.</param>
		public bool CanContinue(XmlReader reader) {
			// Derived readers use this as their loop condition. With no element name it is false,
			// so a do-while loop such as the one in CharacterSetDeserializer runs its body exactly
			// once.
			var hasName = HasElementName;
			// EOF ends the loop even when a name is set. This keeps derived loops from reading
			// past the end of the document.
			if (!hasName || reader.EOF)
				return false;
			// A name is set and data remains, so the caller may read another node.
			return true;
		}

		/// <summary>
		/// Reads the object from the specified XML reader.
		/// </summary>
		/// <param name="reader">The XML reader to read from.</param>
		public virtual object ReadObject(XmlReader reader) {
			// The non-generic base cannot create an object. Only XmlDeserializer<T> overrides
			// this, so calling it on any other subclass is rejected.
			throw new InvalidOperationException("This type cannot be used to direct deserialization.");
		}
	}

	/// <summary>
	/// Reads specific objects from an XML data source.
	/// </summary>
	/// <typeparam name="T">The type of objects to be read.</typeparam>
	internal abstract class XmlDeserializer<T> : XmlDeserializer where T : new() {
		/// <summary>
		/// Initializes a new instance of the <see cref="XmlDeserializer{T}"/> class with an element name
		/// to look for in the XML data source.
		/// </summary>
		/// <param name="elementName">The name of the element this deserializer will read.</param>
		public XmlDeserializer(string elementName) : base(elementName) { }

		/// <summary>
		/// Lets code that only holds the non-generic base create an object. When T is a value type,
		/// the result is boxed.
		/// </summary>
		public override object ReadObject(XmlReader reader) =>
			Read(reader);

		/// <summary>
		/// Creates the target and fills it, so the caller always gets a new object. If ReadInto
		/// matches nothing, that object keeps the values its parameterless constructor gave it.
		/// </summary>
		public T Read(XmlReader reader) {
			// The new() constraint on T is what allows this call. It also means every registered
			// type needs a public parameterless constructor.
			T result = new T();
			// ReadInto positions the reader itself. If it throws, the partly filled object is
			// never returned.
			ReadInto(reader, result);
			// Returns the filled object; Read keeps no reference to it, so each call produces a
			// separate object.
			return result;
		}

		/// <summary>
		/// Implementations receive an existing target and are expected to call MoveToElement, then
		/// MoveNext, and then loop while CanContinue is true, as CharacterSetDeserializer does.
		/// Taking the target as a parameter lets a caller fill an object it already has as well as
		/// one created by Read.
		/// </summary>
		public abstract void ReadInto(XmlReader reader, T target);
	}
	#endregion
}
