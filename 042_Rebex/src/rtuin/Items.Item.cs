/*
 * Fills an rscrw item from an XML reader. pnnag walks nodes in a do-while loop and switches on
 * each node's local name. For each matched element it either reads the text and converts it into a
 * typed field, or hands the element's subtree to a nested parser held in one of the fields. Most
 * converted scalars also set a companion boolean to true, so a caller can tell a value taken from
 * the XML from a default. Repeated children are collected into lists and stored as arrays, while
 * extended properties are added to those the item already held.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace rtuin {

	/// <summary>
	/// Parser for rscrw items; the element name given to the constructor goes to the dlzjm base.
	/// </summary>
	internal class fehph: dlzjm<rscrw> {
		/// <summary>
		/// Get-or-create by key: returns the instance tjugs.dcvcu finds for the key, otherwise
		/// builds one named after the key.
		/// </summary>
		static public fehph geucr(string key) {
			fehph s=tjugs.dcvcu<fehph>(key);
			// A null lookup means nothing was found; the new instance is handed to tjugs.bxkbt so
			// a later call with the same key can find it instead of building another.
			if (s==null) {
				s=new fehph(key);
				tjugs.bxkbt(s);
			}
			return s;
		}

		private bwknf mimeContentParser;
		public fehph(string elementName) : base(elementName) {

		}

		/// <summary>
		/// Nested parser fields. Each is reassigned from its type's static factory, with the
		/// element name, right before it is used, so a field only holds the parser used most
		/// recently. Several fields serve more than one element name.
		/// </summary>
		private vmucm itemIdParser;
		private dxyhv folderIdParser;
		private ifjcs bodyParser;
		private wmtqk itemAttachmentParser;
		private arrkg fileAttachmentParser;
		private bkpwl headerParser;
		private nposf postReplyParser;
		private mrkeu acceptSharingParser;
		private iwxyv replyParser;
		private aariv addToCalendarParser;
		private adtuc suppressReceiptParser;
		private vmtbm proposeNewTimeParser;
		private rnjtp forwardParser;
		private cdcgw tentativeAcceptParser;
		private zuabc acceptParser;
		private qmkzn removeParser;
		private vsdhu replyAllParser;
		private kolql cancelCalendarParser;
		private qcsnx declineParser;
		private ecxcz extendedPropertyParser;
		private lgonx effectiveRightsParser;
		private ayhua flagParser;
		private rqobj entityExtractionParser;
		private jolvu retentionTagParser;
		private lbcxr rightsManagementParser;

		/// <summary>
		/// Reads nodes until xjgse returns false and writes whatever recognised children it meets
		/// into item. Elements it does not list are not stored. Fields for elements that never
		/// appear keep their previous values.
		/// </summary>
		public override void pnnag(System.Xml.XmlReader xml, rscrw item) {
			if (lbfyj(xml)) {
				kauyc(xml);
			}
			// Extended properties are built on a copy of item.ujrto rather than a fresh list, so
			// ones already on the item survive. A null ujrto starts an empty list.
			List<jraxh> extp;
			if (item.ujrto==null) {
				extp=new List<jraxh>();
			} else {
				extp=new List<jraxh>(item.ujrto);
			}
			// do-while, so the node the reader is on at entry is examined before xjgse is first
			// called.
			do {
				// Only element and attribute nodes are matched by name. Text, whitespace, end tags
				// and other node types fall straight through to the tmjpg check at the bottom.
				if ((xml.NodeType==XmlNodeType.Element) || (xml.NodeType==XmlNodeType.Attribute)) {
				switch (xml.LocalName) {
				case "MimeContent":
					// Complex children use one pattern. Get a parser for the element name, let
					// wfwje consume a reader scoped to just this subtree, then call bhzob with the
					// outer reader and the same name.
					mimeContentParser=bwknf.gilkn("MimeContent");
					item.fiatl=mimeContentParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "MimeContent");
					break;
				case "ItemId":
					itemIdParser=vmucm.kmnwk("ItemId");
					item.nxsox=itemIdParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "ItemId");
					break;
				case "ParentFolderId":
					folderIdParser=dxyhv.mkjol("ParentFolderId");
					item.fptyb=folderIdParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "ParentFolderId");
					break;
				case "ItemClass":
					// Text children use one pattern. Skip a self-closing element, Read once to
					// step onto the content, then take Value. If the open and close tags have
					// nothing between them, Read lands on the end tag, whose Value is an empty
					// string.
					if (xml.IsEmptyElement) break;
					xml.Read();
					string ItemClass;
					ItemClass=xml.Value;
					item.rjkil=ItemClass;
					break;
				case "Subject":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string Subject;
					Subject=xml.Value;
					item.jrvwu=Subject;
					break;
				case "Sensitivity":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string Sensitivity;
					Sensitivity=xml.Value;
					// The text is converted by mmtsy.ggrie, and jwcbm records that Sensitivity was
					// present. The flag is set only after the conversion returns, so if ggrie
					// throws, the flag stays as it was.
					item.fbizr=mmtsy.ggrie(Sensitivity);
					item.jwcbm=true;
					break;
				case "Body":
					bodyParser=ifjcs.arryi("Body");
					item.zkiwe=bodyParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "Body");
					break;
				case "Attachments":
					// A subtree reader stops at the end of Attachments. Per XmlReader.ReadSubtree,
					// reading it advances the outer reader too, so the outer reader should not be
					// moved directly until the subtree is finished.
					XmlReader attachments=xml.ReadSubtree();
					List<whhwc> attachList = new List<whhwc>();
					while (rzhry(attachments)) {
						// Tests the outer reader's node type. While the subtree reader is being
						// read, the outer reader sits on the same node, so this check sees the
						// current child.
						if (xml.NodeType==XmlNodeType.Element) {
							switch (attachments.LocalName) {
							case "ItemAttachment":
								itemAttachmentParser=wmtqk.nmzck("ItemAttachment");
								// Both attachment kinds are parsed by their own parser and cast to
								// whhwc so they share one list. Children with any other name are
								// left out.
								attachList.Add((whhwc)itemAttachmentParser.wfwje(attachments.ReadSubtree()));
								bhzob(xml, "ItemAttachment");
								break;
							case "FileAttachment":
								fileAttachmentParser=arrkg.ibrtp("FileAttachment");
								attachList.Add((whhwc)fileAttachmentParser.wfwje(attachments.ReadSubtree()));
								bhzob(xml, "FileAttachment");
								break;
							}
						}
						kauyc(attachments);
					}
					// The array replaces any previous attachments. A second Attachments element
					// would overwrite the first, unlike extended properties.
					item.cwnha=attachList.ToArray();
					break;
				case "DateTimeReceived":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string DateTimeReceived;
					DateTimeReceived=xml.Value;
					// Convert.ToDateTime parses with the current culture. A string carrying an
					// offset or a trailing Z comes back converted to local time. Text it cannot
					// parse throws FormatException.
					item.ndotj=System.Convert.ToDateTime(DateTimeReceived);
					item.nucnr=true;
					break;
				case "Size":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string Size;
					Size=xml.Value;
					// Convert.ToInt32 on the text, e.g. "2048" gives 2048. Non-numeric text throws
					// FormatException, and values beyond Int32 range throw OverflowException;
					// jsnqq is then left unset.
					item.mmshn=System.Convert.ToInt32(Size);
					item.jsnqq=true;
					break;
				case "Categories":
					XmlReader catReader=xml.ReadSubtree();
					List<string> catList = new List<string>();
					while (rzhry(catReader)) {
						if (xml.NodeType==XmlNodeType.Element) {
							switch (catReader.LocalName) {
							case "String":
								// Each String child contributes the text found by one Read, so
								// categories keep their document order.
								catReader.Read();
								string cat=catReader.Value;
								catList.Add(cat);
								break;
							}
						}
						kauyc(catReader);
					}
					item.ecglh=catList.ToArray();
					break;
				case "Importance":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string importance;
					importance=xml.Value;
					item.mqgah=jimbq.cbsld(importance);
					item.ixrqx=true;
					break;
				case "InReplyTo":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string inReplyTo;
					inReplyTo=xml.Value;
					item.eyogl=inReplyTo;
					break;
				case "IsSubmitted":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string isSubmitted;
					isSubmitted=xml.Value;
					// Convert.ToBoolean accepts only "true" or "false", ignoring case and
					// surrounding whitespace. XML-style "1" or "0" throws FormatException.
					item.vtjjg=System.Convert.ToBoolean(isSubmitted);
					item.xuxar=true;
					break;
				case "IsDraft":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string isDraft;
					isDraft=xml.Value;
					item.uhlsz=System.Convert.ToBoolean(isDraft);
					item.fewag=true;
					break;
				case "IsFromMe":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string isFromMe;
					isFromMe=xml.Value;
					item.rvuuz=System.Convert.ToBoolean(isFromMe);
					item.rldkl=true;
					break;
				case "IsResend":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string isResend;
					isResend=xml.Value;
					item.zimcp=System.Convert.ToBoolean(isResend);
					item.btsll=true;
					break;
				case "IsUnmodified":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string isUnmodified;
					isUnmodified=xml.Value;
					item.qfraa=System.Convert.ToBoolean(isUnmodified);
					item.qhppu=true;
					break;
				case "InternetMessageHeaders":
					XmlReader headers=xml.ReadSubtree();
					List<yfzdf> headerList = new List<yfzdf>();
					while (rzhry(headers)) {
						if (xml.NodeType==XmlNodeType.Element) {
							switch (headers.LocalName) {
							case "InternetMessageHeader":
								headerParser=bkpwl.clpqs("InternetMessageHeader");
                                headerList.Add(headerParser.wfwje(headers.ReadSubtree()));
								bhzob(xml, "InternetMessageHeader");
								break;
							}
						}
						kauyc(headers);
					}
					item.vsmri=headerList.ToArray();
					break;
				case "DateTimeSent":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string DateTimeSent;
					DateTimeSent=xml.Value;
					item.orsjb=System.Convert.ToDateTime(DateTimeSent);
					item.vivxg=true;
					break;
				case "DateTimeCreated":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string DateTimeCreated;
					DateTimeCreated=xml.Value;
					item.kjzbn=System.Convert.ToDateTime(DateTimeCreated);
					item.jndnf=true;
					break;
				case "ResponseObjects":
					// Each response-object child name has its own parser. Every result is cast to
					// igbpg and appended in document order; names not listed here are skipped.
					XmlReader _responseObjects=xml.ReadSubtree();
					List<igbpg> _responseObjectsT=new List<igbpg>();
					while (rzhry(_responseObjects)) {
						if (xml.NodeType==XmlNodeType.Element) {
							switch (_responseObjects.LocalName) {
							case "PostReplyItem":
								postReplyParser=nposf.hmete("PostReplyItem");
								_responseObjectsT.Add((igbpg)postReplyParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "PostReplyItem");
								break;
							case "AcceptSharingInvitation":
								acceptSharingParser=mrkeu.cbknl("AcceptSharingInvitation");
								_responseObjectsT.Add((igbpg)acceptSharingParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "AcceptSharingInvitation");
								break;
							case "ReplyToItem":
								replyParser=iwxyv.ippac("ReplyToItem");
								_responseObjectsT.Add((igbpg)replyParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "ReplyToItem");
								break;
							case "AddItemToMyCalendar":
								addToCalendarParser=aariv.briks("AddItemToMyCalendar");
								_responseObjectsT.Add((igbpg)addToCalendarParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "AddItemToMyCalendar");
								break;
							case "SuppressReadReceipt":
								suppressReceiptParser=adtuc.saktv("SuppressReadReceipt");
								_responseObjectsT.Add((igbpg)suppressReceiptParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "SuppressReadReceipt");
								break;
							case "ProposeNewTime":
								proposeNewTimeParser=vmtbm.cplax("ProposeNewTime");
								_responseObjectsT.Add((igbpg)proposeNewTimeParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "ProposeNewTime");
								break;
							case "ForwardItem":
								forwardParser=rnjtp.qjinb("ForwardItem");
								_responseObjectsT.Add((igbpg)forwardParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "ForwardItem");
								break;
							case "TentativelyAcceptItem":
								tentativeAcceptParser=cdcgw.pyvoi("TentativelyAcceptItem");
								_responseObjectsT.Add((igbpg)tentativeAcceptParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "TentativelyAcceptItem");
								break;
							case "AcceptItem":
								acceptParser=zuabc.tzhwh("AcceptItem");
								_responseObjectsT.Add((igbpg)acceptParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "AcceptItem");
								break;
							case "RemoveItem":
								removeParser=qmkzn.pyvqp("RemoveItem");
								_responseObjectsT.Add((igbpg)removeParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "RemoveItem");
								break;
							case "ReplyAllToItem":
								replyAllParser=vsdhu.zrjvu("ReplyAllToItem");
								_responseObjectsT.Add((igbpg)replyAllParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "ReplyAllToItem");
								break;
							case "CancelCalendarItem":
								cancelCalendarParser=kolql.gsmle("CancelCalendarItem");
								_responseObjectsT.Add((igbpg)cancelCalendarParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "CancelCalendarItem");
								break;
							case "DeclineItem":
								declineParser=qcsnx.ttumc("DeclineItem");
								_responseObjectsT.Add((igbpg)declineParser.wfwje(_responseObjects.ReadSubtree()));
								bhzob(xml, "DeclineItem");
								break;
							}
						}
						kauyc(_responseObjects);
					}
					// Replaces any earlier response objects with those collected from this
					// element.
					item.aqnsw=_responseObjectsT.ToArray();
					break;
				case "ReminderDueBy":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string reminderDueBy;
					reminderDueBy=xml.Value;
					item.zyfvf=System.Convert.ToDateTime(reminderDueBy);
					item.eicra=true;
					break;
				case "ReminderIsSet":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string reminderIsSet;
					reminderIsSet=xml.Value;
					item.uqhjm=System.Convert.ToBoolean(reminderIsSet);
					item.zdzku=true;
					break;
				case "ReminderNextTime":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string reminderNextTime;
					reminderNextTime=xml.Value;
					item.aqxou=System.Convert.ToDateTime(reminderNextTime);
					item.oefqa=true;
					break;
				case "ReminderMinutesBeforeStart":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string reminderMinutes;
					reminderMinutes=xml.Value;
					// Kept as raw text, with no numeric conversion and no presence flag.
					item.vtuzh=reminderMinutes;
					break;
				case "DisplayCc":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string displayCc;
					displayCc=xml.Value;
					item.totel=displayCc;
					break;
				case "DisplayTo":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string displayTo;
					displayTo=xml.Value;
					item.niocb=displayTo;
					break;
				case "HasAttachments":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string hasAttachments;
					hasAttachments=xml.Value;
					item.amtwi=System.Convert.ToBoolean(hasAttachments);
					item.pwsjh=true;
					break;
				case "ExtendedProperty":
					extendedPropertyParser=ecxcz.eeiei("ExtendedProperty");
					// Each ExtendedProperty element appends one entry, so repeated elements
					// accumulate instead of replacing each other.
					extp.Add(extendedPropertyParser.wfwje(xml.ReadSubtree()));
					bhzob(xml, "ExtendedProperty");
					break;
				case "Culture":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string culture;
					culture=xml.Value;
					item.cfcfe=culture;
					break;
				case "EffectiveRights":
					effectiveRightsParser=lgonx.pakgu("EffectiveRights");
					item.azfng=effectiveRightsParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "EffectiveRights");
					break;
				case "LastModifiedName":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string lastModifiedName;
					lastModifiedName=xml.Value;
					item.lvuvg=lastModifiedName;
					break;
				case "LastModifiedTime":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string lastModifiedTime;
					lastModifiedTime=xml.Value;
					item.xlykq=System.Convert.ToDateTime(lastModifiedTime);
					item.xexco=true;
					break;
				case "IsAssociated":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string isAssociated;
					isAssociated=xml.Value;
					item.duvlc=System.Convert.ToBoolean(isAssociated);
					item.bnlmz=true;
					break;
				case "WebClientReadFormQueryString":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string webClientReadFormQueryString;
					webClientReadFormQueryString=xml.Value;
					item.furpo=webClientReadFormQueryString;
					break;
				case "WebClientEditFormQueryString":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string webClientEditFormQueryString;
					webClientEditFormQueryString=xml.Value;
					item.noqwz=webClientEditFormQueryString;
					break;
				case "ConversationId":
					// The ItemId parser type is reused, asked for by the name ConversationId, and
					// its result goes to rlbrn instead of nxsox.
					itemIdParser=vmucm.kmnwk("ConversationId");
					item.rlbrn=itemIdParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "ConversationId");
					break;
				case "UniqueBody":
					// One body parser field serves Body, UniqueBody, NormalizedBody and TextBody.
					// Each request passes its own element name, and each result goes to a
					// different item field.
					bodyParser=ifjcs.arryi("UniqueBody");
					item.zehhh=bodyParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "UniqueBody");
					break;
				case "Flag":
					flagParser=ayhua.lzaqd("Flag");
					item.nixrr=flagParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "Flag");
					break;
				case "StoreEntryId":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string StoreEntryId;
					StoreEntryId=xml.Value;
					// The text is decoded as Base64 into a byte array, with no presence flag. Text
					// that is not valid Base64 throws FormatException.
					item.keyuz=System.Convert.FromBase64String(StoreEntryId);
					break;
				case "InstanceKey":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string InstanceKey;
					InstanceKey=xml.Value;
					item.awbuy=System.Convert.FromBase64String(InstanceKey);
					break;
				case "NormalizedBody":
					bodyParser=ifjcs.arryi("NormalizedBody");
					item.yejnf=bodyParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "NormalizedBody");
					break;
				case "EntityExtractionResult":
					entityExtractionParser=rqobj.szrtj("EntityExtractionResult");
					item.oqkyz=entityExtractionParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "EntityExtractionResult");
					break;
				case "PolicyTag":
					// PolicyTag and ArchiveTag share the jolvu parser type but land in upwks and
					// oulax respectively.
					retentionTagParser=jolvu.hfrtj("PolicyTag");
					item.upwks=retentionTagParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "PolicyTag");
					break;
				case "ArchiveTag":
					retentionTagParser=jolvu.hfrtj("ArchiveTag");
					item.oulax=retentionTagParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "ArchiveTag");
					break;
				case "RetentionDate":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string RetentionDate;
					RetentionDate=xml.Value;
					item.cejow=System.Convert.ToDateTime(RetentionDate);
					item.khalp=true;
					break;
				case "Preview":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string Preview;
					Preview=xml.Value;
					item.mwepa=Preview;
					break;
				case "RightsManagementLicenseData":
					rightsManagementParser=lbcxr.srvny("RightsManagementLicenseData");
					item.efrtb=rightsManagementParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "RightsManagementLicenseData");
					break;
				case "NextPredictedAction":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string NextPredictedAction;
					NextPredictedAction=xml.Value;
					// NextPredictedAction and GroupingAction go through the same converter,
					// bbqlf.moyyl, each with its own value and flag field.
					item.rljjh=bbqlf.moyyl(NextPredictedAction);
					item.inpoh=true;
					break;
				case "GroupingAction":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string GroupingAction;
					GroupingAction=xml.Value;
					item.chjpb=bbqlf.moyyl(GroupingAction);
					item.dklak=true;
					break;
				case "PredictedActionReasons":
					// Each PredictedActionReason child's text is passed through zgqxz.bgwvo, and
					// the results are stored as one array in gtxhi.
					XmlReader __PredictedActionReasons=xml.ReadSubtree();
					List<zryms> __PredictedActionReasonsT = new List<zryms>();
					while (rzhry(__PredictedActionReasons)) {
						if (xml.NodeType==XmlNodeType.Element) {
							switch (__PredictedActionReasons.LocalName) {
							case "PredictedActionReason":
								__PredictedActionReasons.Read();
								string predictedActionReason=__PredictedActionReasons.Value;
								__PredictedActionReasonsT.Add(zgqxz.bgwvo(predictedActionReason));
								break;
							}
						}
						kauyc(__PredictedActionReasons);
					}
					item.gtxhi=__PredictedActionReasonsT.ToArray();
					break;
				case "IsClutter":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string isClutter;
					isClutter=xml.Value;
					item.grnlr=System.Convert.ToBoolean(isClutter);
					item.nnorj=true;
					break;
				case "BlockStatus":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string blockStatus;
					blockStatus=xml.Value;
					// BlockStatus is read as a boolean, so text other than true or false throws as
					// with the other boolean fields.
					item.pbowm=System.Convert.ToBoolean(blockStatus);
					item.pnbac=true;
					break;
				case "HasBlockedImages":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string hasBlockedImages;
					hasBlockedImages=xml.Value;
					item.zyslu=System.Convert.ToBoolean(hasBlockedImages);
					item.xygtt=true;
					break;
				case "TextBody":
					bodyParser=ifjcs.arryi("TextBody");
					item.ntjdm=bodyParser.wfwje(xml.ReadSubtree());
					bhzob(xml, "TextBody");
					break;
				case "IconIndex":
					if (xml.IsEmptyElement) break;
					xml.Read();
					string iconIndex;
					iconIndex=xml.Value;
					// The text goes through nfmyr.iznma, and ejxki marks that IconIndex was
					// present.
					item.keoxg=nfmyr.iznma(iconIndex);
					item.ejxki=true;
					break;
				}
				}
				// Runs after every node, matched or not, and calls kauyc only when tmjpg is set.
				// xjgse then decides whether another node is processed.
				if (tmjpg) {
					kauyc(xml);
				}
			} while (xjgse(xml));
			// Always assigns: with no ExtendedProperty children the item gets back its earlier
			// entries, or an empty array if it had none.
			item.ujrto=extp.ToArray();
		}
	}
}
