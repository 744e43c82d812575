/*
 * Turns calendar XML into objects. CalendarItemSerializer fills a uxqbc, AttendeeSerializer fills
 * a wisxm, and RecurrenceSerializer fills a bywpw. Each pnnag runs a do/while over the nodes and
 * switches on the local name. Text-only elements are read, converted and paired with a true
 * companion flag. Nested elements get an XmlReader from ReadSubtree, which goes to another
 * serializer's wfwje, and then bhzob is called with the outer reader and the element name.
 * CalendarItemSerializer hands attendee lists and Recurrence to the other two classes here, and
 * passes any name it does not recognize to a fehph serializer.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace rtuin
{
	/// <summary>
	/// Maps calendar-item child elements onto a uxqbc. Names with no case here are not dropped:
	/// they go to itemSerializer with the same item.
	/// </summary>
	internal class CalendarItemSerializer : dlzjm<uxqbc>
	{
		/// <summary>
		/// This is the only field set in the constructor, and it is used for every unmatched
		/// element name.
		/// </summary>
		private fehph itemSerializer;
		/// <summary>
		/// This and the serializer fields after it are reassigned immediately before each use.
		/// Their value between calls carries no meaning and is never read outside the case that set
		/// it.
		/// </summary>
		private syuxl organizerSerializer;
		private AttendeeSerializer attendeeSerializer;
		/// <summary>
		/// Shared by ConflictingMeetings and AdjacentMeetings, each fetched under its own element
		/// name.
		/// </summary>
		private cjfft meetingsSerializer;
		private RecurrenceSerializer recurrenceSerializer;
		/// <summary>
		/// Reused for FirstOccurrence, LastOccurrence and every Occurrence inside
		/// ModifiedOccurrences.
		/// </summary>
		private vuotl occurrenceSerializer;
		private pidzo deletedOccurrenceSerializer;
		private yipgs meetingTimeZoneSerializer;
		/// <summary>
		/// Reused for both StartTimeZone and EndTimeZone.
		/// </summary>
		private obfro timeZoneSerializer;
		private wbxui enhancedLocationSerializer;
		private urlld onlineMeetingSettingsSerializer;
		/// <summary>
		/// Asks tjugs for an instance registered under this element name. On null it builds one and
		/// passes it to tjugs.bxkbt before returning it, so callers go through here rather than
		/// through the constructor.
		/// </summary>
		public static CalendarItemSerializer GetInstance(string elementName)
		{
			CalendarItemSerializer serializer = tjugs.dcvcu<CalendarItemSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new CalendarItemSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public CalendarItemSerializer(string elementName)
		: base(elementName)
		{
			// The null argument is passed to fehph.geucr as is, and the result serves the default
			// case of pnnag.
			itemSerializer = fehph.geucr(null);
		}
		public override void pnnag(XmlReader reader, uxqbc item)
		{
			// The inherited lbfyj check decides whether kauyc runs once before the first node is
			// examined.
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				// Only element and attribute nodes are matched by name. Text, whitespace and end
				// tags fall through to the tmjpg/xjgse step without touching the item.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					XmlReader subtree;
					switch (reader.LocalName)
					{
						case "UID":
							// An empty element such as <UID/> is skipped entirely, so the field
							// keeps its previous value. For flagged fields, the flag also stays
							// unset.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// String fields get no companion flag. Presence is shown only by
								// the field having been assigned.
								item.ewlkb = reader.Value;
							}
							break;
						case "RecurrenceId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.ToDateTime parses with the current culture. A value
								// carrying a Z or an offset is converted to local time, unlike the
								// RoundtripKind parsing in AttendeeSerializer. Unparsable text
								// throws FormatException.
								item.oxipm = Convert.ToDateTime(reader.Value);
								// The flag records that the value was actually read. This
								// separates a parsed value from the default DateTime a never-seen
								// element leaves behind.
								item.uthud = true;
							}
							break;
						case "DateTimeStamp":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.kecwq = Convert.ToDateTime(reader.Value);
								item.syldu = true;
							}
							break;
						case "Start":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.gkjsy = Convert.ToDateTime(reader.Value);
								item.ggylb = true;
							}
							break;
						case "End":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.onqow = Convert.ToDateTime(reader.Value);
								item.auwyp = true;
							}
							break;
						case "OriginalStart":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.trnjz = Convert.ToDateTime(reader.Value);
								item.nklvc = true;
							}
							break;
						case "IsAllDayEvent":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.ToBoolean accepts only "true" or "false" in any letter
								// case, with surrounding whitespace allowed. A value such as "1"
								// throws FormatException.
								item.esaak = Convert.ToBoolean(reader.Value);
								item.lfgtc = true;
							}
							break;
						case "LegacyFreeBusyStatus":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Legacy and intended free/busy status both go through
								// fhjqd.ytbfa, so both fields take the same set of values.
								item.fsvdk = fhjqd.ytbfa(reader.Value);
								item.vfxkf = true;
							}
							break;
						case "Location":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.zmzig = reader.Value;
							}
							break;
						case "When":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.nueyf = reader.Value;
							}
							break;
						case "IsMeeting":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.xjyyb = Convert.ToBoolean(reader.Value);
								item.jligo = true;
							}
							break;
						case "IsCancelled":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.dbifd = Convert.ToBoolean(reader.Value);
								item.odiok = true;
							}
							break;
						case "IsRecurring":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.vwtop = Convert.ToBoolean(reader.Value);
								item.fzipv = true;
							}
							break;
						case "MeetingRequestWasSent":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.tmydi = Convert.ToBoolean(reader.Value);
								item.kphwl = true;
							}
							break;
						case "IsResponseRequested":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.jimfn = Convert.ToBoolean(reader.Value);
								item.ddrue = true;
							}
							break;
						case "CalendarItemType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// The response status here and attendee ResponseType share
								// sbjcu.ccqmx. CalendarItemType uses its own converter,
								// osiav.bywsj.
								item.jkupk = osiav.bywsj(reader.Value);
								item.vokpd = true;
							}
							break;
						case "MyResponseType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.lrusn = sbjcu.ccqmx(reader.Value);
								item.kuacp = true;
							}
							break;
						case "Organizer":
							organizerSerializer = syuxl.djocb("Organizer");
							// wfwje receives a reader limited to the Organizer element and its
							// descendants. After that, bhzob gets the outer reader and the element
							// name.
							item.lpdyp = organizerSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "Organizer");
							break;
						case "RequiredAttendees":
							// The three attendee collections share one loop shape. rzhry advances
							// the subtree reader, each Attendee child is parsed through its own
							// nested subtree, and kauyc(subtree) runs after every pass, matched or
							// not.
							subtree = reader.ReadSubtree();
							List<wisxm> requiredAttendees = new List<wisxm>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Attendee")
								{
									attendeeSerializer = AttendeeSerializer.GetInstance("Attendee");
									requiredAttendees.Add(attendeeSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "Attendee");
								}
								kauyc(subtree);
							}
							// Every Attendee read in order ends up in the array. When none is
							// matched, the field gets an empty array rather than null.
							item.lzsas = requiredAttendees.ToArray();
							break;
						case "OptionalAttendees":
							subtree = reader.ReadSubtree();
							List<wisxm> optionalAttendees = new List<wisxm>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Attendee")
								{
									attendeeSerializer = AttendeeSerializer.GetInstance("Attendee");
									optionalAttendees.Add(attendeeSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "Attendee");
								}
								kauyc(subtree);
							}
							item.aqinm = optionalAttendees.ToArray();
							break;
						case "Resources":
							subtree = reader.ReadSubtree();
							List<wisxm> resources = new List<wisxm>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Attendee")
								{
									attendeeSerializer = AttendeeSerializer.GetInstance("Attendee");
									resources.Add(attendeeSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "Attendee");
								}
								kauyc(subtree);
							}
							item.ezlik = resources.ToArray();
							break;
						case "ConflictingMeetingCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.ToInt32 throws FormatException on non-numeric text and
								// OverflowException past int range, for example "2147483648".
								item.tdgyw = Convert.ToInt32(reader.Value);
								item.fzbie = true;
							}
							break;
						case "AdjacentMeetingCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.vkbag = Convert.ToInt32(reader.Value);
								item.pbjiu = true;
							}
							break;
						case "ConflictingMeetings":
							// The same serializer type is fetched under a different element name
							// for each of the two meeting lists, so each gets the instance
							// registered for its own name.
							meetingsSerializer = cjfft.miffk("ConflictingMeetings");
							item.eywsv = meetingsSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "ConflictingMeetings");
							break;
						case "AdjacentMeetings":
							meetingsSerializer = cjfft.miffk("AdjacentMeetings");
							item.ruhfv = meetingsSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "AdjacentMeetings");
							break;
						case "Duration":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.kykex = reader.Value;
							}
							break;
						case "TimeZone":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.uvrtl = reader.Value;
							}
							break;
						case "AppointmentReplyTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.osqca = Convert.ToDateTime(reader.Value);
								item.btyzq = true;
							}
							break;
						case "AppointmentSequenceNumber":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.qfznv = Convert.ToInt32(reader.Value);
								item.orjzt = true;
							}
							break;
						case "AppointmentState":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.dxgup = Convert.ToInt32(reader.Value);
								item.xeutb = true;
							}
							break;
						case "Recurrence":
							recurrenceSerializer = RecurrenceSerializer.GetInstance("Recurrence");
							// The recurrence subtree is fully parsed by RecurrenceSerializer,
							// which splits it into a pattern part and a range part.
							item.dqurh = recurrenceSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "Recurrence");
							break;
						case "FirstOccurrence":
							occurrenceSerializer = vuotl.nbpdp("FirstOccurrence");
							item.gdozp = occurrenceSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "FirstOccurrence");
							break;
						case "LastOccurrence":
							occurrenceSerializer = vuotl.nbpdp("LastOccurrence");
							item.doish = occurrenceSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "LastOccurrence");
							break;
						case "ModifiedOccurrences":
							subtree = reader.ReadSubtree();
							List<hjqho> modifiedOccurrences = new List<hjqho>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Occurrence")
								{
									// Modified occurrences reuse the serializer type behind
									// First/LastOccurrence, but under the name "Occurrence".
									occurrenceSerializer = vuotl.nbpdp("Occurrence");
									modifiedOccurrences.Add(occurrenceSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "Occurrence");
								}
								kauyc(subtree);
							}
							item.hwpjo = modifiedOccurrences.ToArray();
							break;
						case "DeletedOccurrences":
							subtree = reader.ReadSubtree();
							List<fwdtk> deletedOccurrences = new List<fwdtk>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "DeletedOccurrence")
								{
									deletedOccurrenceSerializer = pidzo.ojqyi("DeletedOccurrence");
									deletedOccurrences.Add(deletedOccurrenceSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "DeletedOccurrence");
								}
								kauyc(subtree);
							}
							// Deleted occurrences use pidzo rather than the occurrence serializer,
							// and they yield an fwdtk array.
							item.xepnj = deletedOccurrences.ToArray();
							break;
						case "MeetingTimeZone":
							meetingTimeZoneSerializer = yipgs.olyhu("MeetingTimeZone");
							item.ysdtj = meetingTimeZoneSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "MeetingTimeZone");
							break;
						case "StartTimeZone":
							// StartTimeZone and EndTimeZone share obfro, fetched by element name.
							// The separate StartTimeZoneId and EndTimeZoneId cases store plain
							// strings.
							timeZoneSerializer = obfro.ulpsi("StartTimeZone");
							item.vuqat = timeZoneSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "StartTimeZone");
							break;
						case "EndTimeZone":
							timeZoneSerializer = obfro.ulpsi("EndTimeZone");
							item.vdnle = timeZoneSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "EndTimeZone");
							break;
						case "ConferenceType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.nhfyj = Convert.ToInt32(reader.Value);
								item.upkhx = true;
							}
							break;
						case "AllowNewTimeProposal":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.vgpfx = Convert.ToBoolean(reader.Value);
								item.andib = true;
							}
							break;
						case "IsOnlineMeeting":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.fckvi = Convert.ToBoolean(reader.Value);
								item.rgocf = true;
							}
							break;
						case "MeetingWorkspaceUrl":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.pzftb = reader.Value;
							}
							break;
						case "NetShowUrl":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.iagzk = reader.Value;
							}
							break;
						case "EnhancedLocation":
							enhancedLocationSerializer = wbxui.xnvwv("EnhancedLocation");
							item.pkyre = enhancedLocationSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "EnhancedLocation");
							break;
						case "StartWallClock":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.clecd = Convert.ToDateTime(reader.Value);
								item.rgcsy = true;
							}
							break;
						case "EndWallClock":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.nrrci = Convert.ToDateTime(reader.Value);
								item.ryprh = true;
							}
							break;
						case "StartTimeZoneId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.focxi = reader.Value;
							}
							break;
						case "EndTimeZoneId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.gypot = reader.Value;
							}
							break;
						case "IntendedFreeBusyStatus":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.mlskw = fhjqd.ytbfa(reader.Value);
								item.bbuzh = true;
							}
							break;
						case "JoinOnlineMeetingUrl":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.mzdsx = reader.Value;
							}
							break;
						case "OnlineMeetingSettings":
							onlineMeetingSettingsSerializer = urlld.qjerf("OnlineMeetingSettings");
							item.xakky = onlineMeetingSettingsSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "OnlineMeetingSettings");
							break;
						case "IsOrganizer":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.peyre = Convert.ToBoolean(reader.Value);
								item.enkcl = true;
							}
							break;
						default:
							// Fallback for names this class does not handle. The same reader and
							// item go to the fehph serializer, which reads whatever it recognizes
							// from the current node.
							itemSerializer.pnnag(reader, item);
							break;
					}
				}
				// After each node, the inherited tmjpg flag decides whether kauyc runs before
				// xjgse chooses whether to keep looping.
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Fills a wisxm from an attendee element. It has no default case, so unknown child names are
	/// silently skipped.
	/// </summary>
	internal class AttendeeSerializer : dlzjm<wisxm>
	{
		private bysvl mailboxSerializer;
		/// <summary>
		/// Same lookup-or-register pattern as CalendarItemSerializer.GetInstance, keyed by element
		/// name through tjugs.
		/// </summary>
		public static AttendeeSerializer GetInstance(string elementName)
		{
			AttendeeSerializer serializer = tjugs.dcvcu<AttendeeSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new AttendeeSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public AttendeeSerializer(string elementName)
		: base(elementName)
		{
		}
		/// <summary>
		/// Runs the same loop skeleton as the calendar item parser, with the same lbfyj/kauyc
		/// prologue and tmjpg/xjgse epilogue.
		/// </summary>
		public override void pnnag(XmlReader reader, wisxm attendee)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Mailbox":
							mailboxSerializer = bysvl.aqfky("Mailbox");
							attendee.idcbb = mailboxSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "Mailbox");
							break;
						case "ResponseType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Converted by the same sbjcu.ccqmx used for the calendar item's
								// MyResponseType, with lafxa marking that a value was read.
								attendee.ebdng = sbjcu.ccqmx(reader.Value);
								attendee.lafxa = true;
							}
							break;
						case "LastResponseTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// LastResponseTime uses Convert.ToDateTime, so a UTC value is
								// shifted to local time. Proposed start and end keep their kind
								// instead.
								attendee.mopjf = Convert.ToDateTime(reader.Value);
								attendee.xyrbj = true;
							}
							break;
						case "ProposedStart":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// XmlConvert with RoundtripKind keeps the zone from the text. A
								// trailing Z gives DateTimeKind.Utc, an offset gives Local, and no
								// zone gives Unspecified.
								attendee.eeulz = XmlConvert.ToDateTime(
									reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
								attendee.cvfnv = true;
							}
							break;
						case "ProposedEnd":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								attendee.mdahl = XmlConvert.ToDateTime(
									reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
								attendee.edlsf = true;
							}
							break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Fills a bywpw from a recurrence element. It has no default case, so other child names are
	/// ignored.
	/// </summary>
	internal class RecurrenceSerializer : dlzjm<bywpw>
	{
		private ogimt weeklySerializer;
		private nbbff absoluteMonthlySerializer;
		private lrqvz absoluteYearlySerializer;
		private orrtw dailySerializer;
		private iddwp relativeMonthlySerializer;
		private cyccu relativeYearlySerializer;
		private iawdy endDateSerializer;
		private dhadz noEndSerializer;
		private kzpbu numberedSerializer;
		public static RecurrenceSerializer GetInstance(string elementName)
		{
			RecurrenceSerializer serializer = tjugs.dcvcu<RecurrenceSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new RecurrenceSerializer(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public RecurrenceSerializer(string elementName)
		: base(elementName)
		{
		}
		public override void pnnag(XmlReader reader, bywpw recurrence)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// The six pattern cases all write egudr. If more than one pattern element
						// appears, the last one read wins.
						case "WeeklyRecurrence":
							weeklySerializer = ogimt.dbhuj("WeeklyRecurrence");
							recurrence.egudr = weeklySerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "WeeklyRecurrence");
							break;
						case "AbsoluteMonthlyRecurrence":
							absoluteMonthlySerializer = nbbff.jvcej("AbsoluteMonthlyRecurrence");
							recurrence.egudr = absoluteMonthlySerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "AbsoluteMonthlyRecurrence");
							break;
						case "AbsoluteYearlyRecurrence":
							absoluteYearlySerializer = lrqvz.uyfls("AbsoluteYearlyRecurrence");
							recurrence.egudr = absoluteYearlySerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "AbsoluteYearlyRecurrence");
							break;
						case "DailyRecurrence":
							dailySerializer = orrtw.ntyrk("DailyRecurrence");
							recurrence.egudr = dailySerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "DailyRecurrence");
							break;
						case "RelativeMonthlyRecurrence":
							relativeMonthlySerializer = iddwp.cyiic("RelativeMonthlyRecurrence");
							recurrence.egudr = relativeMonthlySerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "RelativeMonthlyRecurrence");
							break;
						case "RelativeYearlyRecurrence":
							relativeYearlySerializer = cyccu.gapug("RelativeYearlyRecurrence");
							recurrence.egudr = relativeYearlySerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "RelativeYearlyRecurrence");
							break;
						case "EndDateRecurrence":
							endDateSerializer = iawdy.tvcjq("EndDateRecurrence");
							// The three range cases share lpnxw the same way. End-date, no-end and
							// numbered ranges replace one another, and the last one read is kept.
							recurrence.lpnxw = endDateSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "EndDateRecurrence");
							break;
						case "NoEndRecurrence":
							noEndSerializer = dhadz.vqlan("NoEndRecurrence");
							recurrence.lpnxw = noEndSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "NoEndRecurrence");
							break;
						case "NumberedRecurrence":
							numberedSerializer = kzpbu.agyyn("NumberedRecurrence");
							recurrence.lpnxw = numberedSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "NumberedRecurrence");
							break;
					}
				}
				// Same per-node epilogue as the other two parsers. xjgse alone decides when the
				// recurrence element is finished.
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
}
