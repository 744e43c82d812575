/*
 * Turns attachment objects and calendar items into XML elements in the types namespace by writing
 * to an XmlWriter. Each serializer class has a static factory that looks up a cached instance
 * under the key namespace + "/" + element name and creates and registers one only when the lookup
 * misses. The file, reference and item attachment serializers first delegate to the shared
 * attachment serializer, which is built with a null element name, so the common fields are written
 * inline rather than inside a wrapper of their own. The item attachment serializer then chooses a
 * nested item serializer from the item's exact runtime type. The calendar serializer writes the
 * general item fields first and then the calendar fields in a fixed order.
 */
using System.Xml;

namespace xxeeh;

/// <summary>
/// Writes the fields common to every attachment kind, and the other attachment serializers in this
/// file reuse it for that part.
/// </summary>
internal class mbnow : sqdeb<gbfly>
{
	/// <summary>
	/// Overwritten on each call with the cached AttachmentId serializer from the factory, so it
	/// keeps no state between calls.
	/// </summary>
	private kbqyq attachmentIdSerializer;

	/// <summary>
	/// Child elements come out in the order of these calls. Reference-typed values are guarded by
	/// null checks, and value-typed ones by a separate boolean flag on the attachment, because the
	/// value alone cannot show whether it was set.
	/// </summary>
	public override void mrrhq(XmlWriter writer, gbfly attachment)
	{
		// With a null element name no wrapper is opened. The derived attachment serializers depend
		// on this so that these fields land directly inside their own element.
		if (zimpc != null)
		{
			writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
		}
		// The id element appears only when the attachment carries an id object.
		if (attachment.aqetm != null)
		{
			attachmentIdSerializer = kbqyq.zdaab("AttachmentId", "http://schemas.microsoft.com/exchange/services/2006/types");
			attachmentIdSerializer.mrrhq(writer, attachment.aqetm);
		}
		// The string fields are passed to the helper with no guard here, so how a null value is
		// handled is up to that helper.
		ylrii.zvqnb(writer, attachment.cpsyl, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		ylrii.zvqnb(writer, attachment.jmsdb, "ContentType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		ylrii.zvqnb(writer, attachment.lffnx, "ContentId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		ylrii.zvqnb(writer, attachment.gbydc, "ContentLocation", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		// Size is written only when its flag is set. A flag that is false leaves out the element
		// even when the stored size is non-zero.
		if (attachment.vnxal)
		{
			ylrii.kivny(writer, attachment.rqifv, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (attachment.rbfkk)
		{
			ylrii.jupmx(writer, attachment.iyyil, "LastModifiedTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (attachment.nwgoz)
		{
			ylrii.qazrt(writer, attachment.ojcud, "IsInline", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		// This must match the start condition above, so that a wrapper is closed only when one was
		// opened.
		if (zimpc != null)
		{
			writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Passes the element name, which may be null, and the namespace on to the base, where they
	/// become the wrapper name and namespace tested in the write method.
	/// </summary>
	public mbnow(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
	{
	}

	/// <summary>
	/// Hands out one instance per namespace and element-name pair. For example, a null name with
	/// namespace N gives the lookup key N followed by "/", because concatenating null adds no text.
	/// </summary>
	public static mbnow fmful(string elementName, string xmlNamespace)
	{
		mbnow serializer = zisuh.wrqqn<mbnow>(xmlNamespace + "/" + elementName);
		// On a miss, the new instance is registered so that later calls with the same pair get it
		// back.
		if (serializer == null)
		{
			serializer = new mbnow(elementName, xmlNamespace);
			zisuh.gbcdu(serializer);
		}
		return serializer;
	}
}
/// <summary>
/// Writes a file attachment as the common attachment fields followed by the file-specific fields.
/// </summary>
internal class trhyz : sqdeb<iqkxu>
{
	/// <summary>
	/// Set once in the constructor to the wrapper-less common serializer for this namespace.
	/// </summary>
	private mbnow attachmentSerializer;

	/// <summary>
	/// The common fields have to come before IsContactPhoto and Content because the writer emits
	/// elements in call order.
	/// </summary>
	public override void mrrhq(XmlWriter writer, iqkxu fileAttachment)
	{
		if (zimpc != null)
		{
			writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
		}
		attachmentSerializer.mrrhq(writer, fileAttachment);
		// IsContactPhoto is guarded by its flag, while Content is always handed to the helper,
		// whatever it holds.
		if (fileAttachment.opjqy)
		{
			ylrii.qazrt(writer, fileAttachment.rruqw, "IsContactPhoto", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		ylrii.sibyq(writer, fileAttachment.gxqpw, "Content", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		if (zimpc != null)
		{
			writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Fetches the shared common-field serializer with a null name, so its output nests inside this
	/// serializer's wrapper instead of adding a second one.
	/// </summary>
	public trhyz(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
	{
		attachmentSerializer = mbnow.fmful(null, xmlNamespace);
	}

	/// <summary>
	/// Uses the same cache-or-create lookup as the other factories, keyed by namespace + "/" +
	/// element name.
	/// </summary>
	public static trhyz zktig(string elementName, string xmlNamespace)
	{
		trhyz serializer = zisuh.wrqqn<trhyz>(xmlNamespace + "/" + elementName);
		if (serializer == null)
		{
			serializer = new trhyz(elementName, xmlNamespace);
			zisuh.gbcdu(serializer);
		}
		return serializer;
	}
}
/// <summary>
/// Writes a reference attachment as the common attachment fields followed by the long path name.
/// </summary>
internal class lxhnh : sqdeb<vwhwy>
{
	private mbnow attachmentSerializer;

	/// <summary>
	/// Opens this serializer's own wrapper, writes the common fields through the inline serializer
	/// and then adds AttachLongPathName.
	/// </summary>
	public override void mrrhq(XmlWriter writer, vwhwy referenceAttachment)
	{
		if (zimpc != null)
		{
			writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
		}
		attachmentSerializer.mrrhq(writer, referenceAttachment);
		ylrii.zvqnb(writer, referenceAttachment.aqmbk, "AttachLongPathName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		if (zimpc != null)
		{
			writer.WriteEndElement();
		}
	}

	/// <summary>
	/// The constructor runs only on a cache miss in the factory, so the common serializer lookup
	/// happens once per cached instance.
	/// </summary>
	public lxhnh(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
	{
		attachmentSerializer = mbnow.fmful(null, xmlNamespace);
	}

	/// <summary>
	/// Returns the cached instance for this namespace and element name, or creates and registers a
	/// new one.
	/// </summary>
	public static lxhnh prdpy(string elementName, string xmlNamespace)
	{
		lxhnh serializer = zisuh.wrqqn<lxhnh>(xmlNamespace + "/" + elementName);
		if (serializer == null)
		{
			serializer = new lxhnh(elementName, xmlNamespace);
			zisuh.gbcdu(serializer);
		}
		return serializer;
	}
}
/// <summary>
/// Writes an item attachment as the common attachment fields followed by the attached item, whose
/// element is chosen from the item's runtime type.
/// </summary>
internal class bkbot : sqdeb<wxxaq>
{
	/// <summary>
	/// Only this field is set in the constructor. The nested item serializer fields below are
	/// assigned inside the write method just before use.
	/// </summary>
	private mbnow attachmentSerializer;

	private ldjzd meetingRequestSerializer;

	private frmye taskSerializer;

	private rnjxc meetingResponseSerializer;

	private eipfk meetingMessageSerializer;

	private elxgq itemSerializer;

	private ueduw postItemSerializer;

	private jpyox messageSerializer;

	private wrroz contactSerializer;

	private nvtjf calendarItemSerializer;

	private teibs meetingCancellationSerializer;

	/// <summary>
	/// Each nested serializer comes from its factory under a fixed element name, so repeated calls
	/// get the same cached instances back.
	/// </summary>
	public override void mrrhq(XmlWriter writer, wxxaq itemAttachment)
	{
		if (zimpc != null)
		{
			writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
		}
		attachmentSerializer.mrrhq(writer, itemAttachment);
		// A null item writes only the common attachment fields inside the wrapper.
		if (itemAttachment.zlmah != null)
		{
			// The comparison checks the exact type, not assignability. A subclass of a listed
			// type, or any other type, matches no branch, and then no item element is written.
			// Because a runtime type equals just one of these types, at most one branch runs.
			if (itemAttachment.zlmah.GetType() == typeof(vqcec))
			{
				meetingRequestSerializer = ldjzd.azecv("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
				meetingRequestSerializer.mrrhq(writer, (vqcec)itemAttachment.zlmah);
			}
			if (itemAttachment.zlmah.GetType() == typeof(oaeqb))
			{
				taskSerializer = frmye.utxxt("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
				taskSerializer.mrrhq(writer, (oaeqb)itemAttachment.zlmah);
			}
			if (itemAttachment.zlmah.GetType() == typeof(msecg))
			{
				meetingResponseSerializer = rnjxc.xyonx("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
				meetingResponseSerializer.mrrhq(writer, (msecg)itemAttachment.zlmah);
			}
			if (itemAttachment.zlmah.GetType() == typeof(irumf))
			{
				meetingMessageSerializer = eipfk.cenfx("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
				meetingMessageSerializer.mrrhq(writer, (irumf)itemAttachment.zlmah);
			}
			if (itemAttachment.zlmah.GetType() == typeof(urqow))
			{
				// This branch catches only objects whose runtime type is exactly the base item
				// type. The item is passed without a cast because the general item serializer
				// accepts the field as declared.
				itemSerializer = elxgq.ipswf("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemSerializer.mrrhq(writer, itemAttachment.zlmah);
			}
			if (itemAttachment.zlmah.GetType() == typeof(wdzal))
			{
				postItemSerializer = ueduw.fliws("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
				postItemSerializer.mrrhq(writer, (wdzal)itemAttachment.zlmah);
			}
			if (itemAttachment.zlmah.GetType() == typeof(rashe))
			{
				messageSerializer = jpyox.ylsow("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
				messageSerializer.mrrhq(writer, (rashe)itemAttachment.zlmah);
			}
			if (itemAttachment.zlmah.GetType() == typeof(efkpy))
			{
				contactSerializer = wrroz.pnarl("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
				contactSerializer.mrrhq(writer, (efkpy)itemAttachment.zlmah);
			}
			if (itemAttachment.zlmah.GetType() == typeof(dybqz))
			{
				calendarItemSerializer = nvtjf.iawni("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
				calendarItemSerializer.mrrhq(writer, (dybqz)itemAttachment.zlmah);
			}
			if (itemAttachment.zlmah.GetType() == typeof(gxgzt))
			{
				meetingCancellationSerializer = teibs.eyhqf("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
				meetingCancellationSerializer.mrrhq(writer, (gxgzt)itemAttachment.zlmah);
			}
		}
		// Closes the wrapper only if the matching start condition above opened one.
		if (zimpc != null)
		{
			writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Binds the inline common-field serializer for the same namespace, in the same way the file
	/// and reference attachment serializers do.
	/// </summary>
	public bkbot(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
	{
		attachmentSerializer = mbnow.fmful(null, xmlNamespace);
	}

	/// <summary>
	/// Cache-or-create factory, which the calendar serializer also uses with the element name
	/// "CalendarItem" for nested attachment items.
	/// </summary>
	public static bkbot vjtuy(string elementName, string xmlNamespace)
	{
		bkbot serializer = zisuh.wrqqn<bkbot>(xmlNamespace + "/" + elementName);
		if (serializer == null)
		{
			serializer = new bkbot(elementName, xmlNamespace);
			zisuh.gbcdu(serializer);
		}
		return serializer;
	}
}
/// <summary>
/// Writes a calendar item as the general item fields followed by many optional calendar fields,
/// nested objects and repeated collections.
/// </summary>
internal class nvtjf : sqdeb<dybqz>
{
	/// <summary>
	/// Created in the constructor with a null element name, so the general item fields are written
	/// straight into the calendar element.
	/// </summary>
	private elxgq itemSerializer;

	private tssys organizerSerializer;

	private bgpyg attendeeSerializer;

	private jteyy meetingsSerializer;

	private rsowc recurrenceSerializer;

	private gxeqa occurrenceSerializer;

	private pmohb deletedOccurrenceSerializer;

	private nkhcf meetingTimeZoneSerializer;

	private crkdm timeZoneSerializer;

	private hqglr enhancedLocationSerializer;

	private pfwze onlineMeetingSettingsSerializer;

	/// <summary>
	/// The writes follow one fixed sequence, and reordering them changes the element order in the
	/// output. Value fields are written only when their presence flag is true, nested objects only
	/// when they are non-null, and string fields are handed to the helper unconditionally.
	/// </summary>
	public override void mrrhq(XmlWriter writer, dybqz calendarItem)
	{
		if (zimpc != null)
		{
			writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
		}
		// The general item fields always come first, before UID and the other calendar fields.
		itemSerializer.mrrhq(writer, calendarItem);
		ylrii.zvqnb(writer, calendarItem.vuwfl, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		if (calendarItem.wcyjh)
		{
			ylrii.jupmx(writer, calendarItem.lneac, "RecurrenceId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.ovlcb)
		{
			ylrii.jupmx(writer, calendarItem.fcqvv, "DateTimeStamp", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.kswij)
		{
			ylrii.jupmx(writer, calendarItem.vfnah, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.iqlbg)
		{
			ylrii.jupmx(writer, calendarItem.xguog, "End", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.qdimz)
		{
			ylrii.jupmx(writer, calendarItem.wjktv, "OriginalStart", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.nncev)
		{
			ylrii.qazrt(writer, calendarItem.apqvs, "IsAllDayEvent", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.hujti)
		{
			ylrii.rjvsn(writer, calendarItem.kiixe, "LegacyFreeBusyStatus", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		ylrii.zvqnb(writer, calendarItem.wbrov, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		ylrii.zvqnb(writer, calendarItem.dyuyc, "When", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		if (calendarItem.tkcat)
		{
			ylrii.qazrt(writer, calendarItem.pfenc, "IsMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.zgavn)
		{
			ylrii.qazrt(writer, calendarItem.xufwb, "IsCancelled", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.wxida)
		{
			ylrii.qazrt(writer, calendarItem.ymwie, "IsRecurring", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.yaisn)
		{
			ylrii.qazrt(writer, calendarItem.svzds, "MeetingRequestWasSent", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.smbkq)
		{
			ylrii.qazrt(writer, calendarItem.ndwim, "IsResponseRequested", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.niyyn)
		{
			ylrii.rjvsn(writer, calendarItem.ohbah, "CalendarItemType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.vwgxl)
		{
			ylrii.rjvsn(writer, calendarItem.zdevk, "MyResponseType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		// The organizer is written by a nested serializer under the fixed name "Organizer", looked
		// up from its factory cache each time.
		if (calendarItem.gulbj != null)
		{
			organizerSerializer = tssys.conwu("Organizer", "http://schemas.microsoft.com/exchange/services/2006/types");
			organizerSerializer.mrrhq(writer, calendarItem.gulbj);
		}
		if (calendarItem.qkvsz != null)
		{
			// The three attendee lists use literal "t" container elements around one Attendee
			// element per entry. A null array leaves out the container, while an empty array still
			// writes an empty container.
			writer.WriteStartElement("t", "RequiredAttendees", "http://schemas.microsoft.com/exchange/services/2006/types");
			rnkug[] attendees = calendarItem.qkvsz;
			// Entries are written in array order. The attendee serializer is fetched again on
			// every iteration, but each lookup uses the same key.
			foreach (rnkug attendee in attendees)
			{
				attendeeSerializer = bgpyg.kdjjm("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
				attendeeSerializer.mrrhq(writer, attendee);
			}
			writer.WriteEndElement();
		}
		if (calendarItem.rqywq != null)
		{
			writer.WriteStartElement("t", "OptionalAttendees", "http://schemas.microsoft.com/exchange/services/2006/types");
			rnkug[] attendees = calendarItem.rqywq;
			foreach (rnkug attendee in attendees)
			{
				attendeeSerializer = bgpyg.kdjjm("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
				attendeeSerializer.mrrhq(writer, attendee);
			}
			writer.WriteEndElement();
		}
		if (calendarItem.qvxzg != null)
		{
			writer.WriteStartElement("t", "Resources", "http://schemas.microsoft.com/exchange/services/2006/types");
			rnkug[] attendees = calendarItem.qvxzg;
			foreach (rnkug attendee in attendees)
			{
				attendeeSerializer = bgpyg.kdjjm("Attendee", "http://schemas.microsoft.com/exchange/services/2006/types");
				attendeeSerializer.mrrhq(writer, attendee);
			}
			writer.WriteEndElement();
		}
		if (calendarItem.eclfl)
		{
			ylrii.kivny(writer, calendarItem.fwtwu, "ConflictingMeetingCount", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.mdppv)
		{
			ylrii.kivny(writer, calendarItem.qerkg, "AdjacentMeetingCount", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		// One field holds the meetings serializer for two element names. Each factory call keys
		// the cache by its own name, so ConflictingMeetings and AdjacentMeetings get separate
		// instances.
		if (calendarItem.iwsjj != null)
		{
			meetingsSerializer = jteyy.xvfvp("ConflictingMeetings", "http://schemas.microsoft.com/exchange/services/2006/types");
			meetingsSerializer.mrrhq(writer, calendarItem.iwsjj);
		}
		if (calendarItem.dzpgr != null)
		{
			meetingsSerializer = jteyy.xvfvp("AdjacentMeetings", "http://schemas.microsoft.com/exchange/services/2006/types");
			meetingsSerializer.mrrhq(writer, calendarItem.dzpgr);
		}
		ylrii.zvqnb(writer, calendarItem.ndzzb, "Duration", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		ylrii.zvqnb(writer, calendarItem.gqxye, "TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		if (calendarItem.gfaxm)
		{
			ylrii.jupmx(writer, calendarItem.ecugw, "AppointmentReplyTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.oozeg)
		{
			ylrii.kivny(writer, calendarItem.qbjiw, "AppointmentSequenceNumber", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.vwnvq)
		{
			ylrii.kivny(writer, calendarItem.nxviu, "AppointmentState", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.prhpn != null)
		{
			recurrenceSerializer = rsowc.hnvme("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
			recurrenceSerializer.mrrhq(writer, calendarItem.prhpn);
		}
		// The occurrence serializer field is reused for FirstOccurrence, LastOccurrence and each
		// ModifiedOccurrences entry, and each element name gets its own cached instance.
		if (calendarItem.skuxe != null)
		{
			occurrenceSerializer = gxeqa.bschg("FirstOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
			occurrenceSerializer.mrrhq(writer, calendarItem.skuxe);
		}
		if (calendarItem.qlrje != null)
		{
			occurrenceSerializer = gxeqa.bschg("LastOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
			occurrenceSerializer.mrrhq(writer, calendarItem.qlrje);
		}
		// As with the attendee lists, only a null array leaves out the container, and an empty
		// array writes an empty ModifiedOccurrences element.
		if (calendarItem.dsisf != null)
		{
			writer.WriteStartElement("t", "ModifiedOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types");
			bpwgr[] occurrences = calendarItem.dsisf;
			foreach (bpwgr occurrence in occurrences)
			{
				occurrenceSerializer = gxeqa.bschg("Occurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
				occurrenceSerializer.mrrhq(writer, occurrence);
			}
			writer.WriteEndElement();
		}
		if (calendarItem.ywezr != null)
		{
			// Each deleted occurrence becomes one DeletedOccurrence child, written in array order.
			writer.WriteStartElement("t", "DeletedOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types");
			wsamv[] deletedOccurrences = calendarItem.ywezr;
			foreach (wsamv deletedOccurrence in deletedOccurrences)
			{
				deletedOccurrenceSerializer = pmohb.ufjwa("DeletedOccurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
				deletedOccurrenceSerializer.mrrhq(writer, deletedOccurrence);
			}
			writer.WriteEndElement();
		}
		if (calendarItem.lgkym != null)
		{
			meetingTimeZoneSerializer = nkhcf.xmgav("MeetingTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
			meetingTimeZoneSerializer.mrrhq(writer, calendarItem.lgkym);
		}
		// The time zone serializer covers both the start zone and the end zone, and each is
		// written only when its object is non-null.
		if (calendarItem.pbbyx != null)
		{
			timeZoneSerializer = crkdm.scodz("StartTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
			timeZoneSerializer.mrrhq(writer, calendarItem.pbbyx);
		}
		if (calendarItem.ozxoi != null)
		{
			timeZoneSerializer = crkdm.scodz("EndTimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
			timeZoneSerializer.mrrhq(writer, calendarItem.ozxoi);
		}
		if (calendarItem.ddhac)
		{
			ylrii.kivny(writer, calendarItem.izktf, "ConferenceType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.zxhgq)
		{
			ylrii.qazrt(writer, calendarItem.abtjd, "AllowNewTimeProposal", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.ustyn)
		{
			ylrii.qazrt(writer, calendarItem.vlzyo, "IsOnlineMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		ylrii.zvqnb(writer, calendarItem.lkuwq, "MeetingWorkspaceUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		ylrii.zvqnb(writer, calendarItem.rktlt, "NetShowUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		if (calendarItem.fxxmf != null)
		{
			enhancedLocationSerializer = hqglr.ueioh("EnhancedLocation", "http://schemas.microsoft.com/exchange/services/2006/types");
			enhancedLocationSerializer.mrrhq(writer, calendarItem.fxxmf);
		}
		// The wall-clock times are guarded by their own flags, separately from the Start and End
		// flags above.
		if (calendarItem.ntzqn)
		{
			ylrii.jupmx(writer, calendarItem.cflnm, "StartWallClock", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		if (calendarItem.slwtj)
		{
			ylrii.jupmx(writer, calendarItem.wywsr, "EndWallClock", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		ylrii.zvqnb(writer, calendarItem.bfdtp, "StartTimeZoneId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		ylrii.zvqnb(writer, calendarItem.ueozr, "EndTimeZoneId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		if (calendarItem.ynvtl)
		{
			ylrii.rjvsn(writer, calendarItem.juaku, "IntendedFreeBusyStatus", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		ylrii.zvqnb(writer, calendarItem.pebqo, "JoinOnlineMeetingUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		if (calendarItem.jieie != null)
		{
			onlineMeetingSettingsSerializer = pfwze.cygsx("OnlineMeetingSettings", "http://schemas.microsoft.com/exchange/services/2006/types");
			onlineMeetingSettingsSerializer.mrrhq(writer, calendarItem.jieie);
		}
		if (calendarItem.lcmad)
		{
			ylrii.qazrt(writer, calendarItem.vjpli, "IsOrganizer", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
		}
		// This closing tag matches the opening one only when both checks see the same element
		// name.
		if (zimpc != null)
		{
			writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Obtains the inline general-item serializer for this namespace, so the write method can call
	/// it first without opening a separate wrapper.
	/// </summary>
	public nvtjf(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
	{
		itemSerializer = elxgq.ipswf(null, xmlNamespace);
	}

	/// <summary>
	/// Cache-or-create factory, called by the item attachment serializer with "CalendarItem" and
	/// the types namespace.
	/// </summary>
	public static nvtjf iawni(string elementName, string xmlNamespace)
	{
		nvtjf serializer = zisuh.wrqqn<nvtjf>(xmlNamespace + "/" + elementName);
		if (serializer == null)
		{
			serializer = new nvtjf(elementName, xmlNamespace);
			zisuh.gbcdu(serializer);
		}
		return serializer;
	}
}
