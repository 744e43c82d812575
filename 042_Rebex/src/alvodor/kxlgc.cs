/*
 * Reads XML into item objects. kxlgc walks a sequence of item elements and appends one parsed
 * object per recognised element name to heegj.vvqec. uzjzb fills a single svmgk from its child
 * elements. Both walk the reader with the same loop shape from the loqhh base: an optional uzcoh
 * call, then a do-while driven by ovvrv with a uzcoh call after each pass when ibdvv is set,
 * dispatching on the current node's local name. Structured children are passed to a per-type
 * serializer, fetched by element name and given a ReadSubtree reader; text-only elements are
 * converted in place with System.Convert or small parsing helpers.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace alvodor
{
/// <summary>
/// Collects the item list. The element name of each child chooses which item serializer parses it,
/// and the same name is the key used to fetch that serializer.
/// </summary>
internal class kxlgc: loqhh<heegj>
{
/// <summary>
/// Each field holds the serializer fetched for the most recent element of its kind. Every case
/// reassigns its field right before use, so the only thing that outlives an element is the last
/// reference.
/// </summary>
eumfk postReplyItemSerializer;
ldrgg acceptSharingInvitationSerializer;
kyaxb acceptItemSerializer;
sfjmo cancelCalendarItemSerializer;
qguey replyAllToItemSerializer;
xsqfp declineItemSerializer;
nncvy distributionListSerializer;
htpbu forwardItemSerializer;
uzjzb itemSerializer;
zwrys meetingCancellationSerializer;
ixbnk meetingMessageSerializer;
jzurz meetingRequestSerializer;
vqorc meetingResponseSerializer;
xrjgb messageSerializer;
jbber postItemSerializer;
trosp removeItemSerializer;
kniuo tentativelyAcceptItemSerializer;
rcxwz calendarItemSerializer;
pdxic contactSerializer;
eizuk suppressReadReceiptSerializer;
ynjvu taskSerializer;
mrlfx replyToItemSerializer;
	/// <summary>
	/// Asks nddso.peips for an instance under this name. Only when that returns null is a new kxlgc
	/// constructed and handed to nddso.qovip before being returned.
	/// </summary>
	public static kxlgc blfuk(string name)
	{
		kxlgc serializer = nddso.peips<kxlgc>(name);
		if (serializer == null)
		{
			serializer = new kxlgc(name);
			nddso.qovip(serializer);
		}
		return serializer;
	}
	/// <summary>
	/// The name is only forwarded to the loqhh base; the element names this class reacts to are
	/// fixed in the switch below.
	/// </summary>
	public kxlgc(string name): base(name)
	{
	}
	/// <summary>
	/// Parsed items are appended after whatever target.vvqec already holds. For example, a target
	/// with two items that reads a Message and then a Task element ends with four items, in that
	/// order.
	/// </summary>
	public override void uyzam(System.Xml.XmlReader reader, heegj target)
	{
		if(qqgqu(reader))
		{
		uzcoh(reader);
		}
		System.Collections.Generic.List<svmgk> items;
		// A null array is treated as empty. Otherwise the list starts as a copy of the existing
		// elements, so the old array object is not modified and target.vvqec keeps pointing to it
		// until the final assignment.
		if (target.vvqec == null)
		{
			items = new System.Collections.Generic.List<svmgk>();
		}
		else
		{
			items = new System.Collections.Generic.List<svmgk>(target.vvqec);
		}
		// The body runs once with the node the reader is on at entry before ovvrv is first
		// consulted, so that starting node is dispatched too.
		do
		{
		// Only element and attribute nodes are dispatched. Other node kinds go straight to the
		// ibdvv step, and names matching no case are ignored without error.
		if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute)
		{
	switch (reader.LocalName)
	{
		// Every case follows one pattern: fetch the serializer for the element name, pass vccpr a
		// ReadSubtree reader scoped to this element, add what it returns to the list, then call
		// uugem with the same name. Adding a new item kind means adding a field, a case and the
		// same name in all three places.
		case "PostReplyItem":
			postReplyItemSerializer = eumfk.opury("PostReplyItem");
			items.Add(postReplyItemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "PostReplyItem");
			break;
		case "AcceptSharingInvitation":
			acceptSharingInvitationSerializer = ldrgg.kmnzk("AcceptSharingInvitation");
			items.Add(acceptSharingInvitationSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "AcceptSharingInvitation");
			break;
		case "AcceptItem":
			acceptItemSerializer = kyaxb.aqdjm("AcceptItem");
			items.Add(acceptItemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "AcceptItem");
			break;
		case "CancelCalendarItem":
			cancelCalendarItemSerializer = sfjmo.zkzbw("CancelCalendarItem");
			items.Add(cancelCalendarItemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "CancelCalendarItem");
			break;
		case "ReplyAllToItem":
			replyAllToItemSerializer = qguey.agsxu("ReplyAllToItem");
			items.Add(replyAllToItemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "ReplyAllToItem");
			break;
		case "DeclineItem":
			declineItemSerializer = xsqfp.ncohg("DeclineItem");
			items.Add(declineItemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "DeclineItem");
			break;
		case "DistributionList":
			distributionListSerializer = nncvy.xppgd("DistributionList");
			items.Add(distributionListSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "DistributionList");
			break;
		case "ForwardItem":
			forwardItemSerializer = htpbu.hfoyx("ForwardItem");
			items.Add(forwardItemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "ForwardItem");
			break;
		// The plain Item element is parsed by uzjzb, the class that follows in this document.
		case "Item":
			itemSerializer = uzjzb.vqxdz("Item");
			items.Add(itemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "Item");
			break;
		case "MeetingCancellation":
			meetingCancellationSerializer = zwrys.veaec("MeetingCancellation");
			items.Add(meetingCancellationSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "MeetingCancellation");
			break;
		case "MeetingMessage":
			meetingMessageSerializer = ixbnk.qvvft("MeetingMessage");
			items.Add(meetingMessageSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "MeetingMessage");
			break;
		case "MeetingRequest":
			meetingRequestSerializer = jzurz.btfix("MeetingRequest");
			items.Add(meetingRequestSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "MeetingRequest");
			break;
		case "MeetingResponse":
			meetingResponseSerializer = vqorc.yxucp("MeetingResponse");
			items.Add(meetingResponseSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "MeetingResponse");
			break;
		case "Message":
			messageSerializer = xrjgb.okbkm("Message");
			items.Add(messageSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "Message");
			break;
		case "PostItem":
			postItemSerializer = jbber.zqpqf("PostItem");
			items.Add(postItemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "PostItem");
			break;
		case "RemoveItem":
			removeItemSerializer = trosp.avmxa("RemoveItem");
			items.Add(removeItemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "RemoveItem");
			break;
		case "TentativelyAcceptItem":
			tentativelyAcceptItemSerializer = kniuo.dzmkw("TentativelyAcceptItem");
			items.Add(tentativelyAcceptItemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "TentativelyAcceptItem");
			break;
		case "CalendarItem":
			calendarItemSerializer = rcxwz.fjojk("CalendarItem");
			items.Add(calendarItemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "CalendarItem");
			break;
		case "Contact":
			contactSerializer = pdxic.yfyuc("Contact");
			items.Add(contactSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "Contact");
			break;
		case "SuppressReadReceipt":
			suppressReadReceiptSerializer = eizuk.sxofm("SuppressReadReceipt");
			items.Add(suppressReadReceiptSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "SuppressReadReceipt");
			break;
		case "Task":
			taskSerializer = ynjvu.kkmbw("Task");
			items.Add(taskSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "Task");
			break;
		case "ReplyToItem":
			replyToItemSerializer = mrlfx.gzfvg("ReplyToItem");
			items.Add(replyToItemSerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "ReplyToItem");
			break;
	}
		}
		// ibdvv is checked on every pass after dispatch, so the extra uzcoh step applies to
		// handled and skipped nodes alike.
		if(ibdvv)
		{
		uzcoh(reader);
		}
		}while(ovvrv(reader));
		// The list replaces the array only once the loop finishes. If any nested parse throws,
		// target.vvqec keeps its earlier value.
		target.vvqec = items.ToArray();
	}
}
/// <summary>
/// Parses the children of one item element into an svmgk. Scalar fields are set from text content,
/// and structured ones through further serializers.
/// </summary>
internal class uzjzb: loqhh<svmgk>
{
/// <summary>
/// As in kxlgc, these fields hold the serializer fetched for the latest element. Several are reused
/// across element names: bodySerializer for Body, UniqueBody, NormalizedBody and TextBody, and
/// retentionTagSerializer for PolicyTag and ArchiveTag.
/// </summary>
xymhj mimeContentSerializer;
eeeik itemIdSerializer;
nnaxe parentFolderIdSerializer;
fxyav bodySerializer;
pmktl itemAttachmentSerializer;
guvzv fileAttachmentSerializer;
ddcyx internetMessageHeaderSerializer;
eumfk postReplyItemSerializer;
ldrgg acceptSharingInvitationSerializer;
mrlfx replyToItemSerializer;
saawf addItemToMyCalendarSerializer;
eizuk suppressReadReceiptSerializer;
ydnko proposeNewTimeSerializer;
htpbu forwardItemSerializer;
kniuo tentativelyAcceptItemSerializer;
kyaxb acceptItemSerializer;
trosp removeItemSerializer;
qguey replyAllToItemSerializer;
sfjmo cancelCalendarItemSerializer;
xsqfp declineItemSerializer;
kgncg extendedPropertySerializer;
xwlgh effectiveRightsSerializer;
wvdpb flagSerializer;
wwgxe entityExtractionResultSerializer;
rhkur retentionTagSerializer;
tnacb rightsManagementLicenseDataSerializer;
	/// <summary>
	/// Same lookup-or-create as kxlgc.blfuk. nddso.peips is asked first, and a new uzjzb is built
	/// and passed to nddso.qovip only when it returns null.
	/// </summary>
	public static uzjzb vqxdz(string name)
	{
		uzjzb serializer = nddso.peips<uzjzb>(name);
		if (serializer == null)
		{
			serializer = new uzjzb(name);
			nddso.qovip(serializer);
		}
		return serializer;
	}
	public uzjzb(string name): base(name)
	{
	}
	/// <summary>
	/// Values read from the XML overwrite what the target held, and elements absent from the XML
	/// leave their fields unchanged. ExtendedProperty entries are the exception: they are appended
	/// to the existing target.qxkca array.
	/// </summary>
	public override void uyzam(System.Xml.XmlReader reader, svmgk target)
	{
		if(qqgqu(reader))
		{
		uzcoh(reader);
		}
		// ExtendedProperty elements may repeat directly under the item, so they accumulate in this
		// list across all loop passes rather than replacing one another.
		System.Collections.Generic.List<smwix> extendedProperties;
		if (target.qxkca == null)
		{
			extendedProperties = new System.Collections.Generic.List<smwix>();
		}
		else
		{
			extendedProperties = new System.Collections.Generic.List<smwix>(target.qxkca);
		}
		do
		{
		if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute)
		{
	switch (reader.LocalName)
	{
		// Each structured child gets a fresh subtree reader scoped to that element. Because the
		// result goes into a single field, a repeated element keeps only its last occurrence.
		case "MimeContent":
			mimeContentSerializer = xymhj.lthwf("MimeContent");
			target.yfhig = mimeContentSerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "MimeContent");
			break;
		case "ItemId":
			itemIdSerializer = eeeik.vkrdm("ItemId");
			target.jmnuq = itemIdSerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "ItemId");
			break;
		case "ParentFolderId":
			parentFolderIdSerializer = nnaxe.qzfuq("ParentFolderId");
			target.fezff = parentFolderIdSerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "ParentFolderId");
			break;
		// Text cases share one shape. An empty element such as <ItemClass/> leaves the field as it
		// was; otherwise Read moves to the first child node and its Value is stored.
		case "ItemClass":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string itemClass = reader.Value;
			target.guisn = itemClass;
			break;
		case "Subject":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string subject = reader.Value;
			target.vbnby = subject;
			break;
		// The Sensitivity text is converted by oanxa.waskt. Value-type fields like this one get a
		// companion boolean set to true once a value is stored; string and byte-array fields get
		// none.
		case "Sensitivity":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string sensitivity = reader.Value;
			target.yojae = oanxa.waskt(sensitivity);
			target.pvjuj=true;
			break;
		case "Body":
			bodySerializer = fxyav.jcfln("Body");
			target.usnro = bodySerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "Body");
			break;
		// Each collection is read through its own subtree reader into a new list. The array is
		// therefore assigned even when no child matches, giving an empty array rather than null,
		// and a second Attachments element replaces the first.
		case "Attachments":
			System.Xml.XmlReader attachmentsReader = reader.ReadSubtree();
			System.Collections.Generic.List<nzpsk> attachments = new System.Collections.Generic.List<nzpsk>();
			while(stmtu(attachmentsReader))
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					switch (attachmentsReader.LocalName)
					{
						// ItemAttachment and FileAttachment results go into the same nzpsk list,
						// which keeps the document order across both kinds.
						case "ItemAttachment":
							itemAttachmentSerializer = pmktl.foxbf("ItemAttachment");
							attachments.Add(itemAttachmentSerializer.vccpr(attachmentsReader.ReadSubtree()));
							uugem(reader, "ItemAttachment");
							break;
						case "FileAttachment":
							fileAttachmentSerializer = guvzv.krupy("FileAttachment");
							attachments.Add(fileAttachmentSerializer.vccpr(attachmentsReader.ReadSubtree()));
							uugem(reader, "FileAttachment");
							break;
					}
				}
				// uzcoh runs on the sub-reader after every pass, including passes whose node
				// matched no case.
				uzcoh(attachmentsReader);
			}
			target.srlbn = attachments.ToArray();
			break;
		// Convert.ToDateTime parses with the current culture's rules and throws FormatException on
		// text it cannot read. That exception ends the whole call, so target.qxkca is not
		// reassigned, while fields set earlier keep their new values.
		case "DateTimeReceived":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string dateTimeReceived = reader.Value;
			target.bpxnt = System.Convert.ToDateTime(dateTimeReceived);
			target.fusso=true;
			break;
		// Convert.ToInt32 turns "1024" into 1024. Text such as "1k" throws FormatException, and a
		// value above int.MaxValue throws OverflowException.
		case "Size":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string size = reader.Value;
			target.vkloy = System.Convert.ToInt32(size);
			target.hpkpi=true;
			break;
		// Each String child contributes the value of its first child node, in document order, so
		// <String>A</String><String>B</String> yields {"A", "B"}.
		case "Categories":
			System.Xml.XmlReader categoriesReader = reader.ReadSubtree();
			System.Collections.Generic.List<string> categories = new System.Collections.Generic.List<string>();
			while(stmtu(categoriesReader))
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					switch (categoriesReader.LocalName)
					{
						case "String":
							categoriesReader.Read();
							string category = categoriesReader.Value;
							categories.Add(category);
							break;
					}
				}
				uzcoh(categoriesReader);
			}
			target.gipwn = categories.ToArray();
			break;
		case "Importance":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string importance = reader.Value;
			target.zqswj = oezbl.umpml(importance);
			target.cwpjd=true;
			break;
		case "InReplyTo":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string inReplyTo = reader.Value;
			target.gpupm = inReplyTo;
			break;
		// Convert.ToBoolean accepts "true" or "false" in any letter case, with surrounding
		// whitespace, so "TRUE" gives true. Text such as "1" or "0" throws FormatException.
		case "IsSubmitted":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string isSubmitted = reader.Value;
			target.cctsg = System.Convert.ToBoolean(isSubmitted);
			target.uxrax=true;
			break;
		case "IsDraft":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string isDraft = reader.Value;
			target.qzlwj = System.Convert.ToBoolean(isDraft);
			target.fesla=true;
			break;
		case "IsFromMe":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string isFromMe = reader.Value;
			target.rivis = System.Convert.ToBoolean(isFromMe);
			target.rzarc=true;
			break;
		case "IsResend":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string isResend = reader.Value;
			target.pfqen = System.Convert.ToBoolean(isResend);
			target.qrfnw=true;
			break;
		case "IsUnmodified":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string isUnmodified = reader.Value;
			target.bpgjb = System.Convert.ToBoolean(isUnmodified);
			target.fqkkc=true;
			break;
		// Each InternetMessageHeader child is parsed by the ddcyx serializer and collected, in
		// document order, into target.tqkzw.
		case "InternetMessageHeaders":
			System.Xml.XmlReader headersReader = reader.ReadSubtree();
			System.Collections.Generic.List<iyxye> headers = new System.Collections.Generic.List<iyxye>();
			while(stmtu(headersReader))
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					switch (headersReader.LocalName)
					{
						case "InternetMessageHeader":
							internetMessageHeaderSerializer = ddcyx.zhdzk("InternetMessageHeader");
							headers.Add(internetMessageHeaderSerializer.vccpr(headersReader.ReadSubtree()));
							uugem(reader, "InternetMessageHeader");
							break;
					}
				}
				uzcoh(headersReader);
			}
			target.tqkzw = headers.ToArray();
			break;
		case "DateTimeSent":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string dateTimeSent = reader.Value;
			target.xdfdb = System.Convert.ToDateTime(dateTimeSent);
			target.ausef=true;
			break;
		case "DateTimeCreated":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string dateTimeCreated = reader.Value;
			target.vdraz = System.Convert.ToDateTime(dateTimeCreated);
			target.ohepq=true;
			break;
		// Thirteen element kinds share one xxeud list, so the array follows the XML order whatever
		// the kind. Child elements not named in the cases below add nothing.
		case "ResponseObjects":
			System.Xml.XmlReader responseObjectsReader = reader.ReadSubtree();
			System.Collections.Generic.List<xxeud> responseObjects = new System.Collections.Generic.List<xxeud>();
			while(stmtu(responseObjectsReader))
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					switch (responseObjectsReader.LocalName)
					{
						case "PostReplyItem":
							postReplyItemSerializer = eumfk.opury("PostReplyItem");
							responseObjects.Add(postReplyItemSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "PostReplyItem");
							break;
						case "AcceptSharingInvitation":
							acceptSharingInvitationSerializer = ldrgg.kmnzk("AcceptSharingInvitation");
							responseObjects.Add(acceptSharingInvitationSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "AcceptSharingInvitation");
							break;
						case "ReplyToItem":
							replyToItemSerializer = mrlfx.gzfvg("ReplyToItem");
							responseObjects.Add(replyToItemSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "ReplyToItem");
							break;
						case "AddItemToMyCalendar":
							addItemToMyCalendarSerializer = saawf.pqmto("AddItemToMyCalendar");
							responseObjects.Add(addItemToMyCalendarSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "AddItemToMyCalendar");
							break;
						case "SuppressReadReceipt":
							suppressReadReceiptSerializer = eizuk.sxofm("SuppressReadReceipt");
							responseObjects.Add(suppressReadReceiptSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "SuppressReadReceipt");
							break;
						case "ProposeNewTime":
							proposeNewTimeSerializer = ydnko.vmmsm("ProposeNewTime");
							responseObjects.Add(proposeNewTimeSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "ProposeNewTime");
							break;
						case "ForwardItem":
							forwardItemSerializer = htpbu.hfoyx("ForwardItem");
							responseObjects.Add(forwardItemSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "ForwardItem");
							break;
						case "TentativelyAcceptItem":
							tentativelyAcceptItemSerializer = kniuo.dzmkw("TentativelyAcceptItem");
							responseObjects.Add(tentativelyAcceptItemSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "TentativelyAcceptItem");
							break;
						case "AcceptItem":
							acceptItemSerializer = kyaxb.aqdjm("AcceptItem");
							responseObjects.Add(acceptItemSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "AcceptItem");
							break;
						case "RemoveItem":
							removeItemSerializer = trosp.avmxa("RemoveItem");
							responseObjects.Add(removeItemSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "RemoveItem");
							break;
						case "ReplyAllToItem":
							replyAllToItemSerializer = qguey.agsxu("ReplyAllToItem");
							responseObjects.Add(replyAllToItemSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "ReplyAllToItem");
							break;
						case "CancelCalendarItem":
							cancelCalendarItemSerializer = sfjmo.zkzbw("CancelCalendarItem");
							responseObjects.Add(cancelCalendarItemSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "CancelCalendarItem");
							break;
						case "DeclineItem":
							declineItemSerializer = xsqfp.ncohg("DeclineItem");
							responseObjects.Add(declineItemSerializer.vccpr(responseObjectsReader.ReadSubtree()));
							uugem(reader, "DeclineItem");
							break;
					}
				}
				uzcoh(responseObjectsReader);
			}
			target.fdbob = responseObjects.ToArray();
			break;
		case "ReminderDueBy":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string reminderDueBy = reader.Value;
			target.xmiug = System.Convert.ToDateTime(reminderDueBy);
			target.ujfht=true;
			break;
		case "ReminderIsSet":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string reminderIsSet = reader.Value;
			target.ezdpf = System.Convert.ToBoolean(reminderIsSet);
			target.pgwdt=true;
			break;
		case "ReminderNextTime":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string reminderNextTime = reader.Value;
			target.trcwf = System.Convert.ToDateTime(reminderNextTime);
			target.otvee=true;
			break;
		// ReminderMinutesBeforeStart is kept as raw text, with no numeric conversion and no
		// companion flag.
		case "ReminderMinutesBeforeStart":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string reminderMinutesBeforeStart = reader.Value;
			target.brgah = reminderMinutesBeforeStart;
			break;
		case "DisplayCc":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string displayCc = reader.Value;
			target.dsdee = displayCc;
			break;
		case "DisplayTo":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string displayTo = reader.Value;
			target.gdntc = displayTo;
			break;
		case "HasAttachments":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string hasAttachments = reader.Value;
			target.znynj = System.Convert.ToBoolean(hasAttachments);
			target.xejqd=true;
			break;
		// Each ExtendedProperty occurrence adds one entry. For example, two in the XML plus one
		// already on the target gives three.
		case "ExtendedProperty":
			extendedPropertySerializer = kgncg.esluz("ExtendedProperty");
			extendedProperties.Add(extendedPropertySerializer.vccpr(reader.ReadSubtree()));
			uugem(reader, "ExtendedProperty");
			break;
		case "Culture":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string culture = reader.Value;
			target.ruofr = culture;
			break;
		case "EffectiveRights":
			effectiveRightsSerializer = xwlgh.wudnv("EffectiveRights");
			target.jicwy = effectiveRightsSerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "EffectiveRights");
			break;
		case "LastModifiedName":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string lastModifiedName = reader.Value;
			target.twcxa = lastModifiedName;
			break;
		case "LastModifiedTime":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string lastModifiedTime = reader.Value;
			target.xhilx = System.Convert.ToDateTime(lastModifiedTime);
			target.dmpxg=true;
			break;
		case "IsAssociated":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string isAssociated = reader.Value;
			target.qnkoc = System.Convert.ToBoolean(isAssociated);
			target.ktvnp=true;
			break;
		case "WebClientReadFormQueryString":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string readFormQueryString = reader.Value;
			target.kmzwp = readFormQueryString;
			break;
		case "WebClientEditFormQueryString":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string editFormQueryString = reader.Value;
			target.fqavw = editFormQueryString;
			break;
		// ConversationId uses the same eeeik serializer type as ItemId, fetched under its own
		// element name, and is stored in a separate field.
		case "ConversationId":
			itemIdSerializer = eeeik.vkrdm("ConversationId");
			target.cxnnq = itemIdSerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "ConversationId");
			break;
		case "UniqueBody":
			bodySerializer = fxyav.jcfln("UniqueBody");
			target.uolrg = bodySerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "UniqueBody");
			break;
		case "Flag":
			flagSerializer = wvdpb.lfafp("Flag");
			target.qojau = flagSerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "Flag");
			break;
		// The text is Base64: "AAEC" becomes the bytes 0, 1 and 2. Text whose length or characters
		// are not valid Base64 throws FormatException.
		case "StoreEntryId":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string storeEntryId = reader.Value;
			target.udkmk = System.Convert.FromBase64String(storeEntryId);
			break;
		case "InstanceKey":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string instanceKey = reader.Value;
			target.hujmd = System.Convert.FromBase64String(instanceKey);
			break;
		case "NormalizedBody":
			bodySerializer = fxyav.jcfln("NormalizedBody");
			target.fcdpt = bodySerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "NormalizedBody");
			break;
		case "EntityExtractionResult":
			entityExtractionResultSerializer = wwgxe.pfhxe("EntityExtractionResult");
			target.fmucr = entityExtractionResultSerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "EntityExtractionResult");
			break;
		// PolicyTag and ArchiveTag both use rhkur, each fetched under its own name and stored in a
		// different field.
		case "PolicyTag":
			retentionTagSerializer = rhkur.jamjl("PolicyTag");
			target.uiwtq = retentionTagSerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "PolicyTag");
			break;
		case "ArchiveTag":
			retentionTagSerializer = rhkur.jamjl("ArchiveTag");
			target.kxfvw = retentionTagSerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "ArchiveTag");
			break;
		case "RetentionDate":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string retentionDate = reader.Value;
			target.kdjea = System.Convert.ToDateTime(retentionDate);
			target.mizzz=true;
			break;
		case "Preview":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string preview = reader.Value;
			target.hwgkw = preview;
			break;
		case "RightsManagementLicenseData":
			rightsManagementLicenseDataSerializer = tnacb.vjzpq("RightsManagementLicenseData");
			target.zjdjl = rightsManagementLicenseDataSerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "RightsManagementLicenseData");
			break;
		// NextPredictedAction and GroupingAction are both converted by cijfy.knkqe, so both fields
		// hold the same kind of value.
		case "NextPredictedAction":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string nextPredictedAction = reader.Value;
			target.klanf = cijfy.knkqe(nextPredictedAction);
			target.xenov=true;
			break;
		case "GroupingAction":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string groupingAction = reader.Value;
			target.kejde = cijfy.knkqe(groupingAction);
			target.uplqv=true;
			break;
		// The text of each PredictedActionReason is converted with wollw.xiove and collected in
		// document order.
		case "PredictedActionReasons":
			System.Xml.XmlReader reasonsReader = reader.ReadSubtree();
			System.Collections.Generic.List<nohpf> reasons = new System.Collections.Generic.List<nohpf>();
			while(stmtu(reasonsReader))
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					switch (reasonsReader.LocalName)
					{
						case "PredictedActionReason":
							reasonsReader.Read();
							string reason = reasonsReader.Value;
							reasons.Add(wollw.xiove(reason));
							break;
					}
				}
				uzcoh(reasonsReader);
			}
			target.xxwru = reasons.ToArray();
			break;
		case "IsClutter":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string isClutter = reader.Value;
			target.qhwhm = System.Convert.ToBoolean(isClutter);
			target.nhltc=true;
			break;
		case "BlockStatus":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string blockStatus = reader.Value;
			target.ztvgy = System.Convert.ToBoolean(blockStatus);
			target.ipwqc=true;
			break;
		case "HasBlockedImages":
			if(reader.IsEmptyElement)break;
			reader.Read();
			string hasBlockedImages = reader.Value;
			target.ysife = System.Convert.ToBoolean(hasBlockedImages);
			target.wrycj=true;
			break;
		case "TextBody":
			bodySerializer = fxyav.jcfln("TextBody");
			target.zrqzy = bodySerializer.vccpr(reader.ReadSubtree());
			uugem(reader, "TextBody");
			break;
		// Written as a negated test instead of an early break, but the effect matches the other
		// text cases. An empty element leaves nbysw and hobfr untouched; otherwise cqpth.jsdbb
		// converts the text.
		case "IconIndex":
			if(!reader.IsEmptyElement){
			reader.Read();
			string iconIndex = reader.Value;
			target.nbysw = cqpth.jsdbb(iconIndex);
			target.hobfr=true;
			}
			break;
	}
		}
		// As in kxlgc, ibdvv is checked after every pass, whether or not the node was handled.
		if(ibdvv)
		{
		uzcoh(reader);
		}
		}while(ovvrv(reader));
		// The extended-property list replaces target.qxkca only after the loop finishes, so an
		// exception during parsing leaves the previous array in place.
		target.qxkca = extendedProperties.ToArray();
	}
}
}
