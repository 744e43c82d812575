/*
 * Reads one calendar-item XML element into a vqcec object, node by node. Scalar children are read
 * as text and converted with System.Convert or a small parser, and each is stored together with a
 * boolean flag that records the value was present; plain string children are stored as-is with no
 * flag. Structured children are passed as their own subtree reader to a serializer that a static
 * factory returns for the element name. List children are gathered into arrays. Any name not
 * matched here goes to the item serializer created in the constructor, which fills the same target
 * object.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
	internal class udhnq : qcrqy<vqcec>
	{
		/// <summary>
		/// Set once in the constructor and used for every child name the switch in mtkvd does not
		/// handle.
		/// </summary>
		private fjuzo itemSerializer;
		/// <summary>
		/// These fields are reassigned from their factory each time their element is met and used
		/// straight away, so each only holds the serializer used most recently.
		/// </summary>
		private uwiwv organizerSerializer;
		private gfdep attendeeSerializer;
		private vwknp meetingsSerializer;
		private irvug recurrenceSerializer;
		private cejqd occurrenceSerializer;
		private bfqjt deletedOccurrenceSerializer;
		private ughoh meetingTimeZoneSerializer;
		private reemo timeZoneSerializer;
		private gzowo locationSerializer;
		private xzbus changeHighlightsSerializer;

		/// <summary>
		/// Returns the instance registered in ishkr for this element name, creating and registering
		/// one on the first request, so repeated calls with the same name share a single object.
		/// </summary>
		public static udhnq qpzxw(string p0)
		{
			udhnq ret = ishkr.iscur<udhnq>(p0);
			if (ret == null)
			{
				ret = new udhnq(p0);
				ishkr.tznpd(ret);
			}
			return ret;
		}

		public udhnq(string elementName) : base(elementName)
		{
			// The item serializer is requested with a null name, unlike the named serializers that
			// mtkvd requests.
			itemSerializer = fjuzo.euscy(null);
		}

		/// <summary>
		/// Writes fields of p1 until tlkha reports no further node. p1 itself is never replaced, so
		/// fields whose elements are absent keep whatever they held before the call.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader p0, vqcec p1)
		{
			if (gzoxv(p0))
				mpjoc(p0);
			do
			{
				// Elements and attributes are both matched by local name, so namespace prefixes
				// play no part in choosing a case.
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch(p0.LocalName)
					{
						case "MeetingRequestType":
							// A self-closing element leaves both the value and its flag untouched;
							// otherwise Read moves onto the text child, whose Value is parsed.
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.ibchi = nsyom.xfdfi(s);
								p1.ixrcm = true;
							}
							break;
						case "IntendedFreeBusyStatus":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.faqur = bxmws.fktxc(s);
								p1.chlso = true;
							}
							break;
						case "Start":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.vbazc = System.Convert.ToDateTime(s);
								// The flag is set only after ToDateTime succeeds, so unparsable
								// text throws FormatException before the flag changes.
								// Convert.ToDateTime(string) parses with the current culture.
								p1.pywvr = true;
							}
							break;
						case "End":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.cqmju = System.Convert.ToDateTime(s);
								p1.zqvcd = true;
							}
							break;
						case "OriginalStart":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.fktls = System.Convert.ToDateTime(s);
								p1.eieru = true;
							}
							break;
						case "IsAllDayEvent":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								// Convert.ToBoolean accepts True or False in any letter case, with
								// surrounding whitespace; text such as 1 throws FormatException
								// and leaves the flag unset.
								p1.jaqny = System.Convert.ToBoolean(s);
								p1.trxsx = true;
							}
							break;
						case "LegacyFreeBusyStatus":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.uvedd = bxmws.fktxc(s);
								p1.cdqug = true;
							}
							break;
						case "Location":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								// Plain strings get no presence flag, so an empty Location element
								// cannot be told apart from a missing one and leaves the previous
								// value in place.
								p1.glbho = s;
							}
							break;
						case "When":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.pyjju = s;
							}
							break;
						case "IsMeeting":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.fqmyw = System.Convert.ToBoolean(s);
								p1.gthpz = true;
							}
							break;
						case "IsCancelled":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.gqnvu = System.Convert.ToBoolean(s);
								p1.uqxuh = true;
							}
							break;
						case "IsRecurring":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.hdsfa = System.Convert.ToBoolean(s);
								p1.oexzt = true;
							}
							break;
						case "MeetingRequestWasSent":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.xvtko = System.Convert.ToBoolean(s);
								p1.ephoz = true;
							}
							break;
						case "CalendarItemType":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.vywff = cwkak.apeoh(s);
								p1.kluja = true;
							}
							break;
						case "MyResponseType":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.izggv = ynoyr.dsqrd(s);
								p1.yclyz = true;
							}
							break;
						case "Organizer":
							// The organizer subtree is read by its own serializer through a
							// separate reader, and jkkwj is then called on the outer reader with
							// the same element name before the loop goes on.
							organizerSerializer = uwiwv.xgupm("Organizer");
							p1.dbbqx = organizerSerializer.psqsz(p0.ReadSubtree());
							
							jkkwj(p0, "Organizer");
							break;
						case "RequiredAttendees":
							// Each collection case walks its element's children through a subtree
							// reader. Every Attendee child is passed to the Attendee serializer as
							// a nested subtree, and children with other names are not collected.
							var requiredReader = p0.ReadSubtree();
							var requiredAttendees = new System.Collections.Generic.List<rnkug>();
							while (qrwkp(requiredReader))
							{
								if (p0.NodeType == XmlNodeType.Element)
								{
									if (requiredReader.LocalName == "Attendee")
									{
										attendeeSerializer = gfdep.eopyk("Attendee");
										requiredAttendees.Add(attendeeSerializer.psqsz(requiredReader.ReadSubtree()));
										
										jkkwj(p0, "Attendee");
									}
								}
								mpjoc(requiredReader);
							}
							// The array is always assigned, so a RequiredAttendees element with no
							// Attendee children replaces any earlier value with an empty array
							// rather than null.
							p1.nyagf = requiredAttendees.ToArray();
							break;
						case "OptionalAttendees":
							var optionalReader = p0.ReadSubtree();
							var optionalAttendees = new System.Collections.Generic.List<rnkug>();
							while (qrwkp(optionalReader))
							{
								if (p0.NodeType == XmlNodeType.Element)
								{
									if (optionalReader.LocalName == "Attendee")
									{
										attendeeSerializer = gfdep.eopyk("Attendee");
										optionalAttendees.Add(attendeeSerializer.psqsz(optionalReader.ReadSubtree()));
										
										jkkwj(p0, "Attendee");
									}
								}
								mpjoc(optionalReader);
							}
							p1.ntwes = optionalAttendees.ToArray();
							break;
						case "Resources":
							// Resources also look for Attendee children and produce rnkug entries,
							// the same type used for the attendee lists.
							var resourcesReader = p0.ReadSubtree();
							var resources = new System.Collections.Generic.List<rnkug>();
							while (qrwkp(resourcesReader))
							{
								if (p0.NodeType == XmlNodeType.Element)
								{
									if (resourcesReader.LocalName == "Attendee")
									{
										attendeeSerializer = gfdep.eopyk("Attendee");
										resources.Add(attendeeSerializer.psqsz(resourcesReader.ReadSubtree()));
										
										jkkwj(p0, "Attendee");
									}
								}
								mpjoc(resourcesReader);
							}
							p1.eaboi = resources.ToArray();
							break;
						case "ConflictingMeetingCount":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								// Convert.ToInt32 throws FormatException on non-numeric text and
								// OverflowException outside the Int32 range; the text 3, for
								// example, stores 3 and sets the flag.
								p1.jggoq = System.Convert.ToInt32(s);
								p1.zhqoa = true;
							}
							break;
						case "AdjacentMeetingCount":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.veazv = System.Convert.ToInt32(s);
								p1.pwwnh = true;
							}
							break;
						case "ConflictingMeetings":
							// ConflictingMeetings and AdjacentMeetings share the vwknp type, but
							// each case requests an instance under its own element name.
							meetingsSerializer = vwknp.mvbky("ConflictingMeetings");
							p1.jzspa = meetingsSerializer.psqsz(p0.ReadSubtree());
							
							jkkwj(p0, "ConflictingMeetings");
							break;
						case "AdjacentMeetings":
							meetingsSerializer = vwknp.mvbky("AdjacentMeetings");
							p1.vhphx = meetingsSerializer.psqsz(p0.ReadSubtree());
							
							jkkwj(p0, "AdjacentMeetings");
							break;
						// Duration and TimeZone are kept as unparsed text with no presence flag.
						case "Duration":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.yjrpl = s;
							}
							break;
						case "TimeZone":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.cvvbd = s;
							}
							break;
						case "AppointmentReplyTime":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.zkmlm = System.Convert.ToDateTime(s);
								p1.qvtld = true;
							}
							break;
						case "AppointmentSequenceNumber":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.oaucc = System.Convert.ToInt32(s);
								p1.jcpga = true;
							}
							break;
						case "AppointmentState":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								// AppointmentState is stored as a plain integer instead of going
								// through an enum-style parser.
								p1.jkajl = System.Convert.ToInt32(s);
								p1.wbdmu = true;
							}
							break;
						case "Recurrence":
							recurrenceSerializer = irvug.qapaw("Recurrence");
							p1.hxhwp = recurrenceSerializer.psqsz(p0.ReadSubtree());
							
							jkkwj(p0, "Recurrence");
							break;
						case "FirstOccurrence":
							// FirstOccurrence, LastOccurrence and each ModifiedOccurrences child
							// all use the cejqd type, each requested under its own element name.
							occurrenceSerializer = cejqd.usdmn("FirstOccurrence");
							p1.noumi = occurrenceSerializer.psqsz(p0.ReadSubtree());
							
							jkkwj(p0, "FirstOccurrence");
							break;
						case "LastOccurrence":
							occurrenceSerializer = cejqd.usdmn("LastOccurrence");
							p1.uymls = occurrenceSerializer.psqsz(p0.ReadSubtree());
							
							jkkwj(p0, "LastOccurrence");
							break;
						case "ModifiedOccurrences":
							var modifiedReader = p0.ReadSubtree();
							var modifiedOccurrences = new System.Collections.Generic.List<bpwgr>();
							while (qrwkp(modifiedReader))
							{
								if (p0.NodeType == XmlNodeType.Element)
								{
									if (modifiedReader.LocalName == "Occurrence")
									{
										occurrenceSerializer = cejqd.usdmn("Occurrence");
										modifiedOccurrences.Add(occurrenceSerializer.psqsz(modifiedReader.ReadSubtree()));
										
										jkkwj(p0, "Occurrence");
									}
								}
								mpjoc(modifiedReader);
							}
							p1.ywmjg = modifiedOccurrences.ToArray();
							break;
						case "DeletedOccurrences":
							// Only children named DeletedOccurrence are collected. They go into a
							// wsamv array, a different type from the bpwgr array built for
							// modified occurrences.
							var deletedReader = p0.ReadSubtree();
							var deletedOccurrences = new System.Collections.Generic.List<wsamv>();
							while (qrwkp(deletedReader))
							{
								if (p0.NodeType == XmlNodeType.Element)
								{
									if (deletedReader.LocalName == "DeletedOccurrence")
									{
										deletedOccurrenceSerializer = bfqjt.bjxvu("DeletedOccurrence");
										deletedOccurrences.Add(deletedOccurrenceSerializer.psqsz(deletedReader.ReadSubtree()));
										
										jkkwj(p0, "DeletedOccurrence");
									}
								}
								mpjoc(deletedReader);
							}
							p1.voriz = deletedOccurrences.ToArray();
							break;
						case "MeetingTimeZone":
							// MeetingTimeZone uses the ughoh type, while StartTimeZone and
							// EndTimeZone below share the reemo type.
							meetingTimeZoneSerializer = ughoh.bbbmx("MeetingTimeZone");
							p1.znzln = meetingTimeZoneSerializer.psqsz(p0.ReadSubtree());
							
							jkkwj(p0, "MeetingTimeZone");
							break;
						case "StartTimeZone":
							timeZoneSerializer = reemo.iuosu("StartTimeZone");
							p1.olawa = timeZoneSerializer.psqsz(p0.ReadSubtree());
							
							jkkwj(p0, "StartTimeZone");
							break;
						case "EndTimeZone":
							timeZoneSerializer = reemo.iuosu("EndTimeZone");
							p1.ahjou = timeZoneSerializer.psqsz(p0.ReadSubtree());
							
							jkkwj(p0, "EndTimeZone");
							break;
						case "ConferenceType":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.jcqrg = System.Convert.ToInt32(s);
								p1.yzmgp = true;
							}
							break;
						case "AllowNewTimeProposal":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.hfhom = System.Convert.ToBoolean(s);
								p1.yfsci = true;
							}
							break;
						case "IsOnlineMeeting":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.qqyst = System.Convert.ToBoolean(s);
								p1.wtlkw = true;
							}
							break;
						case "MeetingWorkspaceUrl":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.rlvcd = s;
							}
							break;
						case "NetShowUrl":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.ogrfp = s;
							}
							break;
						case "EnhancedLocation":
							locationSerializer = gzowo.whjxf("EnhancedLocation");
							p1.asstz = locationSerializer.psqsz(p0.ReadSubtree());
							
							jkkwj(p0, "EnhancedLocation");
							break;
						case "ChangeHighlights":
							changeHighlightsSerializer = xzbus.oelvz("ChangeHighlights");
							p1.teocg = changeHighlightsSerializer.psqsz(p0.ReadSubtree());
							
							jkkwj(p0, "ChangeHighlights");
							break;
						// The wall-clock times are parsed in the same way as Start and End, but
						// they go into separate fields with their own flags.
						case "StartWallClock":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.hqnny = System.Convert.ToDateTime(s);
								p1.ntdab = true;
							}
							break;
						case "EndWallClock":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.vvozx = System.Convert.ToDateTime(s);
								p1.ixglg = true;
							}
							break;
						// The time-zone ids are stored as raw strings alongside the structured
						// StartTimeZone and EndTimeZone values.
						case "StartTimeZoneId":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.bmfyf = s;
							}
							break;
						case "EndTimeZoneId":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.lwvin = s;
							}
							break;
						default:
							// Unmatched names are passed on with the same reader and target, so a
							// single call also fills whatever fields the item serializer
							// recognises.
							itemSerializer.mtkvd(p0, p1);
							break;
					
					}
				}
				// When the inherited nkzhl flag is set, mpjoc runs after every node, whether it
				// was matched or not, before tlkha decides whether another node remains.
				if (nkzhl)
					mpjoc(p0);
			}
			while (tlkha(p0));
		}

	}


}
