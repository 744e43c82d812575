/*
 * Deserializes EWS XML into meeting response, meeting request, change-highlight, post and task
 * objects. Each reader class has a GetInstance factory that returns a reader from
 * GlobalXmlReadersCache, building and registering one on first use. Each ReadObject then walks the
 * sibling nodes of the current element and matches each one by local name. Scalar elements are
 * read by stepping onto their text and converting it, and complex children go to another cached
 * reader over a ReadSubtree view. Unknown names go to the reader for the base type, which fills
 * inherited members of the same object; the change-highlights reader instead ignores them. Parsed
 * dates, numbers, booleans and converter values set a matching Specified flag, while strings,
 * arrays and nested objects do not.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Reads a meeting response into an EwsMeetingResponseMessage. It handles the time, location
	/// and recurrence members itself and sends every other element to the meeting-message reader,
	/// so the shared members land on the same object.
	/// </summary>
	internal class EwsReader_MeetingResponseMessage : XmlObjectReader<EwsMeetingResponseMessage>
	{
		/// <summary>
		/// Fetched once in the constructor and used only by the default case of ReadObject.
		/// </summary>
		private EwsReader_MeetingMessage m_readerMeetingMessage;
		/// <summary>
		/// Assigned from the cache each time a Recurrence element appears, not in the constructor;
		/// between reads it is just a kept reference.
		/// </summary>
		private EwsReader_Recurrence m_readerRecurrence;
		private EwsReader_EnhancedLocation m_readerEnhancedLocation;
		
		/// <summary>
		/// Looks up a reader by this type and nsuri; when none is found, it constructs one and
		/// registers it, so a later call with the same nsuri gets that instance and its fields.
		/// </summary>
		public static EwsReader_MeetingResponseMessage GetInstance(string nsuri)
		{
			EwsReader_MeetingResponseMessage instance = GlobalXmlReadersCache.FindReader<EwsReader_MeetingResponseMessage>(nsuri);
			if (instance == null)
			{
				instance = new EwsReader_MeetingResponseMessage(nsuri);
				GlobalXmlReadersCache.Register(instance);
			}
			return instance;
		}
		
		public EwsReader_MeetingResponseMessage(string nsuri) : base(nsuri)
		{
			// The base reader is asked for with a null nsuri, not this reader's own, so every
			// response reader asks the cache for the same null-nsuri entry.
			m_readerMeetingMessage = EwsReader_MeetingMessage.GetInstance(null);
		}

		/// <summary>
		/// Fills objectInstance from the current element and the nodes that follow it, looping
		/// until ReadNextNode returns false; a node is dispatched only when it is an element or
		/// attribute.
		/// </summary>
		public override void ReadObject(XmlReader reader, EwsMeetingResponseMessage objectInstance)
		{
			// An empty element has no content to dispatch, so the reader is moved on before the
			// loop looks at the current node.
			if (IsEmptyElement(reader))
			{
				ReadNextElement(reader);
			}
			while (true)
			{
				// This if has no braces, so it governs only the switch; the isread and
				// ReadNextNode steps below run on every pass, whatever the node type.
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				switch (reader.LocalName)
				{
					case "Start":				// EwsReader_MeetingResponseMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							// An empty Start element leaves Start and StartSpecified untouched;
							// this break leaves only the switch, not the while loop.
							break;
						}
						// Read steps from the start tag onto its first child, the text node whose
						// Value holds the date text.
						reader.Read();
						string value = reader.Value;
						// Convert.ToDateTime parses with the current culture, so text ending in Z
						// comes back as local time, unlike ProposedStart below; text it cannot
						// parse throws FormatException.
						objectInstance.Start = Convert.ToDateTime(value);
						objectInstance.StartSpecified = true;
						break;
					}
					case "End":				// EwsReader_MeetingResponseMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.End = Convert.ToDateTime(value);
						objectInstance.EndSpecified = true;
						break;
					}
					case "Location":				// EwsReader_MeetingResponseMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// Strings carry no Specified flag, so an absent or empty Location leaves
						// the member at whatever value it already held.
						objectInstance.Location = value;
						break;
					}
					case "Recurrence":				// EwsReader_MeetingResponseMessage::ReadObject
					{
						// The nested reader comes from the cache under the element name and reads
						// only this element's subtree, so it cannot consume the siblings that
						// follow.
						m_readerRecurrence = EwsReader_Recurrence.GetInstance("Recurrence");
						objectInstance.Recurrence = m_readerRecurrence.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "Recurrence");
						break;
					}
					case "CalendarItemType":				// EwsReader_MeetingResponseMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// CalendarItemType is kept as raw text here, while the request reader
						// below parses it with a converter.
						objectInstance.CalendarItemType = value;
						break;
					}
					case "ProposedStart":				// EwsReader_MeetingResponseMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// XmlConvert with RoundtripKind keeps the kind written in the xs:dateTime
						// text: Z gives a UTC value, an explicit offset gives local time, and no
						// zone gives Unspecified.
						objectInstance.ProposedStart = XmlConvert.ToDateTime(
							value, XmlDateTimeSerializationMode.RoundtripKind);
						objectInstance.ProposedStartSpecified = true;
						break;
					}
					case "ProposedEnd":				// EwsReader_MeetingResponseMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// ProposedEnd uses the same round-trip parsing as ProposedStart, so the
						// two keep matching kinds.
						objectInstance.ProposedEnd = XmlConvert.ToDateTime(
							value, XmlDateTimeSerializationMode.RoundtripKind);
						objectInstance.ProposedEndSpecified = true;
						break;
					}
					case "EnhancedLocation":				// EwsReader_MeetingResponseMessage::ReadObject
					{
						m_readerEnhancedLocation = EwsReader_EnhancedLocation.GetInstance("EnhancedLocation");
						objectInstance.EnhancedLocation = m_readerEnhancedLocation.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "EnhancedLocation");
						break;
					}
					default:
					{
						// Unrecognised names go to the meeting-message reader with the same
						// XmlReader and object, so inherited members are filled on this instance.
						m_readerMeetingMessage.ReadObject(reader, objectInstance);
						break;
					}
				}
				if (isread)
				{
					ReadNextElement(reader);
				}
				// A false result from ReadNextNode is the only way out of the loop other than an
				// exception.
				if (!ReadNextNode(reader))
				{
					break;
				}
			}
		}
	}
	
	
	/// <summary>
	/// Reads a meeting request. It covers scalar members, attendee and occurrence lists, and nested
	/// time-zone, location and change-highlight objects, and sends unrecognised names on to the
	/// meeting-message reader.
	/// </summary>
	internal class EwsReader_MeetingRequestMessage : XmlObjectReader<EwsMeetingRequestMessage>
	{
		/// <summary>
		/// Fetched once in the constructor; the reader fields below are filled from the cache only
		/// inside the case that needs them.
		/// </summary>
		private EwsReader_MeetingMessage m_readerMeetingMessage;
		private EwsReader_SingleRecipient m_readerSingleRecipient;
		/// <summary>
		/// One field serves RequiredAttendees, OptionalAttendees and Resources, and it is
		/// reassigned for each Attendee child.
		/// </summary>
		private EwsReader_Attendee m_readerAttendee;
		/// <summary>
		/// Shared by ConflictingMeetings and AdjacentMeetings; each case reassigns it from the
		/// cache under its own element name before reading.
		/// </summary>
		private EwsReader_ItemArray m_readerItemArray;
		private EwsReader_Recurrence m_readerRecurrence;
		/// <summary>
		/// Shared by FirstOccurrence, LastOccurrence and each Occurrence inside
		/// ModifiedOccurrences.
		/// </summary>
		private EwsReader_OccurrenceInfo m_readerOccurrenceInfo;
		private EwsReader_DeletedOccurrenceInfo m_readerDeletedOccurrenceInfo;
		private EwsReader_TimeZone m_readerTimeZone;
		/// <summary>
		/// Shared by StartTimeZone and EndTimeZone.
		/// </summary>
		private EwsReader_TimeZoneDefinition m_readerTimeZoneDefinition;
		private EwsReader_EnhancedLocation m_readerEnhancedLocation;
		private EwsReader_ChangeHighlights m_readerChangeHighlights;
		
		public static EwsReader_MeetingRequestMessage GetInstance(string nsuri)
		{
			EwsReader_MeetingRequestMessage instance = GlobalXmlReadersCache.FindReader<EwsReader_MeetingRequestMessage>(nsuri);
			if (instance == null)
			{
				instance = new EwsReader_MeetingRequestMessage(nsuri);
				GlobalXmlReadersCache.Register(instance);
			}
			return instance;
		}
		
		/// <summary>
		/// Only the base reader is fetched up front; the others are fetched from the cache when
		/// their element first appears.
		/// </summary>
		public EwsReader_MeetingRequestMessage(string nsuri) : base(nsuri)
		{
			m_readerMeetingMessage = EwsReader_MeetingMessage.GetInstance(null);
		}

		/// <summary>
		/// Uses the same loop shape as the response reader; each case either converts one text
		/// value or hands a subtree to a nested reader.
		/// </summary>
		public override void ReadObject(XmlReader reader, EwsMeetingRequestMessage objectInstance)
		{
			if (IsEmptyElement(reader))
			{
				ReadNextElement(reader);
			}
			while (true)
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				switch (reader.LocalName)
				{
					case "MeetingRequestType":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// The converter turns the element text into the member's value, and the
						// Specified flag records that a non-empty element was present.
						objectInstance.MeetingRequestType = EwsMeetingRequestTypeConverter.Parse(value);
						objectInstance.MeetingRequestTypeSpecified = true;
						break;
					}
					case "IntendedFreeBusyStatus":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// IntendedFreeBusyStatus and LegacyFreeBusyStatus go through the same
						// converter.
						objectInstance.IntendedFreeBusyStatus = EwsLegacyFreeBusyTypeConverter.Parse(value);
						objectInstance.IntendedFreeBusyStatusSpecified = true;
						break;
					}
					case "Start":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.Start = Convert.ToDateTime(value);
						objectInstance.StartSpecified = true;
						break;
					}
					case "End":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.End = Convert.ToDateTime(value);
						objectInstance.EndSpecified = true;
						break;
					}
					case "OriginalStart":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// OriginalStart is parsed with Convert.ToDateTime like Start and End, so a
						// UTC value arrives as local time.
						objectInstance.OriginalStart = Convert.ToDateTime(value);
						objectInstance.OriginalStartSpecified = true;
						break;
					}
					case "IsAllDayEvent":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// Convert.ToBoolean accepts only "true" or "false", ignoring case and
						// surrounding whitespace; other text, such as "1", throws FormatException.
						objectInstance.IsAllDayEvent = Convert.ToBoolean(value);
						objectInstance.IsAllDayEventSpecified = true;
						break;
					}
					case "LegacyFreeBusyStatus":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.LegacyFreeBusyStatus = EwsLegacyFreeBusyTypeConverter.Parse(value);
						objectInstance.LegacyFreeBusyStatusSpecified = true;
						break;
					}
					case "Location":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.Location = value;
						break;
					}
					case "When":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// When is stored as raw text with no parsing.
						objectInstance.When = value;
						break;
					}
					case "IsMeeting":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.IsMeeting = Convert.ToBoolean(value);
						objectInstance.IsMeetingSpecified = true;
						break;
					}
					case "IsCancelled":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.IsCancelled = Convert.ToBoolean(value);
						objectInstance.IsCancelledSpecified = true;
						break;
					}
					case "IsRecurring":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.IsRecurring = Convert.ToBoolean(value);
						objectInstance.IsRecurringSpecified = true;
						break;
					}
					case "MeetingRequestWasSent":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.MeetingRequestWasSent = Convert.ToBoolean(value);
						objectInstance.MeetingRequestWasSentSpecified = true;
						break;
					}
					case "CalendarItemType":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.CalendarItemType = EwsCalendarItemTypeConverter.Parse(value);
						objectInstance.CalendarItemTypeSpecified = true;
						break;
					}
					case "MyResponseType":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.MyResponseType = EwsResponseTypeConverter.Parse(value);
						objectInstance.MyResponseTypeSpecified = true;
						break;
					}
					case "Organizer":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						m_readerSingleRecipient = EwsReader_SingleRecipient.GetInstance("Organizer");
						objectInstance.Organizer = m_readerSingleRecipient.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "Organizer");
						break;
					}
					case "RequiredAttendees":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						// ReadSubtree gives a reader confined to RequiredAttendees and its
						// descendants, so the loop below stops at that element's end.
						XmlReader readerSubtree_RequiredAttendees_ = reader.ReadSubtree();
						// The list starts empty, so an element with no Attendee children still
						// yields an empty array, not an unset member.
						System.Collections.Generic.List<EwsAttendee> list = new System.Collections.Generic.List<EwsAttendee>();
						while (HasMoreNodes(readerSubtree_RequiredAttendees_))
						{
							if ((reader.NodeType == XmlNodeType.Element) && (readerSubtree_RequiredAttendees_.LocalName == "Attendee"))
							{
								m_readerAttendee = EwsReader_Attendee.GetInstance("Attendee");
								// Each attendee is read through a further subtree of the inner
								// reader, so one Attendee cannot consume the next.
								list.Add(m_readerAttendee.ReadValue(readerSubtree_RequiredAttendees_.ReadSubtree()));
								ReadSupplementaryEndElement(reader, "Attendee");
							}
							// Moves the inner reader to the next element, which also skips
							// children not named Attendee.
							ReadNextElement(readerSubtree_RequiredAttendees_);
						}
						// The array replaces any earlier value, so a second RequiredAttendees
						// element would overwrite the first rather than add to it.
						objectInstance.RequiredAttendees = list.ToArray();
						break;
					}
					case "OptionalAttendees":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						// Follows the same pattern as RequiredAttendees and fills
						// OptionalAttendees.
						XmlReader readerSubtree_OptionalAttendees_ = reader.ReadSubtree();
						System.Collections.Generic.List<EwsAttendee> list = new System.Collections.Generic.List<EwsAttendee>();
						while (HasMoreNodes(readerSubtree_OptionalAttendees_))
						{
							if ((reader.NodeType == XmlNodeType.Element) && (readerSubtree_OptionalAttendees_.LocalName == "Attendee"))
							{
								m_readerAttendee = EwsReader_Attendee.GetInstance("Attendee");
								list.Add(m_readerAttendee.ReadValue(readerSubtree_OptionalAttendees_.ReadSubtree()));
								ReadSupplementaryEndElement(reader, "Attendee");
							}
							ReadNextElement(readerSubtree_OptionalAttendees_);
						}
						objectInstance.OptionalAttendees = list.ToArray();
						break;
					}
					case "Resources":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						// Resources are read as attendees, with the same Attendee child name.
						XmlReader readerSubtree_Resources_ = reader.ReadSubtree();
						System.Collections.Generic.List<EwsAttendee> list = new System.Collections.Generic.List<EwsAttendee>();
						while (HasMoreNodes(readerSubtree_Resources_))
						{
							if ((reader.NodeType == XmlNodeType.Element) && (readerSubtree_Resources_.LocalName == "Attendee"))
							{
								m_readerAttendee = EwsReader_Attendee.GetInstance("Attendee");
								list.Add(m_readerAttendee.ReadValue(readerSubtree_Resources_.ReadSubtree()));
								ReadSupplementaryEndElement(reader, "Attendee");
							}
							ReadNextElement(readerSubtree_Resources_);
						}
						objectInstance.Resources = list.ToArray();
						break;
					}
					case "ConflictingMeetingCount":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// Convert.ToInt32 uses the current culture; text outside the Int32 range
						// throws OverflowException, and non-numeric text throws FormatException.
						objectInstance.ConflictingMeetingCount = Convert.ToInt32(value);
						objectInstance.ConflictingMeetingCountSpecified = true;
						break;
					}
					case "AdjacentMeetingCount":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.AdjacentMeetingCount = Convert.ToInt32(value);
						objectInstance.AdjacentMeetingCountSpecified = true;
						break;
					}
					case "ConflictingMeetings":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						m_readerItemArray = EwsReader_ItemArray.GetInstance("ConflictingMeetings");
						objectInstance.ConflictingMeetings = m_readerItemArray.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "ConflictingMeetings");
						break;
					}
					case "AdjacentMeetings":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						// AdjacentMeetings reuses m_readerItemArray but asks the cache with its
						// own element name, so it may receive a different instance than
						// ConflictingMeetings did.
						m_readerItemArray = EwsReader_ItemArray.GetInstance("AdjacentMeetings");
						objectInstance.AdjacentMeetings = m_readerItemArray.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "AdjacentMeetings");
						break;
					}
					case "Duration":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// Duration is kept as text and is not parsed.
						objectInstance.Duration = value;
						break;
					}
					case "TimeZone":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// This TimeZone is a plain string, separate from the MeetingTimeZone
						// object and the StartTimeZone and EndTimeZone definitions read below.
						objectInstance.TimeZone = value;
						break;
					}
					case "AppointmentReplyTime":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.AppointmentReplyTime = Convert.ToDateTime(value);
						objectInstance.AppointmentReplyTimeSpecified = true;
						break;
					}
					case "AppointmentSequenceNumber":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.AppointmentSequenceNumber = Convert.ToInt32(value);
						objectInstance.AppointmentSequenceNumberSpecified = true;
						break;
					}
					case "AppointmentState":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// AppointmentState is kept as a plain integer, not through a converter.
						objectInstance.AppointmentState = Convert.ToInt32(value);
						objectInstance.AppointmentStateSpecified = true;
						break;
					}
					case "Recurrence":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						m_readerRecurrence = EwsReader_Recurrence.GetInstance("Recurrence");
						objectInstance.Recurrence = m_readerRecurrence.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "Recurrence");
						break;
					}
					case "FirstOccurrence":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						m_readerOccurrenceInfo = EwsReader_OccurrenceInfo.GetInstance("FirstOccurrence");
						objectInstance.FirstOccurrence = m_readerOccurrenceInfo.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "FirstOccurrence");
						break;
					}
					case "LastOccurrence":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						m_readerOccurrenceInfo = EwsReader_OccurrenceInfo.GetInstance("LastOccurrence");
						objectInstance.LastOccurrence = m_readerOccurrenceInfo.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "LastOccurrence");
						break;
					}
					case "ModifiedOccurrences":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						// Occurrence children are read by the occurrence-info reader, the same
						// type used for FirstOccurrence and LastOccurrence.
						XmlReader readerSubtree_ModifiedOccurrences_ = reader.ReadSubtree();
						System.Collections.Generic.List<EwsOccurrenceInfo> list = new System.Collections.Generic.List<EwsOccurrenceInfo>();
						while (HasMoreNodes(readerSubtree_ModifiedOccurrences_))
						{
							if ((reader.NodeType == XmlNodeType.Element) && (readerSubtree_ModifiedOccurrences_.LocalName == "Occurrence"))
							{
								m_readerOccurrenceInfo = EwsReader_OccurrenceInfo.GetInstance("Occurrence");
								list.Add(m_readerOccurrenceInfo.ReadValue(readerSubtree_ModifiedOccurrences_.ReadSubtree()));
								ReadSupplementaryEndElement(reader, "Occurrence");
							}
							ReadNextElement(readerSubtree_ModifiedOccurrences_);
						}
						objectInstance.ModifiedOccurrences = list.ToArray();
						break;
					}
					case "DeletedOccurrences":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						XmlReader readerSubtree_DeletedOccurrences_ = reader.ReadSubtree();
						// DeletedOccurrence children use their own reader and element type; an
						// element with none gives an empty array.
						System.Collections.Generic.List<EwsDeletedOccurrenceInfo> list = new System.Collections.Generic.List<EwsDeletedOccurrenceInfo>();
						while (HasMoreNodes(readerSubtree_DeletedOccurrences_))
						{
							if ((reader.NodeType == XmlNodeType.Element) && (readerSubtree_DeletedOccurrences_.LocalName == "DeletedOccurrence"))
							{
								m_readerDeletedOccurrenceInfo = EwsReader_DeletedOccurrenceInfo.GetInstance("DeletedOccurrence");
								list.Add(m_readerDeletedOccurrenceInfo.ReadValue(readerSubtree_DeletedOccurrences_.ReadSubtree()));
								ReadSupplementaryEndElement(reader, "DeletedOccurrence");
							}
							ReadNextElement(readerSubtree_DeletedOccurrences_);
						}
						objectInstance.DeletedOccurrences = list.ToArray();
						break;
					}
					case "MeetingTimeZone":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						m_readerTimeZone = EwsReader_TimeZone.GetInstance("MeetingTimeZone");
						// MeetingTimeZone uses the time-zone reader, while StartTimeZone and
						// EndTimeZone below use the time-zone-definition reader.
						objectInstance.MeetingTimeZone = m_readerTimeZone.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "MeetingTimeZone");
						break;
					}
					case "StartTimeZone":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						m_readerTimeZoneDefinition = EwsReader_TimeZoneDefinition.GetInstance("StartTimeZone");
						objectInstance.StartTimeZone = m_readerTimeZoneDefinition.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "StartTimeZone");
						break;
					}
					case "EndTimeZone":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						m_readerTimeZoneDefinition = EwsReader_TimeZoneDefinition.GetInstance("EndTimeZone");
						objectInstance.EndTimeZone = m_readerTimeZoneDefinition.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "EndTimeZone");
						break;
					}
					case "ConferenceType":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// ConferenceType is parsed as an integer, not through a converter.
						objectInstance.ConferenceType = Convert.ToInt32(value);
						objectInstance.ConferenceTypeSpecified = true;
						break;
					}
					case "AllowNewTimeProposal":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.AllowNewTimeProposal = Convert.ToBoolean(value);
						objectInstance.AllowNewTimeProposalSpecified = true;
						break;
					}
					case "IsOnlineMeeting":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.IsOnlineMeeting = Convert.ToBoolean(value);
						objectInstance.IsOnlineMeetingSpecified = true;
						break;
					}
					case "MeetingWorkspaceUrl":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// The URL text is stored unchanged, with no parsing into a Uri.
						objectInstance.MeetingWorkspaceUrl = value;
						break;
					}
					case "NetShowUrl":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.NetShowUrl = value;
						break;
					}
					case "EnhancedLocation":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						m_readerEnhancedLocation = EwsReader_EnhancedLocation.GetInstance("EnhancedLocation");
						objectInstance.EnhancedLocation = m_readerEnhancedLocation.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "EnhancedLocation");
						break;
					}
					case "ChangeHighlights":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						m_readerChangeHighlights = EwsReader_ChangeHighlights.GetInstance("ChangeHighlights");
						// The nested change-highlights object is filled by the reader class
						// defined below in this file.
						objectInstance.ChangeHighlights = m_readerChangeHighlights.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "ChangeHighlights");
						break;
					}
					case "StartWallClock":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// Wall-clock times are parsed with Convert.ToDateTime like Start, not with
						// the XmlConvert path the response reader uses for proposed times.
						objectInstance.StartWallClock = Convert.ToDateTime(value);
						objectInstance.StartWallClockSpecified = true;
						break;
					}
					case "EndWallClock":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.EndWallClock = Convert.ToDateTime(value);
						objectInstance.EndWallClockSpecified = true;
						break;
					}
					case "StartTimeZoneId":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// Time-zone ids are stored as the text sent, separate from the
						// StartTimeZone definition object.
						objectInstance.StartTimeZoneId = value;
						break;
					}
					case "EndTimeZoneId":				// EwsReader_MeetingRequestMessage::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.EndTimeZoneId = value;
						break;
					}
					default:
					{
						// Unrecognised names fall through to the meeting-message reader, which
						// fills inherited members on this same object.
						m_readerMeetingMessage.ReadObject(reader, objectInstance);
						break;
					}
				}
				if (isread)
				{
					ReadNextElement(reader);
				}
				if (!ReadNextNode(reader))
				{
					break;
				}
			}
		}
	}

	
	/// <summary>
	/// Reads the change flags of a meeting update together with the new location, start and end
	/// they refer to; with no base reader, unknown elements are skipped.
	/// </summary>
	internal class EwsReader_ChangeHighlights : XmlObjectReader<EwsChangeHighlights>
	{
		public static EwsReader_ChangeHighlights GetInstance(string nsuri)
		{
			EwsReader_ChangeHighlights instance = GlobalXmlReadersCache.FindReader<EwsReader_ChangeHighlights>(nsuri);
			if (instance == null)
			{
				instance = new EwsReader_ChangeHighlights(nsuri);
				GlobalXmlReadersCache.Register(instance);
			}
			return instance;
		}
		
		/// <summary>
		/// No nested readers are needed, so the constructor only passes nsuri to the base.
		/// </summary>
		public EwsReader_ChangeHighlights(string nsuri) : base(nsuri)
		{
		}

		public override void ReadObject(XmlReader reader, EwsChangeHighlights objectInstance)
		{
			if (IsEmptyElement(reader))
			{
				ReadNextElement(reader);
			}
			while (true)
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				switch (reader.LocalName)
				{
					case "HasLocationChanged":				// EwsReader_ChangeHighlights::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.HasLocationChanged = Convert.ToBoolean(value);
						// Each Has...Changed flag is stored on its own; a true flag with no
						// matching value element leaves that value unset.
						objectInstance.HasLocationChangedSpecified = true;
						break;
					}
					case "Location":				// EwsReader_ChangeHighlights::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.Location = value;
						break;
					}
					case "HasStartTimeChanged":				// EwsReader_ChangeHighlights::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.HasStartTimeChanged = Convert.ToBoolean(value);
						objectInstance.HasStartTimeChangedSpecified = true;
						break;
					}
					case "Start":				// EwsReader_ChangeHighlights::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// Start is parsed with the current culture, like the meeting readers'
						// Start.
						objectInstance.Start = Convert.ToDateTime(value);
						objectInstance.StartSpecified = true;
						break;
					}
					case "HasEndTimeChanged":				// EwsReader_ChangeHighlights::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.HasEndTimeChanged = Convert.ToBoolean(value);
						objectInstance.HasEndTimeChangedSpecified = true;
						break;
					}
					case "End":				// EwsReader_ChangeHighlights::ReadObject
					{
						// End tests the condition the other way round but has the same effect: an
						// empty End element leaves End and EndSpecified unset.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							objectInstance.End = Convert.ToDateTime(value);
							objectInstance.EndSpecified = true;
						}
						break;
					}
					default:
					{
						// Unrecognised names are not read here, because this type has no base
						// reader to pass them to.
						break;
					}
				}
				if (isread)
				{
					ReadNextElement(reader);
				}
				if (!ReadNextNode(reader))
				{
					break;
				}
			}
		}
	}

	
	/// <summary>
	/// Reads a post item. It handles the conversation, sender and posting members itself and passes
	/// everything else to the generic item reader for the same object.
	/// </summary>
	internal class EwsReader_PostItem : XmlObjectReader<EwsPostItem>
	{
		private EwsReader_Item m_readerItem;
		private EwsReader_SingleRecipient m_readerSingleRecipient;
		
		public static EwsReader_PostItem GetInstance(string nsuri)
		{
			EwsReader_PostItem instance = GlobalXmlReadersCache.FindReader<EwsReader_PostItem>(nsuri);
			if (instance == null)
			{
				instance = new EwsReader_PostItem(nsuri);
				GlobalXmlReadersCache.Register(instance);
			}
			return instance;
		}
		
		public EwsReader_PostItem(string nsuri) : base(nsuri)
		{
			// The generic item reader is fetched once with a null nsuri and used by the default
			// case.
			m_readerItem = EwsReader_Item.GetInstance(null);
		}

		public override void ReadObject(XmlReader reader, EwsPostItem objectInstance)
		{
			if (IsEmptyElement(reader))
			{
				ReadNextElement(reader);
			}
			while (true)
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				switch (reader.LocalName)
				{
					case "ConversationIndex":				// EwsReader_PostItem::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// Convert.FromBase64String decodes the text into a new byte array, and
						// invalid Base64 throws FormatException; with no Specified flag, an absent
						// element leaves the array as it was.
						objectInstance.ConversationIndex = Convert.FromBase64String(value);
						break;
					}
					case "ConversationTopic":				// EwsReader_PostItem::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.ConversationTopic = value;
						break;
					}
					case "From":				// EwsReader_PostItem::ReadObject
					{
						// From and Sender share one recipient-reader field, and each fetches it
						// from the cache under its own element name.
						m_readerSingleRecipient = EwsReader_SingleRecipient.GetInstance("From");
						objectInstance.From = m_readerSingleRecipient.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "From");
						break;
					}
					case "InternetMessageId":				// EwsReader_PostItem::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.InternetMessageId = value;
						break;
					}
					case "IsRead":				// EwsReader_PostItem::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.IsRead = Convert.ToBoolean(value);
						objectInstance.IsReadSpecified = true;
						break;
					}
					case "PostedTime":				// EwsReader_PostItem::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// PostedTime uses current-culture parsing, so a UTC value becomes local
						// time.
						objectInstance.PostedTime = Convert.ToDateTime(value);
						objectInstance.PostedTimeSpecified = true;
						break;
					}
					case "References":				// EwsReader_PostItem::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// References is stored as one string, not split into separate ids.
						objectInstance.References = value;
						break;
					}
					case "Sender":				// EwsReader_PostItem::ReadObject
					{
						m_readerSingleRecipient = EwsReader_SingleRecipient.GetInstance("Sender");
						objectInstance.Sender = m_readerSingleRecipient.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "Sender");
						break;
					}
					default:
					{
						m_readerItem.ReadObject(reader, objectInstance);
						break;
					}
				}
				if (isread)
				{
					ReadNextElement(reader);
				}
				if (!ReadNextNode(reader))
				{
					break;
				}
			}
		}
	}
	
	
	/// <summary>
	/// Reads a task. It covers work, dates, delegation, status and recurrence members, plus string
	/// lists for Companies and Contacts, and passes other names to the generic item reader.
	/// </summary>
	internal class EwsReader_Task : XmlObjectReader<EwsTask>
	{
		private EwsReader_Item m_readerItem;
		/// <summary>
		/// Task recurrence has its own reader type, distinct from the calendar Recurrence reader in
		/// the meeting readers.
		/// </summary>
		private EwsReader_TaskRecurrence m_readerTaskRecurrence;
		
		public static EwsReader_Task GetInstance(string nsuri)
		{
			EwsReader_Task instance = GlobalXmlReadersCache.FindReader<EwsReader_Task>(nsuri);
			if (instance == null)
			{
				instance = new EwsReader_Task(nsuri);
				GlobalXmlReadersCache.Register(instance);
			}
			return instance;
		}
		
		public EwsReader_Task(string nsuri) : base(nsuri)
		{
			// Fetched once with a null nsuri, like the post-item reader's base.
			m_readerItem = EwsReader_Item.GetInstance(null);
		}

		public override void ReadObject(XmlReader reader, EwsTask objectInstance)
		{
			if (IsEmptyElement(reader))
			{
				ReadNextElement(reader);
			}
			while (true)
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				switch (reader.LocalName)
				{
					case "ActualWork":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// ActualWork is an integer, so text such as "2.5" throws FormatException.
						objectInstance.ActualWork = Convert.ToInt32(value);
						objectInstance.ActualWorkSpecified = true;
						break;
					}
					case "AssignedTime":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.AssignedTime = Convert.ToDateTime(value);
						objectInstance.AssignedTimeSpecified = true;
						break;
					}
					case "BillingInformation":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.BillingInformation = value;
						break;
					}
					case "ChangeCount":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.ChangeCount = Convert.ToInt32(value);
						objectInstance.ChangeCountSpecified = true;
						break;
					}
					case "Companies":				// EwsReader_Task::ReadObject
					{
						// ReadSubtree limits the loop to Companies and its descendants.
						XmlReader readerSubtree_Companies_ = reader.ReadSubtree();
						System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
						while (HasMoreNodes(readerSubtree_Companies_))
						{
							// Only String children are collected; others are passed over by
							// ReadNextElement below.
							if ((reader.NodeType == XmlNodeType.Element) && (readerSubtree_Companies_.LocalName == "String"))
							{
								// Steps from the String start tag onto its text, whose Value is
								// appended, so the list keeps document order.
								readerSubtree_Companies_.Read();
								string value = readerSubtree_Companies_.Value;
								list.Add(value);
							}
							ReadNextElement(readerSubtree_Companies_);
						}
						// An element with no String children gives an empty array, not null.
						objectInstance.Companies = list.ToArray();
						break;
					}
					case "CompleteDate":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.CompleteDate = Convert.ToDateTime(value);
						objectInstance.CompleteDateSpecified = true;
						break;
					}
					case "Contacts":				// EwsReader_Task::ReadObject
					{
						// Contacts are gathered with the same pattern as Companies.
						XmlReader readerSubtree_Contacts_ = reader.ReadSubtree();
						System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
						while (HasMoreNodes(readerSubtree_Contacts_))
						{
							if ((reader.NodeType == XmlNodeType.Element) && (readerSubtree_Contacts_.LocalName == "String"))
							{
								readerSubtree_Contacts_.Read();
								string value = readerSubtree_Contacts_.Value;
								list.Add(value);
							}
							ReadNextElement(readerSubtree_Contacts_);
						}
						objectInstance.Contacts = list.ToArray();
						break;
					}
					case "DelegationState":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// DelegationState goes through its own converter, and Status below does
						// the same with the task-status converter.
						objectInstance.DelegationState = EwsTaskDelegateStateConverter.Parse(value);
						objectInstance.DelegationStateSpecified = true;
						break;
					}
					case "Delegator":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.Delegator = value;
						break;
					}
					case "DueDate":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.DueDate = Convert.ToDateTime(value);
						objectInstance.DueDateSpecified = true;
						break;
					}
					case "IsAssignmentEditable":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// IsAssignmentEditable is parsed as an integer, not a boolean, so text
						// such as "true" throws FormatException.
						objectInstance.IsAssignmentEditable = Convert.ToInt32(value);
						objectInstance.IsAssignmentEditableSpecified = true;
						break;
					}
					case "IsComplete":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.IsComplete = Convert.ToBoolean(value);
						objectInstance.IsCompleteSpecified = true;
						break;
					}
					case "IsRecurring":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.IsRecurring = Convert.ToBoolean(value);
						objectInstance.IsRecurringSpecified = true;
						break;
					}
					case "IsTeamTask":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.IsTeamTask = Convert.ToBoolean(value);
						objectInstance.IsTeamTaskSpecified = true;
						break;
					}
					case "Mileage":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.Mileage = value;
						break;
					}
					case "Owner":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.Owner = value;
						break;
					}
					case "PercentComplete":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// The invariant culture fixes "." as the decimal separator whatever the
						// machine culture, so "37.5" gives 37.5; the integer members use
						// Convert.ToInt32 without a culture.
						objectInstance.PercentComplete = Convert.ToDouble(value,
							System.Globalization.CultureInfo.InvariantCulture);
						objectInstance.PercentCompleteSpecified = true;
						break;
					}
					case "Recurrence":				// EwsReader_Task::ReadObject
					{
						// The element name Recurrence is passed as nsuri, as in the meeting
						// readers, but here the reader type asked for is the task-recurrence
						// reader.
						m_readerTaskRecurrence = EwsReader_TaskRecurrence.GetInstance("Recurrence");
						objectInstance.Recurrence = m_readerTaskRecurrence.ReadValue(reader.ReadSubtree());
						ReadSupplementaryEndElement(reader, "Recurrence");
						break;
					}
					case "StartDate":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.StartDate = Convert.ToDateTime(value);
						objectInstance.StartDateSpecified = true;
						break;
					}
					case "Status":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.Status = EwsTaskStatusConverter.Parse(value);
						objectInstance.StatusSpecified = true;
						break;
					}
					case "StatusDescription":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						// StatusDescription keeps the text as sent, alongside the parsed Status.
						objectInstance.StatusDescription = value;
						break;
					}
					case "TotalWork":				// EwsReader_Task::ReadObject
					{
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						string value = reader.Value;
						objectInstance.TotalWork = Convert.ToInt32(value);
						objectInstance.TotalWorkSpecified = true;
						break;
					}
					default:
					{
						// Names not handled above go to the generic item reader, which fills
						// inherited members on this task.
						m_readerItem.ReadObject(reader, objectInstance);
						break;
					}
				}
				if (isread)
				{
					ReadNextElement(reader);
				}
				if (!ReadNextNode(reader))
				{
					break;
				}
			}
		}
	}
}
