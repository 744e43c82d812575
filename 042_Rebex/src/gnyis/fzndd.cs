/*
 * Turns XML calendar data into in-memory objects: a calendar item, its attendees, and its
 * recurrence rule with pattern and range parts. Each reader class has a static factory that asks
 * the ldtsy registry for an instance under a name and builds and registers one when none is found.
 * Each reader walks the nodes of its element and switches on the local name. Text elements are
 * converted into typed fields, usually with a companion flag set to true. Nested elements go to
 * child readers through XmlReader.ReadSubtree. Recurrence pattern readers pass unmatched elements
 * down a chain: first shxhr, which stores Interval, then ewmlf, which stores nothing.
 */
using System.Xml;

using System.Collections.Generic;

using System;


namespace gnyis
{
	/// <summary>
	/// Reader for a calendar item (smong). It handles calendar-specific elements itself and hands
	/// every other element to itemReader, so the fields it shares with other item kinds are filled
	/// by that reader.
	/// </summary>
	internal class fzndd : zfvls<smong> {
		/// <summary>
		/// Fetched in the constructor under a null name, so it is ready before the first sblzi
		/// call. The other reader fields stay null until their element is met.
		/// </summary>
		private ddgab itemReader;
		private vnlgl organizerReader;
		private lccuf attendeeReader;
		private mmpsq meetingsReader;
		private kkigc recurrenceReader;
		private mlebl occurrenceReader;
		private epnep deletedOccurrenceReader;
		private cpviq meetingTimeZoneReader;
		private lyufh timeZoneReader;
		private qlsji enhancedLocationReader;
		private ibxuh onlineMeetingSettingsReader;
		

