/*
 * Fills meeting-response, meeting-message and change-highlight variance objects from an XmlReader,
 * using the same cached-reader scheme as the item readers. GetInstance reuses or creates a reader
 * in ExchangeReaderCache, and Read walks the current element's children by local name. Converted
 * scalar values are paired with a Specified flag. Complex children are handed to other cached
 * readers, such as RecurrenceReader, RoomReader, AttendeeReader or ChangeHighlightsReader, over
 * ReadSubtree. Names the two message readers do not recognise fall to MeetingMessageBaseReader,
 * whereas ChangeHighlightsReader has no fallback and passes over them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace Rebex.Exchange
{
	// Класс для чтения состояния элемента MeetingResponseMessage
	internal class MeetingResponseMessageReader : ExchangeReader<MeetingResponseMessageVariance>
	{
		/// <summary>
		/// Receives every name this class does not list; the variance is passed to it viewed as
		/// MeetingMessageBaseVariance.
		/// </summary>
		private MeetingMessageBaseReader baseReader;
		/// <summary>
		/// Reassigned from the cache whenever a Recurrence element is met.
		/// </summary>
		private RecurrenceReader recurrenceReader;
		/// <summary>
		/// Reassigned from the cache whenever an EnhancedLocation element is met.
		/// </summary>
		private RoomReader enhancedLocationReader;

		// Конструктор состояния MeetingResponseMessage
		public MeetingResponseMessageReader(string name)
			: base(name)
		{
			// The base reader comes from the cache under a null name.
			baseReader = MeetingMessageBaseReader.GetInstance(null);
		}

		// Метод создания либо получения состояния MeetingResponseMessage из кэша
		public static MeetingResponseMessageReader GetInstance(string name)
		{
			// A null result means no reader of this type has been stored for the name yet.
			MeetingResponseMessageReader instance = ExchangeReaderCache.GetReader<MeetingResponseMessageReader>(name);
			if (instance == null)
			{
				// The new reader is stored so later GetInstance calls with this name can return
				// it.
				instance = new MeetingResponseMessageReader(name);
				ExchangeReaderCache.StoreReader(instance);
			}
			return instance;
		}

		// Метод чтения состояния MeetingResponseMessage
		public override void Read(XmlReader reader, MeetingResponseMessageVariance variance)
		{
			// The reader advances only when FindElement succeeds; otherwise the loop starts on the
			// current node.
			if (FindElement(reader))
			{
				Next(reader); // Перейдем к элементу состояния
			}

			// Цикл с выходом при отсутствии следующего состояния
			do
			{
				// Non-element, non-attribute nodes are not dispatched and only reach the advance
				// at the bottom of the loop.
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string value;
					// Получим имя состояния
					switch (reader.LocalName)
					{
						case "Start":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Start and End go through Convert.ToDateTime, so a Z or offset in
								// the text yields local time under the current culture.
								variance.Start = System.Convert.ToDateTime(value);
								variance.StartSpecified = true;
							}
							
							break;
						case "End":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.End = System.Convert.ToDateTime(value);
								variance.EndSpecified = true;
							}
							
							break;
						case "Location":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Location is kept as raw text, with no Specified flag because a
								// null string already means absent.
								variance.Location = value;
							}
							
							break;
						case "Recurrence":
							
							// The recurrence is parsed by a reader cached under "Recurrence" over
							// a subtree of this element; Next with that name then moves the outer
							// reader on.
							recurrenceReader = RecurrenceReader.GetInstance("Recurrence");
							variance.Recurrence = recurrenceReader.Read(reader.ReadSubtree());
							Next(reader, "Recurrence");
							break;
						case "CalendarItemType":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// CalendarItemType is kept as raw text here, whereas
								// MeetingMessageReader converts it with CalendarItemTypeConverter
								// and sets a Specified flag.
								variance.CalendarItemType = value;
							}
							
							break;
						case "ProposedStart":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Unlike Start and End, the proposed times use XmlConvert in
								// RoundtripKind mode: text ending in Z comes back with Kind Utc,
								// text with no offset as Unspecified, and text with an explicit
								// offset is converted to local time.
								variance.ProposedStart = XmlConvert.ToDateTime(
									value, XmlDateTimeSerializationMode.RoundtripKind);
								variance.ProposedStartSpecified = true;
							}
							
							break;
						case "ProposedEnd":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.ProposedEnd = XmlConvert.ToDateTime(
									value, XmlDateTimeSerializationMode.RoundtripKind);
								variance.ProposedEndSpecified = true;
							}
							
							break;
						case "EnhancedLocation":
							
							// The location object is read by a RoomReader cached under
							// "EnhancedLocation".
							enhancedLocationReader = RoomReader.GetInstance("EnhancedLocation");
							variance.EnhancedLocation = enhancedLocationReader.Read(reader.ReadSubtree());
							Next(reader, "EnhancedLocation");
							break;
						default:
							// Unlisted names go to MeetingMessageBaseReader with the same object.
							baseReader.Read(reader, (MeetingMessageBaseVariance)variance);
							
							break;
					}
				}
				// FindNext decides whether the reader is advanced here before SearchNext is
				// checked.
				if (FindNext) { Next(reader); }
			} while (SearchNext(reader));
		}
	}


	// Класс для чтения состояния элемента MeetingMessage
	internal class MeetingMessageReader : ExchangeReader<MeetingMessageVariance>
	{
		/// <summary>
		/// Handles every child name this class does not list.
		/// </summary>
		private MeetingMessageBaseReader baseReader;
		/// <summary>
		/// The nested-reader fields are always set from the cache in the case that uses them, so
		/// none needs to be set up in the constructor.
		/// </summary>
		private MailboxReader mailboxReader;
		private AttendeeReader attendeeReader;
		private ViewReader viewReader;
		private RecurrenceReader recurrenceReader;
		private BaseOccurrenceReader occurrenceReader;
		private DeletedOccurrenceReader deletedOccurrenceReader;
		private TimeZoneReader timeZoneReader;
		private DateTimeZoneReader dateTimeZoneReader;
		private RoomReader enhancedLocationReader;
		private ChangeHighlightsReader changeHighlightsReader;

		// Конструктор состояния MeetingMessage
		public MeetingMessageReader(string name)
			: base(name)
		{
			// Only the base reader is fetched up front, under a null name.
			baseReader = MeetingMessageBaseReader.GetInstance(null);
		}

		// Метод создания либо получения состояния MeetingMessage из кэша
		public static MeetingMessageReader GetInstance(string name)
		{
			// A null result means no MeetingMessageReader has been stored for this name yet.
			MeetingMessageReader instance = ExchangeReaderCache.GetReader<MeetingMessageReader>(name);
			if (instance == null)
			{

				// The new reader is stored so later lookups with this name can reuse it.
				instance = new MeetingMessageReader(name);
				ExchangeReaderCache.StoreReader(instance);
			}
			return instance;
		}

		// Метод чтения состояния MeetingMessage
		public override void Read(XmlReader reader, MeetingMessageVariance variance)
		{
			// The reader advances only when FindElement succeeds.
			if (FindElement(reader))
			{
				Next(reader); // Перейдем к элементу состояния
			}

			// Цикл с выходом при отсутствии следующего состояния
			do
			{
				// Only element and attribute nodes reach the switch.
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					// The locals for the three attendee lists are declared before the switch
					// because all case sections share one scope. ModifiedOccurrences and
					// DeletedOccurrences declare theirs inside their cases under distinct names
					// for the same reason.
					string value;
					XmlReader reader1;
					List<Attendee> nodes;
					XmlReader reader2;
					List<Attendee> nodes1;
					XmlReader reader3;
					List<Attendee> nodes2;
					// Получим имя состояния
					switch (reader.LocalName)
					{
						// Сравним имя состояния с именем в списке заведомо
						// известных состояний и если имя состояния распознано,
						// выполним присвоение значения считанного из потока
						// переменной состояния MeetingMessage. В случае неизвестной 
						// ситуации вызовем метод для считывания 
						// состояния вложенного уровня.
						case "MeetingRequestType":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// MeetingRequestTypeConverter turns the text into the enum value,
								// and the flag marks it as present.
								variance.MeetingRequestType = MeetingRequestTypeConverter.FromString(value);
								variance.MeetingRequestTypeSpecified = true;
							}
							
							break;
						case "IntendedFreeBusyStatus":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// IntendedFreeBusyStatus and LegacyFreeBusyStatus both go through
								// LegacyFreeBusyStatusConverter.
								variance.IntendedFreeBusyStatus = LegacyFreeBusyStatusConverter.FromString(value);
								variance.IntendedFreeBusyStatusSpecified = true;
							}
							
							break;
						case "Start":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Converted with Convert.ToDateTime under the current culture,
								// like End, OriginalStart and the wall-clock times.
								variance.Start = System.Convert.ToDateTime(value);
								variance.StartSpecified = true;
							}
							
							break;
						case "End":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.End = System.Convert.ToDateTime(value);
								variance.EndSpecified = true;
							}
							
							break;
						case "OriginalStart":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.OriginalStart = System.Convert.ToDateTime(value);
								variance.OriginalStartSpecified = true;
							}
							
							break;
						case "IsAllDayEvent":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.IsAllDayEvent = System.Convert.ToBoolean(value);
								variance.IsAllDayEventSpecified = true;
							}
							
							break;
						case "LegacyFreeBusyStatus":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.LegacyFreeBusyStatus = LegacyFreeBusyStatusConverter.FromString(value);
								variance.LegacyFreeBusyStatusSpecified = true;
							}
							
							break;
						case "Location":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.Location = value;
							}
							
							break;
						case "When":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// When is kept as free text, with no date parsing.
								variance.When = value;
							}
							
							break;
						case "IsMeeting":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.IsMeeting = System.Convert.ToBoolean(value);
								variance.IsMeetingSpecified = true;
							}
							
							break;
						case "IsCancelled":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.IsCancelled = System.Convert.ToBoolean(value);
								variance.IsCancelledSpecified = true;
							}
							
							break;
						case "IsRecurring":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.IsRecurring = System.Convert.ToBoolean(value);
								variance.IsRecurringSpecified = true;
							}
							
							break;
						case "MeetingRequestWasSent":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.MeetingRequestWasSent = System.Convert.ToBoolean(value);
								variance.MeetingRequestWasSentSpecified = true;
							}
							
							break;
						case "CalendarItemType":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Here CalendarItemType is converted to an enum and flagged,
								// unlike the raw string kept by MeetingResponseMessageReader.
								variance.CalendarItemType = CalendarItemTypeConverter.FromString(value);
								variance.CalendarItemTypeSpecified = true;
							}
							
							break;
						case "MyResponseType":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// ResponseTypeConverter maps the text to the MyResponseType value.
								variance.MyResponseType = ResponseTypeConverter.FromString(value);
								variance.MyResponseTypeSpecified = true;
							}
							
							break;
						case "Organizer":
							
							// The organizer mailbox is read by a reader cached under "Organizer".
							mailboxReader = MailboxReader.GetInstance("Organizer");
							variance.Organizer = mailboxReader.Read(reader.ReadSubtree());
							Next(reader, "Organizer");
							break;
						case "RequiredAttendees":
							
							// Each Attendee child is parsed by the cached AttendeeReader over its
							// own subtree and appended in document order; other child names are
							// not collected.
							reader1 = reader.ReadSubtree();
							nodes = new List<Attendee>();
							while (StartElement(reader1))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (reader1.LocalName)
									{
										case "Attendee":
											
											attendeeReader = AttendeeReader.GetInstance("Attendee");
											nodes.Add(attendeeReader.Read(reader1.ReadSubtree()));
											Next(reader, "Attendee");
											
											break;
									}
								}
								Next(reader1);
							}
							// An element with no Attendee children produces an empty array rather
							// than null.
							variance.RequiredAttendees = nodes.ToArray();
							break;
						case "OptionalAttendees":
							
							// OptionalAttendees is gathered the same way as RequiredAttendees,
							// into its own list.
							reader2 = reader.ReadSubtree();
							nodes1 = new List<Attendee>();
							while (StartElement(reader2))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (reader2.LocalName)
									{
										case "Attendee":
											
											attendeeReader = AttendeeReader.GetInstance("Attendee");
											nodes1.Add(attendeeReader.Read(reader2.ReadSubtree()));
											Next(reader, "Attendee");
											
											break;
									}
								}
								Next(reader2);
							}
							variance.OptionalAttendees = nodes1.ToArray();
							break;
						case "Resources":
							
							// Resources are read as Attendee entries too, into a third list.
							reader3 = reader.ReadSubtree();
							nodes2 = new List<Attendee>();
							while (StartElement(reader3))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (reader3.LocalName)
									{
										case "Attendee":
											
											attendeeReader = AttendeeReader.GetInstance("Attendee");
											nodes2.Add(attendeeReader.Read(reader3.ReadSubtree()));
											Next(reader, "Attendee");
											
											break;
									}
								}
								Next(reader3);
							}
							variance.Resources = nodes2.ToArray();
							break;
						case "ConflictingMeetingCount":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Example: "3" gives 3; non-integer text throws FormatException.
								variance.ConflictingMeetingCount = System.Convert.ToInt32(value);
								variance.ConflictingMeetingCountSpecified = true;
							}
							
							break;
						case "AdjacentMeetingCount":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.AdjacentMeetingCount = System.Convert.ToInt32(value);
								variance.AdjacentMeetingCountSpecified = true;
							}
							
							break;
						case "ConflictingMeetings":
							
							// ConflictingMeetings and AdjacentMeetings share the viewReader field
							// but fetch readers under different names.
							viewReader = ViewReader.GetInstance("ConflictingMeetings");
							variance.ConflictingMeetings = viewReader.Read(reader.ReadSubtree());
							Next(reader, "ConflictingMeetings");
							break;
						case "AdjacentMeetings":
							
							viewReader = ViewReader.GetInstance("AdjacentMeetings");
							variance.AdjacentMeetings = viewReader.Read(reader.ReadSubtree());
							Next(reader, "AdjacentMeetings");
							break;
						case "Duration":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Duration and TimeZone are stored as text without parsing.
								variance.Duration = value;
							}
							
							break;
						case "TimeZone":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.TimeZone = value;
							}
							
							break;
						case "AppointmentReplyTime":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.AppointmentReplyTime = System.Convert.ToDateTime(value);
								variance.AppointmentReplyTimeSpecified = true;
							}
							
							break;
						case "AppointmentSequenceNumber":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// The sequence number, AppointmentState and ConferenceType are
								// each parsed as Int32 and flagged.
								variance.AppointmentSequenceNumber = System.Convert.ToInt32(value);
								variance.AppointmentSequenceNumberSpecified = true;
							}
							
							break;
						case "AppointmentState":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.AppointmentState = System.Convert.ToInt32(value);
								variance.AppointmentStateSpecified = true;
							}
							
							break;
						case "Recurrence":
							
							// Same recurrence handling as in MeetingResponseMessageReader, through
							// a reader cached under "Recurrence".
							recurrenceReader = RecurrenceReader.GetInstance("Recurrence");
							variance.Recurrence = recurrenceReader.Read(reader.ReadSubtree());
							Next(reader, "Recurrence");
							break;
						case "FirstOccurrence":
							
							// FirstOccurrence and LastOccurrence share BaseOccurrenceReader but
							// fetch it under different names.
							occurrenceReader = BaseOccurrenceReader.GetInstance("FirstOccurrence");
							variance.FirstOccurrence = occurrenceReader.Read(reader.ReadSubtree());
							Next(reader, "FirstOccurrence");
							break;
						case "LastOccurrence":
							
							occurrenceReader = BaseOccurrenceReader.GetInstance("LastOccurrence");
							variance.LastOccurrence = occurrenceReader.Read(reader.ReadSubtree());
							Next(reader, "LastOccurrence");
							break;
						case "ModifiedOccurrences":
							
							// Collects each Occurrence child through BaseOccurrenceReader into a
							// list that becomes ModifiedOccurrences, or an empty array if there
							// are none.
							XmlReader reader5 = reader.ReadSubtree();
							List<OccurrenceInfo> nodes3 = new List<OccurrenceInfo>();
							while (StartElement(reader5))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (reader5.LocalName)
									{
										case "Occurrence":
											
											occurrenceReader = BaseOccurrenceReader.GetInstance("Occurrence");
											nodes3.Add(occurrenceReader.Read(reader5.ReadSubtree()));
											Next(reader, "Occurrence");
											
											break;
									}
								}
								Next(reader5);
							}
							variance.ModifiedOccurrences = nodes3.ToArray();
							break;
						case "DeletedOccurrences":
							
							// Collects each DeletedOccurrence child through
							// DeletedOccurrenceReader into its own list.
							XmlReader reader4 = reader.ReadSubtree();
							List<DeletedOccurrenceInfo> nodes4 = new List<DeletedOccurrenceInfo>();
							while (StartElement(reader4))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (reader4.LocalName)
									{
										case "DeletedOccurrence":
											
											deletedOccurrenceReader = DeletedOccurrenceReader.GetInstance("DeletedOccurrence");
											nodes4.Add(deletedOccurrenceReader.Read(reader4.ReadSubtree()));
											Next(reader, "DeletedOccurrence");
											
											break;
									}
								}
								Next(reader4);
							}
							variance.DeletedOccurrences = nodes4.ToArray();
							break;
						case "MeetingTimeZone":
							
							// MeetingTimeZone uses TimeZoneReader, while StartTimeZone and
							// EndTimeZone below use DateTimeZoneReader.
							timeZoneReader = TimeZoneReader.GetInstance("MeetingTimeZone");
							variance.MeetingTimeZone = timeZoneReader.Read(reader.ReadSubtree());
							Next(reader, "MeetingTimeZone");
							break;
						case "StartTimeZone":
							
							// StartTimeZone and EndTimeZone share the dateTimeZoneReader field but
							// fetch readers under different names.
							dateTimeZoneReader = DateTimeZoneReader.GetInstance("StartTimeZone");
							variance.StartTimeZone = dateTimeZoneReader.Read(reader.ReadSubtree());
							Next(reader, "StartTimeZone");
							break;
						case "EndTimeZone":
							
							dateTimeZoneReader = DateTimeZoneReader.GetInstance("EndTimeZone");
							variance.EndTimeZone = dateTimeZoneReader.Read(reader.ReadSubtree());
							Next(reader, "EndTimeZone");
							break;
						case "ConferenceType":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.ConferenceType = System.Convert.ToInt32(value);
								variance.ConferenceTypeSpecified = true;
							}
							
							break;
						case "AllowNewTimeProposal":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Convert.ToBoolean rejects "1" and "0" with FormatException; only
								// "true" or "false" text parses.
								variance.AllowNewTimeProposal = System.Convert.ToBoolean(value);
								variance.AllowNewTimeProposalSpecified = true;
							}
							
							break;
						case "IsOnlineMeeting":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.IsOnlineMeeting = System.Convert.ToBoolean(value);
								variance.IsOnlineMeetingSpecified = true;
							}
							
							break;
						case "MeetingWorkspaceUrl":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// The URLs are kept as text, with no validation.
								variance.MeetingWorkspaceUrl = value;
							}
							
							break;
						case "NetShowUrl":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.NetShowUrl = value;
							}
							
							break;
						case "EnhancedLocation":
							
							// The location object is read by a RoomReader cached under
							// "EnhancedLocation".
							enhancedLocationReader = RoomReader.GetInstance("EnhancedLocation");
							variance.EnhancedLocation = enhancedLocationReader.Read(reader.ReadSubtree());
							Next(reader, "EnhancedLocation");
							break;
						case "ChangeHighlights":
							
							// The highlights are parsed by ChangeHighlightsReader, shown below,
							// over a subtree of this element.
							changeHighlightsReader = ChangeHighlightsReader.GetInstance("ChangeHighlights");
							variance.ChangeHighlights = changeHighlightsReader.Read(reader.ReadSubtree());
							Next(reader, "ChangeHighlights");
							break;
						case "StartWallClock":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// The wall-clock values are parsed with Convert.ToDateTime, like
								// Start and End.
								variance.StartWallClock = System.Convert.ToDateTime(value);
								variance.StartWallClockSpecified = true;
							}
							
							break;
						case "EndWallClock":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.EndWallClock = System.Convert.ToDateTime(value);
								variance.EndWallClockSpecified = true;
							}
							
							break;
						case "StartTimeZoneId":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// The time zone identifiers are stored as raw text, separate from
								// the structured StartTimeZone and EndTimeZone.
								variance.StartTimeZoneId = value;
							}
							
							break;
						case "EndTimeZoneId":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.EndTimeZoneId = value;
							}
							
							break;
						default:
							// Unlisted names go to MeetingMessageBaseReader with the same object.
							baseReader.Read(reader, (MeetingMessageBaseVariance)variance);
							
							break;
					}
				}
				if (FindNext) { Next(reader); }
			} while (SearchNext(reader));
		}
	}


	// Класс для чтения состояния элемента ChangeHighlights
	internal class ChangeHighlightsReader : ExchangeReader<ChangeHighlightsVariance>
	{
		// Конструктор состояния ChangeHighlights
		public ChangeHighlightsReader(string name)
			: base(name)
		{
		}

		// Метод создания либо получения состояния ChangeHighlights из кэша
		public static ChangeHighlightsReader GetInstance(string name)
		{
			// A null result means no ChangeHighlightsReader has been stored for this name yet.
			ChangeHighlightsReader instance = ExchangeReaderCache.GetReader<ChangeHighlightsReader>(name);
			if (instance == null)
			{

				// The new reader is stored so later lookups with this name can reuse it.
				instance = new ChangeHighlightsReader(name);
				ExchangeReaderCache.StoreReader(instance);
			}
			return instance;
		}

		// Метод чтения состояния ChangeHighlights
		public override void Read(XmlReader reader, ChangeHighlightsVariance variance)
		{
			// The reader advances only when FindElement succeeds.
			if (FindElement(reader))
			{
				Next(reader); // Перейдем к элементу состояния
			}

			// Цикл с выходом при отсутствии следующего состояния
			do
			{
				// The switch has no default branch, so any child name other than the six listed is
				// passed over without being read.
				if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
				{
					string value;
					// Получим имя состояния
					switch (reader.LocalName)
					{
						// Сравним имя состояния с именем в списке заведомо
						// известных состояний и если имя состояния распознано,
						// выполним присвоение значения считанного из потока
						// переменной состояния ChangeHighlights.
						case "HasLocationChanged":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Each Has…Changed flag is a boolean with its own Specified flag,
								// set only when the element has text.
								variance.HasLocationChanged = System.Convert.ToBoolean(value);
								variance.HasLocationChangedSpecified = true;
							}
							
							break;
						case "Location":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// The new location is stored as text, separately from
								// HasLocationChanged.
								variance.Location = value;
							}
							
							break;
						case "HasStartTimeChanged":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.HasStartTimeChanged = System.Convert.ToBoolean(value);
								variance.HasStartTimeChangedSpecified = true;
							}
							
							break;
						case "Start":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								// Start and End use Convert.ToDateTime, so a Z or offset in the
								// text is converted to local time.
								variance.Start = System.Convert.ToDateTime(value);
								variance.StartSpecified = true;
							}
							
							break;
						case "HasEndTimeChanged":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.HasEndTimeChanged = System.Convert.ToBoolean(value);
								variance.HasEndTimeChangedSpecified = true;
							}
							
							break;
						case "End":
							
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								variance.End = System.Convert.ToDateTime(value);
								variance.EndSpecified = true;
							}
							
							break;
					}
				}
				// The reader advances here when FindNext is true, and the loop repeats while
				// SearchNext returns true.
				if (FindNext) { Next(reader); }
			} while (SearchNext(reader));
		}
	}
}
