/*
 * Fills a meeting request message object from its XML element. GetInstance keeps one serializer
 * per element name in SerializerCache. The constructor fetches the meeting message serializer,
 * which handles every child name that ReadContent's switch does not list. ReadContent walks the
 * child nodes once: simple elements have their text converted in place, with a Specified flag for
 * value types; nested structures go to other serializers over subtree readers; attendee and
 * occurrence lists are gathered child by child into arrays. A name that appears twice overwrites
 * the value set by the first.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// Reads the content of a meeting request message element.
	/// </summary>
	internal class MeetingRequestMessageTypeSerializer : EwsSerializer<MeetingRequestMessageType>
	{
		/// <summary>
		/// Receives every child name the switch does not match, with the same reader and item. It
		/// is obtained once, under a null name.
		/// </summary>
		private MeetingMessageTypeSerializer baseSerializer;
		/// <summary>
		/// This field and the ones below each hold the serializer fetched most recently for their
		/// kind of child. Each case fetches afresh by element name right before use, so no value
		/// carries over from an earlier read.
		/// </summary>
		private SingleRecipientTypeSerializer recipientSerializer;
		private AttendeeTypeSerializer attendeeSerializer;
		private NonEmptyArrayOfAllItemsTypeSerializer itemsSerializer;
		private RecurrenceTypeSerializer recurrenceSerializer;
		private OccurrenceInfoTypeSerializer occurrenceSerializer;
		private DeletedOccurrenceInfoTypeSerializer deletedOccurrenceSerializer;
		private TimeZoneTypeSerializer timeZoneSerializer;
		private TimeZoneDefinitionTypeSerializer timeZoneDefinitionSerializer;
		private EnhancedLocationTypeSerializer enhancedLocationSerializer;
		private ChangeHighlightsTypeSerializer changeHighlightsSerializer;

		/// <summary>
		/// Returns the cached serializer for the element name, creating and registering it when missing.
		/// </summary>
		public static MeetingRequestMessageTypeSerializer GetInstance(string elementName)
		{
			// The instance is found by element name. A missing one is created and registered so
			// that later calls with the same name share it.
			MeetingRequestMessageTypeSerializer serializer = SerializerCache.Find<MeetingRequestMessageTypeSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new MeetingRequestMessageTypeSerializer(elementName);
				SerializerCache.Register(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MeetingRequestMessageTypeSerializer"/> class.
		/// </summary>
		public MeetingRequestMessageTypeSerializer(string elementName)
			: base(elementName)
		{
			baseSerializer = MeetingMessageTypeSerializer.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, MeetingRequestMessageType item)
		{
			// After an optional single MoveNext when StartReading returns true, the loop examines
			// the current node before IsInside is first tested.
			if (StartReading(reader))
				MoveNext(reader);

			do
			{
				// Attribute nodes also pass this test, so an attribute with a listed local name is
				// read like an element of that name.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "MeetingRequestType":
							// An empty element leaves both the value and its Specified flag unset.
							// Otherwise the text goes through MeetingRequestTypeConverter.Parse.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.MeetingRequestType = MeetingRequestTypeConverter.Parse(reader.Value);
								item.MeetingRequestTypeSpecified = true;
							}
							break;
						case "IntendedFreeBusyStatus":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Uses the same converter as LegacyFreeBusyStatus below, so both
								// fields accept the same set of values.
								item.IntendedFreeBusyStatus = LegacyFreeBusyTypeConverter.Parse(reader.Value);
								item.IntendedFreeBusyStatusSpecified = true;
							}
							break;
						case "Start":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.ToDateTime reads the text with the current culture.
								// Unreadable text throws FormatException, and the item then keeps
								// only the fields set before it.
								item.Start = Convert.ToDateTime(reader.Value);
								item.StartSpecified = true;
							}
							break;
						case "End":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.End = Convert.ToDateTime(reader.Value);
								item.EndSpecified = true;
							}
							break;
						case "OriginalStart":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.OriginalStart = Convert.ToDateTime(reader.Value);
								item.OriginalStartSpecified = true;
							}
							break;
						case "IsAllDayEvent":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.ToBoolean accepts only true or false, ignoring case, and
								// text such as 1 throws FormatException. The Specified flag
								// separates a parsed false from a missing element.
								item.IsAllDayEvent = Convert.ToBoolean(reader.Value);
								item.IsAllDayEventSpecified = true;
							}
							break;
						case "LegacyFreeBusyStatus":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.LegacyFreeBusyStatus = LegacyFreeBusyTypeConverter.Parse(reader.Value);
								item.LegacyFreeBusyStatusSpecified = true;
							}
							break;
						case "Location":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.Location = reader.Value;
							}
							break;
						case "When":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.When = reader.Value;
							}
							break;
						case "IsMeeting":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.IsMeeting = Convert.ToBoolean(reader.Value);
								item.IsMeetingSpecified = true;
							}
							break;
						case "IsCancelled":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.IsCancelled = Convert.ToBoolean(reader.Value);
								item.IsCancelledSpecified = true;
							}
							break;
						case "IsRecurring":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.IsRecurring = Convert.ToBoolean(reader.Value);
								item.IsRecurringSpecified = true;
							}
							break;
						case "MeetingRequestWasSent":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.MeetingRequestWasSent = Convert.ToBoolean(reader.Value);
								item.MeetingRequestWasSentSpecified = true;
							}
							break;
						case "CalendarItemType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.CalendarItemType = CalendarItemTypeConverter.Parse(reader.Value);
								item.CalendarItemTypeSpecified = true;
							}
							break;
						case "MyResponseType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.MyResponseType = ResponseTypeConverter.Parse(reader.Value);
								item.MyResponseTypeSpecified = true;
							}
							break;
						case "Organizer":
							recipientSerializer = SingleRecipientTypeSerializer.GetInstance("Organizer");
							// The organizer serializer reads a subtree reader bounded to the
							// Organizer element. SkipElement is then called on the outer reader
							// with the same name.
							item.Organizer = recipientSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "Organizer");
							break;
						case "RequiredAttendees":
							{
								// The list is read through a subtree reader that ReadChild steps
								// through. Each Attendee child is deserialized from its own nested
								// subtree, other children are passed over by MoveNext, and the
								// results are kept in document order.
								XmlReader subtree = reader.ReadSubtree();
								List<AttendeeType> attendees = new List<AttendeeType>();
								while (ReadChild(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Attendee")
									{
										attendeeSerializer = AttendeeTypeSerializer.GetInstance("Attendee");
										attendees.Add(attendeeSerializer.Deserialize(subtree.ReadSubtree()));
										SkipElement(reader, "Attendee");
									}
									MoveNext(subtree);
								}
								// If no Attendee child is added, the property becomes a
								// zero-length array rather than staying null. A second
								// RequiredAttendees element replaces the first array.
								item.RequiredAttendees = attendees.ToArray();
							}
							break;
						case "OptionalAttendees":
							{
								// Follows the same pattern as RequiredAttendees, and Resources
								// below does too; both yield AttendeeType arrays.
								XmlReader subtree = reader.ReadSubtree();
								List<AttendeeType> attendees = new List<AttendeeType>();
								while (ReadChild(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Attendee")
									{
										attendeeSerializer = AttendeeTypeSerializer.GetInstance("Attendee");
										attendees.Add(attendeeSerializer.Deserialize(subtree.ReadSubtree()));
										SkipElement(reader, "Attendee");
									}
									MoveNext(subtree);
								}
								item.OptionalAttendees = attendees.ToArray();
							}
							break;
						case "Resources":
							{
								XmlReader subtree = reader.ReadSubtree();
								List<AttendeeType> attendees = new List<AttendeeType>();
								while (ReadChild(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Attendee")
									{
										attendeeSerializer = AttendeeTypeSerializer.GetInstance("Attendee");
										attendees.Add(attendeeSerializer.Deserialize(subtree.ReadSubtree()));
										SkipElement(reader, "Attendee");
									}
									MoveNext(subtree);
								}
								item.Resources = attendees.ToArray();
							}
							break;
						case "ConflictingMeetingCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.ToInt32 throws FormatException on non-numeric text. It
								// throws OverflowException outside the Int32 range, for example on
								// 2147483648.
								item.ConflictingMeetingCount = Convert.ToInt32(reader.Value);
								item.ConflictingMeetingCountSpecified = true;
							}
							break;
						case "AdjacentMeetingCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.AdjacentMeetingCount = Convert.ToInt32(reader.Value);
								item.AdjacentMeetingCountSpecified = true;
							}
							break;
						case "ConflictingMeetings":
							// One array serializer is cached per element name, so
							// ConflictingMeetings and AdjacentMeetings each get their own instance
							// of the same type.
							itemsSerializer = NonEmptyArrayOfAllItemsTypeSerializer.GetInstance("ConflictingMeetings");
							item.ConflictingMeetings = itemsSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "ConflictingMeetings");
							break;
						case "AdjacentMeetings":
							itemsSerializer = NonEmptyArrayOfAllItemsTypeSerializer.GetInstance("AdjacentMeetings");
							item.AdjacentMeetings = itemsSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "AdjacentMeetings");
							break;
						case "Duration":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Duration and the TimeZone below are stored as raw strings
								// without any parsing.
								item.Duration = reader.Value;
							}
							break;
						case "TimeZone":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.TimeZone = reader.Value;
							}
							break;
						case "AppointmentReplyTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.AppointmentReplyTime = Convert.ToDateTime(reader.Value);
								item.AppointmentReplyTimeSpecified = true;
							}
							break;
						case "AppointmentSequenceNumber":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.AppointmentSequenceNumber = Convert.ToInt32(reader.Value);
								item.AppointmentSequenceNumberSpecified = true;
							}
							break;
						case "AppointmentState":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// AppointmentState is stored as a plain integer, as ConferenceType
								// is below, rather than going through a converter.
								item.AppointmentState = Convert.ToInt32(reader.Value);
								item.AppointmentStateSpecified = true;
							}
							break;
						case "Recurrence":
							recurrenceSerializer = RecurrenceTypeSerializer.GetInstance("Recurrence");
							item.Recurrence = recurrenceSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "Recurrence");
							break;
						case "FirstOccurrence":
							// FirstOccurrence and LastOccurrence share one serializer type but are
							// looked up under each element's own name.
							occurrenceSerializer = OccurrenceInfoTypeSerializer.GetInstance("FirstOccurrence");
							item.FirstOccurrence = occurrenceSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "FirstOccurrence");
							break;
						case "LastOccurrence":
							occurrenceSerializer = OccurrenceInfoTypeSerializer.GetInstance("LastOccurrence");
							item.LastOccurrence = occurrenceSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "LastOccurrence");
							break;
						case "ModifiedOccurrences":
							{
								// Only Occurrence children are collected here, and any other child
								// is passed over. DeletedOccurrences below works the same way with
								// DeletedOccurrence children and its own serializer.
								XmlReader subtree = reader.ReadSubtree();
								List<OccurrenceInfoType> occurrences = new List<OccurrenceInfoType>();
								while (ReadChild(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Occurrence")
									{
										occurrenceSerializer = OccurrenceInfoTypeSerializer.GetInstance("Occurrence");
										occurrences.Add(occurrenceSerializer.Deserialize(subtree.ReadSubtree()));
										SkipElement(reader, "Occurrence");
									}
									MoveNext(subtree);
								}
								// A ModifiedOccurrences element with no Occurrence child yields a
								// zero-length array.
								item.ModifiedOccurrences = occurrences.ToArray();
							}
							break;
						case "DeletedOccurrences":
							{
								XmlReader subtree = reader.ReadSubtree();
								List<DeletedOccurrenceInfoType> occurrences = new List<DeletedOccurrenceInfoType>();
								while (ReadChild(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "DeletedOccurrence")
									{
										deletedOccurrenceSerializer = DeletedOccurrenceInfoTypeSerializer.GetInstance("DeletedOccurrence");
										occurrences.Add(deletedOccurrenceSerializer.Deserialize(subtree.ReadSubtree()));
										SkipElement(reader, "DeletedOccurrence");
									}
									MoveNext(subtree);
								}
								item.DeletedOccurrences = occurrences.ToArray();
							}
							break;
						case "MeetingTimeZone":
							// MeetingTimeZone goes to the time zone serializer, while
							// StartTimeZone and EndTimeZone use the time zone definition
							// serializer.
							timeZoneSerializer = TimeZoneTypeSerializer.GetInstance("MeetingTimeZone");
							item.MeetingTimeZone = timeZoneSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "MeetingTimeZone");
							break;
						case "StartTimeZone":
							timeZoneDefinitionSerializer = TimeZoneDefinitionTypeSerializer.GetInstance("StartTimeZone");
							item.StartTimeZone = timeZoneDefinitionSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "StartTimeZone");
							break;
						case "EndTimeZone":
							timeZoneDefinitionSerializer = TimeZoneDefinitionTypeSerializer.GetInstance("EndTimeZone");
							item.EndTimeZone = timeZoneDefinitionSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "EndTimeZone");
							break;
						case "ConferenceType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.ConferenceType = Convert.ToInt32(reader.Value);
								item.ConferenceTypeSpecified = true;
							}
							break;
						case "AllowNewTimeProposal":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.AllowNewTimeProposal = Convert.ToBoolean(reader.Value);
								item.AllowNewTimeProposalSpecified = true;
							}
							break;
						case "IsOnlineMeeting":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.IsOnlineMeeting = Convert.ToBoolean(reader.Value);
								item.IsOnlineMeetingSpecified = true;
							}
							break;
						case "MeetingWorkspaceUrl":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.MeetingWorkspaceUrl = reader.Value;
							}
							break;
						case "NetShowUrl":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.NetShowUrl = reader.Value;
							}
							break;
						case "EnhancedLocation":
							enhancedLocationSerializer = EnhancedLocationTypeSerializer.GetInstance("EnhancedLocation");
							item.EnhancedLocation = enhancedLocationSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "EnhancedLocation");
							break;
						case "ChangeHighlights":
							changeHighlightsSerializer = ChangeHighlightsTypeSerializer.GetInstance("ChangeHighlights");
							// ChangeHighlightsTypeSerializer fills the change flags and the new
							// location, start and end. A flag's Specified value is set only when
							// its element has text.
							item.ChangeHighlights = changeHighlightsSerializer.Deserialize(reader.ReadSubtree());
							SkipElement(reader, "ChangeHighlights");
							break;
						case "StartWallClock":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// The wall clock start and end are parsed with Convert.ToDateTime,
								// the same way as Start and End.
								item.StartWallClock = Convert.ToDateTime(reader.Value);
								item.StartWallClockSpecified = true;
							}
							break;
						case "EndWallClock":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.EndWallClock = Convert.ToDateTime(reader.Value);
								item.EndWallClockSpecified = true;
							}
							break;
						case "StartTimeZoneId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// The time zone ids are kept as plain strings, separate from the
								// structured StartTimeZone and EndTimeZone.
								item.StartTimeZoneId = reader.Value;
							}
							break;
						case "EndTimeZoneId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								item.EndTimeZoneId = reader.Value;
							}
							break;
						default:
							// Every other name is handed to the meeting message serializer with
							// the same reader and item, so the fields it knows are set on this
							// object.
							baseSerializer.ReadContent(reader, item);
							break;
					}
				}

				// MoveNext runs only when MoveAfterElement is true. The loop continues while
				// IsInside reports the reader still within the element.
				if (MoveAfterElement)
					MoveNext(reader);
			}
			while (IsInside(reader));
		}
	}
}