		/// <summary>
		/// When mchvn finds nothing under the name, a new reader is built, passed to pqxye and
		/// returned. Otherwise the found instance is returned unchanged. Each factory below follows
		/// this pattern.
		/// </summary>
		public static fzndd glydl(string name)
		{
			fzndd instance = ldtsy.mchvn<fzndd>(name);

			if( instance == null )
			{
				instance = new fzndd(name);
				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public fzndd(string name) : base(name) {
			itemReader = ddgab.mgszp(null);
		}

		/// <summary>
		/// Fills the item from the current element's children. Scalar cases step with reader.Read()
		/// onto the text node and convert reader.Value. Nested cases hand a subtree reader to a
		/// child reader's vynbh and then call fpeku with the outer reader and the element name.
		/// After each node the rvymr check and kqgdt decide whether the loop continues.
		/// </summary>
		public override void sblzi(global::System.Xml.XmlReader reader, gnyis.smong item) {
			//skip starting nodes
			if(qlyhz(reader)) { dspjo(reader); }
			//repeat until end element
			do {
				//skip comments
				if(reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { // proverime, ze muze jit o element ci atribut, da se zrychlit switch
					// check expected element
					string localName = reader.LocalName;
					switch(localName) {
					case "UID": {
						// An empty element such as <UID/> is skipped. The field and its flag keep
						// whatever value they had before, so an empty element and a missing one
						// look the same.
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.kyevu = value;
						}
						break;
					}
					case "RecurrenceId": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// Convert.ToDateTime parses with the current culture, so a value like
							// 2020-01-01T10:00:00Z comes back converted to local time. Text that
							// is not a date throws FormatException and stops the whole item.
							item.rmvai = global::System.Convert.ToDateTime(value);
							// The flag is set only after the conversion succeeds. It is what tells
							// callers that the DateTime field was really present, since a DateTime
							// field cannot be null.
							item.lbidj = true;
						}
						break;
					}
					case "DateTimeStamp": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.jrbiv = global::System.Convert.ToDateTime(value);
							item.wxqey = true;
						}
						break;
					}
					case "Start": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.almtd = global::System.Convert.ToDateTime(value);
							item.oyaox = true;
						}
						break;
					}
					case "End": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.dsybn = global::System.Convert.ToDateTime(value);
							item.wlsvs = true;
						}
						break;
					}
					case "OriginalStart": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.lfbhq = global::System.Convert.ToDateTime(value);
							item.ilgzy = true;
						}
						break;
					}
					case "IsAllDayEvent": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// Convert.ToBoolean accepts only "true" or "false", in any letter
							// case, with surrounding white space. A value of "1" or "0" throws
							// FormatException.
							item.yttkz = global::System.Convert.ToBoolean(value);
							item.rhbud = true;
						}
						break;
					}
					case "LegacyFreeBusyStatus": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// The free/busy text is mapped by tbffv.nifxj. IntendedFreeBusyStatus
							// below uses the same mapping.
							item.qwmnf = tbffv.nifxj(value);
							item.grpwk = true;
						}
						break;
					}
					case "Location": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// String fields have no companion flag; the text is stored as read.
							item.tndct = value;
						}
						break;
					}
					case "When": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.sabfu = value;
						}
						break;
					}
					case "IsMeeting": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.ygxab = global::System.Convert.ToBoolean(value);
							item.vhzhb = true;
						}
						break;
					}
					case "IsCancelled": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.ywkzs = global::System.Convert.ToBoolean(value);
							item.rfazv = true;
						}
						break;
					}
					case "IsRecurring": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.tsitv = global::System.Convert.ToBoolean(value);
							item.osfno = true;
						}
						break;
					}
					case "MeetingRequestWasSent": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.owibh = global::System.Convert.ToBoolean(value);
							item.xzyjy = true;
						}
						break;
					}
					case "IsResponseRequested": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.oawtb = global::System.Convert.ToBoolean(value);
							item.awmbm = true;
						}
						break;
					}
					case "CalendarItemType": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.ijocj = gghal.ohvhw(value);
							item.ngcxj = true;
						}
						break;
					}
					case "MyResponseType": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.dajvf = koevd.oteav(value);
							item.yiryf = true;
						}
						break;
					}
					case "Organizer": {
						// The child reader is looked up by element name on every occurrence. The
						// field therefore holds whichever instance was used last.
						organizerReader = vnlgl.rribo("Organizer");
						item.pkkrp = organizerReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "Organizer");
						break;
					}
					case "RequiredAttendees": {
						// The attendee list is read through its own subtree reader. The loop only
						// looks at Attendee elements inside this element and cannot run past its
						// end tag.
						global::System.Xml.XmlReader subtreeReader = reader.ReadSubtree();
						global::System.Collections.Generic.List<gnyis.fbwnf> attendees = new global::System.Collections.Generic.List<gnyis.fbwnf>();
						// Each ugqqb step looks at one node. Children with other names are skipped
						// by the dspjo call, so a list with two Attendee elements and one unknown
						// element gives an array of length 2.
						while(ugqqb(subtreeReader)) {
							if(subtreeReader.NodeType == System.Xml.XmlNodeType.Element && subtreeReader.LocalName == "Attendee") {
								attendeeReader = lccuf.aawcg("Attendee");
								attendees.Add(attendeeReader.vynbh(subtreeReader.ReadSubtree()));
								fpeku(reader, "Attendee");
							}
							dspjo(subtreeReader);
						}
						// The array is always assigned, even with no Attendee children. In that
						// case it has zero length, not null.
						item.soyth = attendees.ToArray();
						break;
					}
					case "OptionalAttendees": {
						global::System.Xml.XmlReader subtreeReader = reader.ReadSubtree();
						global::System.Collections.Generic.List<gnyis.fbwnf> attendees = new global::System.Collections.Generic.List<gnyis.fbwnf>();
						while(ugqqb(subtreeReader)) {
							if(subtreeReader.NodeType == System.Xml.XmlNodeType.Element && subtreeReader.LocalName == "Attendee") {
								attendeeReader = lccuf.aawcg("Attendee");
								attendees.Add(attendeeReader.vynbh(subtreeReader.ReadSubtree()));
								fpeku(reader, "Attendee");
							}
							dspjo(subtreeReader);
						}
						item.amyhe = attendees.ToArray();
						break;
					}
					case "Resources": {
						global::System.Xml.XmlReader subtreeReader = reader.ReadSubtree();
						global::System.Collections.Generic.List<gnyis.fbwnf> resources = new global::System.Collections.Generic.List<gnyis.fbwnf>();
						while(ugqqb(subtreeReader)) {
							if(subtreeReader.NodeType == System.Xml.XmlNodeType.Element && subtreeReader.LocalName == "Attendee") {
								attendeeReader = lccuf.aawcg("Attendee");
								resources.Add(attendeeReader.vynbh(subtreeReader.ReadSubtree()));
								fpeku(reader, "Attendee");
							}
							dspjo(subtreeReader);
						}
						item.jwbwf = resources.ToArray();
						break;
					}
					case "ConflictingMeetingCount": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// Convert.ToInt32 throws FormatException on empty or non-numeric text,
							// and OverflowException beyond Int32 range; for example, 2147483648
							// overflows.
							item.nyzfp = global::System.Convert.ToInt32(value);
							item.tzjnd = true;
						}
						break;
					}
					case "AdjacentMeetingCount": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.qdyjw = global::System.Convert.ToInt32(value);
							item.maqiu = true;
						}
						break;
					}
					case "ConflictingMeetings": {
						// ConflictingMeetings and AdjacentMeetings use the same reader type under
						// different names, so the registry can hold two separate instances.
						meetingsReader = mmpsq.aniye("ConflictingMeetings");
						item.dnpfg = meetingsReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "ConflictingMeetings");
						break;
					}
					case "AdjacentMeetings": {
						meetingsReader = mmpsq.aniye("AdjacentMeetings");
						item.upzht = meetingsReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "AdjacentMeetings");
						break;
					}
					case "Duration": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.ewarw = value;
						}
						break;
					}
					case "TimeZone": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.khaqi = value;
						}
						break;
					}
					case "AppointmentReplyTime": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.trlfs = global::System.Convert.ToDateTime(value);
							item.ilcxq = true;
						}
						break;
					}
					case "AppointmentSequenceNumber": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.liwpj = global::System.Convert.ToInt32(value);
							item.bshpm = true;
						}
						break;
					}
					case "AppointmentState": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.zthbl = global::System.Convert.ToInt32(value);
							item.rgtlx = true;
						}
						break;
					}
					case "Recurrence": {
						// The recurrence subtree is parsed by kkigc (defined below), which splits
						// it into a pattern and a range.
						recurrenceReader = kkigc.jxwep("Recurrence");
						item.cbqiz = recurrenceReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "Recurrence");
						break;
					}
					case "FirstOccurrence": {
						// FirstOccurrence, LastOccurrence and each Occurrence inside
						// ModifiedOccurrences all use mlebl, each fetched under its own element
						// name.
						occurrenceReader = mlebl.xrahy("FirstOccurrence");
						item.ciweo = occurrenceReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "FirstOccurrence");
						break;
					}
					case "LastOccurrence": {
						occurrenceReader = mlebl.xrahy("LastOccurrence");
						item.dnhei = occurrenceReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "LastOccurrence");
						break;
					}
					case "ModifiedOccurrences": {
						// Same subtree-and-filter loop as the attendee lists, keyed on Occurrence.
						// Non-matching children are skipped.
						global::System.Xml.XmlReader subtreeReader = reader.ReadSubtree();
						global::System.Collections.Generic.List<gnyis.qlmvr> occurrences = new global::System.Collections.Generic.List<gnyis.qlmvr>();
						while(ugqqb(subtreeReader)) {
							if(subtreeReader.NodeType == System.Xml.XmlNodeType.Element && subtreeReader.LocalName == "Occurrence") {
								occurrenceReader = mlebl.xrahy("Occurrence");
								occurrences.Add(occurrenceReader.vynbh(subtreeReader.ReadSubtree()));
								fpeku(reader, "Occurrence");
							}
							dspjo(subtreeReader);
						}
						// Like the attendee arrays, this is an empty array rather than null when
						// no Occurrence children exist.
						item.xzkkr = occurrences.ToArray();
						break;
					}
					case "DeletedOccurrences": {
						// Only DeletedOccurrence children are collected. Each is parsed by epnep
						// and added in document order.
						global::System.Xml.XmlReader subtreeReader = reader.ReadSubtree();
						global::System.Collections.Generic.List<gnyis.eijur> deletedOccurrences = new global::System.Collections.Generic.List<gnyis.eijur>();
						while(ugqqb(subtreeReader)) {
							if(subtreeReader.NodeType == System.Xml.XmlNodeType.Element && subtreeReader.LocalName == "DeletedOccurrence") {
								deletedOccurrenceReader = epnep.rpvti("DeletedOccurrence");
								deletedOccurrences.Add(deletedOccurrenceReader.vynbh(subtreeReader.ReadSubtree()));
								fpeku(reader, "DeletedOccurrence");
							}
							dspjo(subtreeReader);
						}
						item.yqoec = deletedOccurrences.ToArray();
						break;
					}
					case "MeetingTimeZone": {
						// MeetingTimeZone uses its own reader type. StartTimeZone and EndTimeZone
						// share lyufh.
						meetingTimeZoneReader = cpviq.qvqfe("MeetingTimeZone");
						item.vaobk = meetingTimeZoneReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "MeetingTimeZone");
						break;
					}
					case "StartTimeZone": {
						timeZoneReader = lyufh.jltar("StartTimeZone");
						item.hypza = timeZoneReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "StartTimeZone");
						break;
					}
					case "EndTimeZone": {
						timeZoneReader = lyufh.jltar("EndTimeZone");
						item.ppesh = timeZoneReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "EndTimeZone");
						break;
					}
					case "ConferenceType": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.bpwxy = global::System.Convert.ToInt32(value);
							item.xmlfp = true;
						}
						break;
					}
					case "AllowNewTimeProposal": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.uxjzw = global::System.Convert.ToBoolean(value);
							item.srtyh = true;
						}
						break;
					}
					case "IsOnlineMeeting": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.aqibm = global::System.Convert.ToBoolean(value);
							item.rcsuv = true;
						}
						break;
					}
					case "MeetingWorkspaceUrl": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.nqujh = value;
						}
						break;
					}
					case "NetShowUrl": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.xhvfn = value;
						}
						break;
					}
					case "EnhancedLocation": {
						enhancedLocationReader = qlsji.cnbzy("EnhancedLocation");
						item.ggdlq = enhancedLocationReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "EnhancedLocation");
						break;
					}
					case "StartWallClock": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.iupbo = global::System.Convert.ToDateTime(value);
							item.lwrhb = true;
						}
						break;
					}
					case "EndWallClock": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.tciqa = global::System.Convert.ToDateTime(value);
							item.hhelw = true;
						}
						break;
					}
					case "StartTimeZoneId": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.btjoc = value;
						}
						break;
					}
					case "EndTimeZoneId": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.ucrhw = value;
						}
						break;
					}
					case "IntendedFreeBusyStatus": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// Uses the same tbffv.nifxj mapping as LegacyFreeBusyStatus, so both
							// fields accept the same set of text values.
							item.xgzdi = tbffv.nifxj(value);
							item.eoywz = true;
						}
						break;
					}
					case "JoinOnlineMeetingUrl": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.uhbzs = value;
						}
						break;
					}
					case "OnlineMeetingSettings": {
						onlineMeetingSettingsReader = ibxuh.xehra("OnlineMeetingSettings");
						item.tpnzw = onlineMeetingSettingsReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "OnlineMeetingSettings");
						break;
					}
					case "IsOrganizer": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.efcyw = global::System.Convert.ToBoolean(value);
							item.reeax = true;
						}
						break;
					}
					default: {
						// The whole reader and item are handed to the item reader, which runs its
						// own loop on the same reader. Where this loop resumes depends on how far
						// that inner loop advanced.
						itemReader.sblzi(reader, item);
						break;
					}
					}
				}
				// When rvymr is true, dspjo is applied to the reader before kqgdt is asked whether
				// to continue. Every reader in this file ends its loop this way.
				if(rvymr) { dspjo(reader); }
			} while(kqgdt(reader));
		}
	}

	/// <summary>
	/// Reader for one attendee entry (fbwnf): mailbox, response and proposed times. There is no
	/// default case, so unknown child elements are left unread and leave the item unchanged.
	/// </summary>
	internal class lccuf : zfvls<fbwnf> {
		private fdtya mailboxReader;


		public static lccuf aawcg(string name)
		{
			lccuf instance = ldtsy.mchvn<lccuf>(name);

			if( instance == null )
			{
				instance = new lccuf(name);
				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public lccuf(string name) : base(name) {
		}

		/// <summary>
		/// Follows the same loop as the item reader. A Mailbox child is parsed through a subtree by
		/// fdtya; the other children are scalar text.
		/// </summary>
		public override void sblzi(global::System.Xml.XmlReader reader, gnyis.fbwnf item) {
			//skip starting nodes
			if(qlyhz(reader)) { dspjo(reader); }
			//repeat until end element
			do {
				//skip comments
				if(reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { // proverime, ze muze jit o element ci atribut, da se zrychlit switch
					// check expected element
					string localName = reader.LocalName;
					switch(localName) {
					case "Mailbox": {
						mailboxReader = fdtya.csgpj("Mailbox");
						item.thnqt = mailboxReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "Mailbox");
						break;
					}
					case "ResponseType": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// Response text is mapped by koevd.oteav, the same mapping the item
							// reader uses for MyResponseType.
							item.usbkl = koevd.oteav(value);
							item.rbohk = true;
						}
						break;
					}
					case "LastResponseTime": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.idlhh = global::System.Convert.ToDateTime(value);
							item.qjkqt = true;
						}
						break;
					}
					case "ProposedStart": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// Unlike the Convert.ToDateTime calls above, RoundtripKind keeps the
							// kind from the text. A trailing Z gives a Utc value, and text with no
							// zone gives Unspecified.
							item.hpcbq = global::System.Xml.XmlConvert.ToDateTime(
								value, global::System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							item.uyzzz = true;
						}
						break;
					}
					case "ProposedEnd": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.nyptb = global::System.Xml.XmlConvert.ToDateTime(
								value, global::System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							item.epoyx = true;
						}
						break;
					}
					}
				}
				if(rvymr) { dspjo(reader); }
			} while(kqgdt(reader));
		}
	}

	/// <summary>
	/// Reader for a recurrence rule (ydzpp). Six pattern elements all write uznad and three range
	/// elements all write mbkgl. If more than one pattern or range element appears, the last one
	/// read wins. Unknown children are ignored because there is no default case.
	/// </summary>
	internal class kkigc : zfvls<ydzpp> {
		private gvpym weeklyReader;
		private mkduq absoluteMonthlyReader;
		private xnced absoluteYearlyReader;
		private owbyx dailyReader;
		private zvubq relativeMonthlyReader;
		private ljwws relativeYearlyReader;
		private nveaz endDateReader;
		private zdqij noEndReader;
		private fpoog numberedReader;
		

		public static kkigc jxwep(string name)
		{
			kkigc instance = ldtsy.mchvn<kkigc>(name);

			if( instance == null )
			{
				instance = new kkigc(name);
				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public kkigc(string name) : base(name) {
		}

		public override void sblzi(global::System.Xml.XmlReader reader, gnyis.ydzpp item) {
			//skip starting nodes
			if(qlyhz(reader)) { dspjo(reader); }
			//repeat until end element
			do {
				//skip comments
				if(reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { // proverime, ze muze jit o element ci atribut, da se zrychlit switch
					// check expected element
					switch(reader.LocalName) {
					// Each pattern case picks a reader type that matches the element and stores
					// its result in the same uznad field.
					case "WeeklyRecurrence": {
						weeklyReader = gvpym.ruemx("WeeklyRecurrence");
						item.uznad = weeklyReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "WeeklyRecurrence");
						break;
					}
					case "AbsoluteMonthlyRecurrence": {
						absoluteMonthlyReader = mkduq.jgamm("AbsoluteMonthlyRecurrence");
						item.uznad = absoluteMonthlyReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "AbsoluteMonthlyRecurrence");
						break;
					}
					case "AbsoluteYearlyRecurrence": {
						absoluteYearlyReader = xnced.aacub("AbsoluteYearlyRecurrence");
						item.uznad = absoluteYearlyReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "AbsoluteYearlyRecurrence");
						break;
					}
					case "DailyRecurrence": {
						dailyReader = owbyx.bfzrx("DailyRecurrence");
						item.uznad = dailyReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "DailyRecurrence");
						break;
					}
					case "RelativeMonthlyRecurrence": {
						relativeMonthlyReader = zvubq.jvlco("RelativeMonthlyRecurrence");
						item.uznad = relativeMonthlyReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "RelativeMonthlyRecurrence");
						break;
					}
					case "RelativeYearlyRecurrence": {
						relativeYearlyReader = ljwws.thcfh("RelativeYearlyRecurrence");
						item.uznad = relativeYearlyReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "RelativeYearlyRecurrence");
						break;
					}
					// The range cases store their result in mbkgl, so an end date, no end, or a
					// numbered count replace one another.
					case "EndDateRecurrence": {
						endDateReader = nveaz.bahpb("EndDateRecurrence");
						item.mbkgl = endDateReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "EndDateRecurrence");
						break;
					}
					case "NoEndRecurrence": {
						noEndReader = zdqij.wzvop("NoEndRecurrence");
						item.mbkgl = noEndReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "NoEndRecurrence");
						break;
					}
					case "NumberedRecurrence": {
						numberedReader = fpoog.dqple("NumberedRecurrence");
						item.mbkgl = numberedReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "NumberedRecurrence");
						break;
					}
					}
				}
				if(rvymr) { dspjo(reader); }
			} while(kqgdt(reader));
		}
	}

	/// <summary>
	/// End of the recurrence pattern chain. Its tzabn method walks the nodes of the current element
	/// without storing anything into the item, so any element that reaches it is read and dropped.
	/// </summary>
	internal class ewmlf : xirwb {

		public static ewmlf lyvwe(string name)
		{
			ewmlf instance = ldtsy.mchvn<ewmlf>(name);

			if( instance == null )
			{
				instance = new ewmlf(name);
				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public ewmlf(string name) : base(name) {
		}

		/// <summary>
		/// The item parameter is not used. The method only moves through the nodes with the shared
		/// qlyhz/dspjo and kqgdt steps.
		/// </summary>
		public void tzabn(global::System.Xml.XmlReader reader, gnyis.yrzvj item) {
			//skip starting nodes
			if(qlyhz(reader)) { dspjo(reader); }
			//repeat until end element
			do {
				if(rvymr) { dspjo(reader); }
			} while(kqgdt(reader));
		}
	}

	/// <summary>
	/// Middle link of the pattern chain. It stores Interval into msqjv.lopot and passes every other
	/// element to ewmlf.
	/// </summary>
	internal class shxhr : xirwb {
		private ewmlf baseReader;


		public static shxhr sczub(string name)
		{
			shxhr instance = ldtsy.mchvn<shxhr>(name);

			if( instance == null )
			{
				instance = new shxhr(name);
				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public shxhr(string name) : base(name) {
			// Gets the ewmlf instance under a null name. Every pattern reader that uses ewmlf
			// directly makes this same null-name request.
			baseReader = ewmlf.lyvwe(null);
		}

		/// <summary>
		/// Takes the item as msqjv, so the pattern items passed in by mkduq, owbyx and gvpym must
		/// convert to msqjv.
		/// </summary>
		public void trsjh(global::System.Xml.XmlReader reader, gnyis.msqjv item) {
			//skip starting nodes
			if(qlyhz(reader)) { dspjo(reader); }
			//repeat until end element
			do {
				//skip comments
				if(reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { // proverime, ze muze jit o element ci atribut, da se zrychlit if
					// check expected element
					if(reader.LocalName == "Interval") {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.lopot = global::System.Convert.ToInt32(value);
						}
					} else {
						// Elements other than Interval are passed with the same reader and item to
						// the base reader, which reads them without storing anything.
						baseReader.tzabn(reader, item);
					}
				}
				if(rvymr) { dspjo(reader); }
			} while(kqgdt(reader));
		}
	}

	/// <summary>
	/// Reader for an absolute monthly pattern (ejukd). It stores DayOfMonth itself and relies on
	/// shxhr for Interval.
	/// </summary>
	internal class mkduq : zfvls<ejukd> {
		private shxhr intervalReader;


		public static mkduq jgamm(string name)
		{
			mkduq instance = ldtsy.mchvn<mkduq>(name);

			if( instance == null )
			{
				instance = new mkduq(name);
				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public mkduq(string name) : base(name) {
			// Built in the constructor, so the interval reader exists before any sblzi call.
			intervalReader = shxhr.sczub(null);
		}

		public override void sblzi(global::System.Xml.XmlReader reader, gnyis.ejukd item) {
			//skip starting nodes
			if(qlyhz(reader)) { dspjo(reader); }
			//repeat until end element
			do {
				//skip comments
				if(reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { // proverime, ze muze jit o element ci atribut, da se zrychlit if
					// check expected element
					if(reader.LocalName == "DayOfMonth") {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.hjynd = global::System.Convert.ToInt32(value);
						}
					} else {
						// Every element except DayOfMonth goes to the interval reader. That reader
						// runs its own loop on the same reader before control returns here.
						intervalReader.trsjh(reader, item);
					}
				}
				if(rvymr) { dspjo(reader); }
			} while(kqgdt(reader));
		}
	}

	/// <summary>
	/// Reader for an absolute yearly pattern (evznh). It delegates straight to ewmlf, not to shxhr,
	/// so an Interval child here is read but not stored.
	/// </summary>
	internal class xnced : zfvls<evznh> {
		private ewmlf baseReader;


		public static xnced aacub(string name)
		{
			xnced instance = ldtsy.mchvn<xnced>(name);

			if( instance == null )
			{
				instance = new xnced(name);
				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public xnced(string name) : base(name) {
			baseReader = ewmlf.lyvwe(null);
		}

		public override void sblzi(global::System.Xml.XmlReader reader, gnyis.evznh item) {
			//skip starting nodes
			if(qlyhz(reader)) { dspjo(reader); }
			//repeat until end element
			do {
				//skip comments
				if(reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { // proverime, ze muze jit o element ci atribut, da se zrychlit switch
					// check expected element
					string localName = reader.LocalName;
					switch(localName) {
					case "DayOfMonth": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.tzxoh = global::System.Convert.ToInt32(value);
						}
						break;
					}
					case "Month": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// Month text is converted by kbjkj.qqydx. The relative yearly reader
							// below uses the same conversion.
							item.oyiqf = kbjkj.qqydx(value);
						}
						break;
					}
					default: {
						// Unmatched elements, including Interval, reach ewmlf and are dropped.
						baseReader.tzabn(reader, item);
						break;
					}
					}
				}
				if(rvymr) { dspjo(reader); }
			} while(kqgdt(reader));
		}
	}

	/// <summary>
	/// Reader for a relative yearly pattern (zugwj). Like the absolute yearly reader, it skips
	/// shxhr, so Interval is not stored.
	/// </summary>
	internal class ljwws : zfvls<zugwj> {
		private ewmlf baseReader;


		public static ljwws thcfh(string name)
		{
			ljwws instance = ldtsy.mchvn<ljwws>(name);

			if( instance == null )
			{
				instance = new ljwws(name);
				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public ljwws(string name) : base(name) {
			baseReader = ewmlf.lyvwe(null);
		}

		public override void sblzi(global::System.Xml.XmlReader reader, gnyis.zugwj item) {
			//skip starting nodes
			if(qlyhz(reader)) { dspjo(reader); }
			//repeat until end element
			do {
				//skip comments
				if(reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { // proverime, ze muze jit o element ci atribut, da se zrychlit switch
					// check expected element
					string localName = reader.LocalName;
					switch(localName) {
					case "DaysOfWeek": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// DaysOfWeek is kept as the raw text, with no split into separate
							// days. The weekly reader does the same.
							item.npgwr = value;
						}
						break;
					}
					case "DayOfWeekIndex": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// The week index text is converted by wuftz.nocuk.
							item.saiyw = wuftz.nocuk(value);
						}
						break;
					}
					case "Month": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.vmnug = kbjkj.qqydx(value);
						}
						break;
					}
					default: {
						baseReader.tzabn(reader, item);
						break;
					}
					}
				}
				if(rvymr) { dspjo(reader); }
			} while(kqgdt(reader));
		}
	}

	/// <summary>
	/// Reader for a daily pattern (gezmp). It has no fields of its own, so the only value it can
	/// fill is the Interval handled by shxhr.
	/// </summary>
	internal class owbyx : zfvls<gezmp> {
		private shxhr intervalReader;


		public static owbyx bfzrx(string name)
		{
			owbyx instance = ldtsy.mchvn<owbyx>(name);

			if( instance == null )
			{
				instance = new owbyx(name);
				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public owbyx(string name) : base(name) {
			intervalReader = shxhr.sczub(null);
		}

		public override void sblzi(global::System.Xml.XmlReader reader, gnyis.gezmp item) {
			//skip starting nodes
			if(qlyhz(reader)) { dspjo(reader); }
			//repeat until end element
			do {
				//skip comments
				if(reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					// Every element, whatever its name, is passed to the interval reader. Anything
					// other than Interval therefore ends up dropped by ewmlf.
					intervalReader.trsjh(reader, item);
				}
				if(rvymr) { dspjo(reader); }
			} while(kqgdt(reader));
		}
	}

	/// <summary>
	/// Reader for a weekly pattern (mtrdq). It stores DaysOfWeek and FirstDayOfWeek as text and
	/// sends anything else through shxhr.
	/// </summary>
	internal class gvpym : zfvls<mtrdq> {
		private shxhr intervalReader;


		public static gvpym ruemx(string name)
		{
			gvpym instance = ldtsy.mchvn<gvpym>(name);

			if( instance == null )
			{
				instance = new gvpym(name);
				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public gvpym(string name) : base(name) {
			intervalReader = shxhr.sczub(null);
		}

		public override void sblzi(global::System.Xml.XmlReader reader, gnyis.mtrdq item) {
			//skip starting nodes
			if(qlyhz(reader)) { dspjo(reader); }
			//repeat until end element
			do {
				//skip comments
				if(reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { // proverime, ze muze jit o element ci atribut, da se zrychlit switch
					// check expected element
					string localName = reader.LocalName;
					switch(localName) {
					case "DaysOfWeek": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							// DaysOfWeek and FirstDayOfWeek are stored as plain text with no
							// presence flag, unlike the flagged fields of the calendar item.
							item.gqzgo = value;
						}
						break;
					}
					case "FirstDayOfWeek": {
						if(!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							item.frheu = value;
						}
						break;
					}
					default: {
						// Any other element, including Interval, goes to the interval reader,
						// which stores Interval and drops the rest.
						intervalReader.trsjh(reader, item);
						break;
					}
					}
				}
				if(rvymr) { dspjo(reader); }
			} while(kqgdt(reader));
		}
	}
}
