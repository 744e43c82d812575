/*
 * Reads a calendar item element into an FHT by matching each child's local name. Simple values
 * come from the element's text, stored as strings or converted with Convert or with ROV.D, POV.D
 * or NOV.D. Most converted values also set a paired boolean on the item. Nested structures such as
 * the organizer, recurrence, time zones and location are passed as subtrees to parsers fetched by
 * name through SB. Repeated children (attendees, resources, modified and deleted occurrences) are
 * gathered in lists and stored as arrays. Any other name goes to GTV with the same item.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Rebex;
namespace Rebex.Exchange {
	/// <summary>
	/// The serializer fields are overwritten whenever their case runs. meetingsSerializer,
	/// occurrenceSerializer and timeZoneSerializer are each reused under several element names, so
	/// only their value within the current case matters.
	/// </summary>
	internal class KWV : RO<FHT> {
		private GTV baseSerializer;
		private STV organizerSerializer;
		private VWV attendeeSerializer;
		private LTV meetingsSerializer;
		private EWV recurrenceSerializer;
		private XWV occurrenceSerializer;
		private IWV deletedOccurrenceSerializer;
		private UWV meetingTimeZoneSerializer;
		private AWV timeZoneSerializer;
		private YDV locationSerializer;
		private LDV onlineMeetingSerializer;
		public KWV(string
		name)
			: base(name){
			// GTV is the only parser fetched in the constructor, under a null name; all others are
			// fetched per element.
			baseSerializer = GTV.SB(null);
		}
		public static KWV SB(string
		name) {
			KWV instance = FO.B<KWV>(name);
			if (instance == null) {
				instance = new KWV(name);
				FO.N(instance);
			}
			return instance;
		}
		/// <summary>
		/// Same loop shape as the recurrence parsers: an optional GB first, then name dispatch on
		/// element or attribute nodes, then YB/GB and FB on every pass.
		/// </summary>
		public override void JB(XmlReader
		reader, FHT
		item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (
					reader.NodeType == XmlNodeType.Element
					|| reader.NodeType == XmlNodeType.Attribute
				) {
					switch (
						reader.LocalName
					) {
						case "UID": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.UW = reader.Value;
							}
							break;
						}
						// A value with a paired flag sets the flag to true only after its text has
						// converted. An empty RecurrenceId leaves both ZW and AW unchanged, and a
						// conversion exception leaves AW unset. String fields such as UID have no
						// flag, so an empty element looks the same as a missing one.
						case "RecurrenceId": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								// Convert.ToDateTime parses with the current culture. A value
								// ending in Z is shifted to local time and stored with Local kind.
								item.ZW = Convert.ToDateTime(
									reader.Value
								);
								item.AW = true;
							}
							break;
						}
						case "DateTimeStamp": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.OW = Convert.ToDateTime(
									reader.Value
								);
								item.KD = true;
							}
							break;
						}
						case "Start": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.VD = Convert.ToDateTime(
									reader.Value
								);
								item.ED = true;
							}
							break;
						}
						case "End": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.TD = Convert.ToDateTime(
									reader.Value
								);
								item.WD = true;
							}
							break;
						}
						case "OriginalStart": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.DD = Convert.ToDateTime(
									reader.Value
								);
								item.JD = true;
							}
							break;
						}
						// Convert.ToBoolean accepts true or false in any letter case. A value such
						// as 1 throws FormatException, leaving LD unset.
						case "IsAllDayEvent": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.YD = Convert.ToBoolean(
									reader.Value
								);
								item.LD = true;
							}
							break;
						}
						// Both free/busy elements go through ROV.D: this one into GD, and
						// IntendedFreeBusyStatus into BY.
						case "LegacyFreeBusyStatus": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.GD = ROV.D(
									reader.Value
								);
								item.CD = true;
							}
							break;
						}
						case "Location": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.QD = reader.Value;
							}
							break;
						}
						case "When": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.HD = reader.Value;
							}
							break;
						}
						case "IsMeeting": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.FD = Convert.ToBoolean(
									reader.Value
								);
								item.MD = true;
							}
							break;
						}
						case "IsCancelled": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.BD = Convert.ToBoolean(
									reader.Value
								);
								item.SD = true;
							}
							break;
						}
						case "IsRecurring": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.RD = Convert.ToBoolean(
									reader.Value
								);
								item.PD = true;
							}
							break;
						}
						case "MeetingRequestWasSent": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.ND = Convert.ToBoolean(
									reader.Value
								);
								item.XD = true;
							}
							break;
						}
						case "IsResponseRequested": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.YW = Convert.ToBoolean(
									reader.Value
								);
								item.LW = true;
							}
							break;
						}
						case "CalendarItemType": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.UD = POV.D(
									reader.Value
								);
								item.ZD = true;
							}
							break;
						}
						case "MyResponseType": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.AD = NOV.D(
									reader.Value
								);
								item.OD = true;
							}
							break;
						}
						// STV parses a subtree bounded to this element, and then QB is called on
						// the outer reader with the element name.
						case "Organizer": {
							organizerSerializer = STV.SB("Organizer");
							item.KJ = organizerSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "Organizer");
							break;
						}
						// The list exists before any child is read, so a RequiredAttendees element
						// with no Attendee children stores a zero-length array in VJ. Children
						// with other names are skipped by the inner switch. HB drives the loop
						// over the subtree reader, and GB is called on it after every child.
						case "RequiredAttendees": {
							XmlReader
							requiredReader = reader.ReadSubtree();
							List<MHT>
							requiredAttendees = new List<MHT>();
							while (
								HB(requiredReader)
							) {
								if (
									reader.NodeType == XmlNodeType.Element
								) {
									switch (
										requiredReader.LocalName
									) {
										case "Attendee": {
											// Each Attendee subtree yields one MHT from VWV,
											// appended in document order.
											attendeeSerializer = VWV.SB("Attendee");
											requiredAttendees.Add(
												attendeeSerializer.JB(
													requiredReader.ReadSubtree()
												)
											);
											QB(reader, "Attendee");
											break;
										}
									}
								}
								GB(requiredReader);
							}
							item.VJ = requiredAttendees.ToArray();
							break;
						}
						// OptionalAttendees and Resources repeat this pattern, filling EJ and TJ.
						// All three lists use VWV for their entries.
						case "OptionalAttendees": {
							XmlReader
							optionalReader = reader.ReadSubtree();
							List<MHT>
							optionalAttendees = new List<MHT>();
							while (
								HB(optionalReader)
							) {
								if (
									reader.NodeType == XmlNodeType.Element
								) {
									switch (
										optionalReader.LocalName
									) {
										case "Attendee": {
											attendeeSerializer = VWV.SB("Attendee");
											optionalAttendees.Add(
												attendeeSerializer.JB(
													optionalReader.ReadSubtree()
												)
											);
											QB(reader, "Attendee");
											break;
										}
									}
								}
								GB(optionalReader);
							}
							item.EJ = optionalAttendees.ToArray();
							break;
						}
						case "Resources": {
							XmlReader
							resourcesReader = reader.ReadSubtree();
							List<MHT>
							resources = new List<MHT>();
							while (
								HB(resourcesReader)
							) {
								if (
									reader.NodeType == XmlNodeType.Element
								) {
									switch (
										resourcesReader.LocalName
									) {
										case "Attendee": {
											attendeeSerializer = VWV.SB("Attendee");
											resources.Add(
												attendeeSerializer.JB(
													resourcesReader.ReadSubtree()
												)
											);
											QB(reader, "Attendee");
											break;
										}
									}
								}
								GB(resourcesReader);
							}
							item.TJ = resources.ToArray();
							break;
						}
						// Both counts are parsed as Int32. Nothing ties WJ or JJ to the number of
						// entries read from ConflictingMeetings or AdjacentMeetings.
						case "ConflictingMeetingCount": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.WJ = Convert.ToInt32(
									reader.Value
								);
								item.DJ = true;
							}
							break;
						}
						case "AdjacentMeetingCount": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.JJ = Convert.ToInt32(
									reader.Value
								);
								item.YJ = true;
							}
							break;
						}
						// Both meeting lists use LTV, fetched under their own element names, and
						// write LJ and GJ.
						case "ConflictingMeetings": {
							meetingsSerializer = LTV.SB("ConflictingMeetings");
							item.LJ = meetingsSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "ConflictingMeetings");
							break;
						}
						case "AdjacentMeetings": {
							meetingsSerializer = LTV.SB("AdjacentMeetings");
							item.GJ = meetingsSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "AdjacentMeetings");
							break;
						}
						// Duration and TimeZone are stored as raw strings without parsing.
						case "Duration": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.CJ = reader.Value;
							}
							break;
						}
						case "TimeZone": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.QJ = reader.Value;
							}
							break;
						}
						case "AppointmentReplyTime": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.HJ = Convert.ToDateTime(
									reader.Value
								);
								item.FJ = true;
							}
							break;
						}
						case "AppointmentSequenceNumber": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.MJ = Convert.ToInt32(
									reader.Value
								);
								item.BJ = true;
							}
							break;
						}
						case "AppointmentState": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.SJ = Convert.ToInt32(
									reader.Value
								);
								item.RJ = true;
							}
							break;
						}
						// EWV fills both the pattern and the range on the object it returns, which
						// is stored in PJ.
						case "Recurrence": {
							recurrenceSerializer = EWV.SB("Recurrence");
							item.PJ = recurrenceSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "Recurrence");
							break;
						}
						// FirstOccurrence, LastOccurrence and each Occurrence in
						// ModifiedOccurrences all use XWV, fetched under the matching name.
						case "FirstOccurrence": {
							occurrenceSerializer = XWV.SB("FirstOccurrence");
							item.NJ = occurrenceSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "FirstOccurrence");
							break;
						}
						case "LastOccurrence": {
							occurrenceSerializer = XWV.SB("LastOccurrence");
							item.XJ = occurrenceSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "LastOccurrence");
							break;
						}
						// Built like the attendee arrays: an empty container stores a zero-length
						// array in IJ here, or in UJ for DeletedOccurrences.
						case "ModifiedOccurrences": {
							XmlReader
							modifiedReader = reader.ReadSubtree();
							List<YFT>
							modifiedOccurrences = new List<YFT>();
							while (
								HB(modifiedReader)
							) {
								if (
									reader.NodeType == XmlNodeType.Element
								) {
									switch (
										modifiedReader.LocalName
									) {
										case "Occurrence": {
											occurrenceSerializer = XWV.SB("Occurrence");
											modifiedOccurrences.Add(
												occurrenceSerializer.JB(
													modifiedReader.ReadSubtree()
												)
											);
											QB(reader, "Occurrence");
											break;
										}
									}
								}
								GB(modifiedReader);
							}
							item.IJ = modifiedOccurrences.ToArray();
							break;
						}
						case "DeletedOccurrences": {
							XmlReader
							deletedReader = reader.ReadSubtree();
							List<LFT>
							deletedOccurrences = new List<LFT>();
							while (
								HB(deletedReader)
							) {
								if (
									reader.NodeType == XmlNodeType.Element
								) {
									switch (
										deletedReader.LocalName
									) {
										case "DeletedOccurrence": {
											deletedOccurrenceSerializer = IWV.SB("DeletedOccurrence");
											deletedOccurrences.Add(
												deletedOccurrenceSerializer.JB(
													deletedReader.ReadSubtree()
												)
											);
											QB(reader, "DeletedOccurrence");
											break;
										}
									}
								}
								GB(deletedReader);
							}
							item.UJ = deletedOccurrences.ToArray();
							break;
						}
						// MeetingTimeZone uses UWV, while StartTimeZone and EndTimeZone share AWV
						// and fill AJ and OJ.
						case "MeetingTimeZone": {
							meetingTimeZoneSerializer = UWV.SB("MeetingTimeZone");
							item.ZJ = meetingTimeZoneSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "MeetingTimeZone");
							break;
						}
						case "StartTimeZone": {
							timeZoneSerializer = AWV.SB("StartTimeZone");
							item.AJ = timeZoneSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "StartTimeZone");
							break;
						}
						case "EndTimeZone": {
							timeZoneSerializer = AWV.SB("EndTimeZone");
							item.OJ = timeZoneSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "EndTimeZone");
							break;
						}
						case "ConferenceType": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.KY = Convert.ToInt32(
									reader.Value
								);
								item.VY = true;
							}
							break;
						}
						case "AllowNewTimeProposal": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.EY = Convert.ToBoolean(
									reader.Value
								);
								item.TY = true;
							}
							break;
						}
						case "IsOnlineMeeting": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.WY = Convert.ToBoolean(
									reader.Value
								);
								item.DY = true;
							}
							break;
						}
						case "MeetingWorkspaceUrl": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.JY = reader.Value;
							}
							break;
						}
						case "NetShowUrl": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.YY = reader.Value;
							}
							break;
						}
						case "EnhancedLocation": {
							locationSerializer = YDV.SB("EnhancedLocation");
							item.LY = locationSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "EnhancedLocation");
							break;
						}
						case "StartWallClock": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.GY = Convert.ToDateTime(
									reader.Value
								);
								item.CY = true;
							}
							break;
						}
						case "EndWallClock": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.QY = Convert.ToDateTime(
									reader.Value
								);
								item.HY = true;
							}
							break;
						}
						// The two time zone ids are kept as strings, apart from the parsed
						// StartTimeZone and EndTimeZone objects.
						case "StartTimeZoneId": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.FY = reader.Value;
							}
							break;
						}
						case "EndTimeZoneId": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.MY = reader.Value;
							}
							break;
						}
						case "IntendedFreeBusyStatus": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.BY = ROV.D(
									reader.Value
								);
								item.SY = true;
							}
							break;
						}
						case "JoinOnlineMeetingUrl": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.RY = reader.Value;
							}
							break;
						}
						case "OnlineMeetingSettings": {
							onlineMeetingSerializer = LDV.SB("OnlineMeetingSettings");
							item.PY = onlineMeetingSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "OnlineMeetingSettings");
							break;
						}
						case "IsOrganizer": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.NY = Convert.ToBoolean(
									reader.Value
								);
								item.XY = true;
							}
							break;
						}
						// Any unmatched name is handed to GTV with the same reader and item.
						default: {
							baseSerializer.JB(reader, item);
							break;
						}
					}
				}
				// YB/GB and FB run after every pass, whichever case handled the node.
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}
}
