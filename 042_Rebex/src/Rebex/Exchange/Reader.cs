/*
 * Turns free/busy XML into object graphs through a chain of readers, each derived from
 * XmlReaderSpecific and created for one element name. The outer reader walks a response and
 * gathers FreeBusyResponse children into an array. It hands each child to a nested reader, which
 * passes ResponseMessage, FreeBusyView, calendar events, event details and working hours to their
 * own readers over ReadSubtree views of the same stream. Every Read method follows one pattern:
 * skip a nil element, then loop with ReadNextAttribute, dispatching on LocalName and filling the
 * object passed in. Readers come from GetInstance, which asks FastObjectFactory before
 * constructing a new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.IO;

using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;


#pragma warning disable 1591	// disable warnings about missing documentation

namespace Rebex.Exchange
{
	/// <summary>
	/// Fills a FreeBusyResponse from its element, handing both of its child elements to other
	/// readers.
	/// </summary>
	internal class FreeBusyResponse_Reader : XmlReaderSpecific<FreeBusyResponse>
	{
		/// <summary>
		/// These fields are reassigned from GetInstance each time a matching element is met, so
		/// they only hold the child reader used last.
		/// </summary>
		ResponseMessageType_Reader m_responseMessageTypeReader;
		FreeBusyViewType_Reader m_freeBusyViewReader;

        public FreeBusyResponse_Reader(string tagName) : base(tagName)
        {
        }

		/// <summary>
		/// Asks FastObjectFactory for an instance for tagName. Only when that returns null does it
		/// build one and register it, so the factory can hand it out on later calls. Every
		/// GetInstance in this file works the same way.
		/// </summary>
		public static FreeBusyResponse_Reader GetInstance(string tagName)
        {
            FreeBusyResponse_Reader instance = FastObjectFactory.Create<FreeBusyResponse_Reader>(tagName);
			if (instance == null)
            {
                instance = new FreeBusyResponse_Reader(tagName);
				FastObjectFactory.Register(instance);
            }
            return instance;
        }

		/// <summary>
		/// Fills o in place; element names other than ResponseMessage and FreeBusyView match no
		/// case and leave o unchanged.
		/// </summary>
		public override void Read(System.Xml.XmlReader reader, FreeBusyResponse o)
        {
            // A nil element carries no content, so it is skipped. The do loop below still runs
            // afterwards, starting from wherever the skip leaves the reader.
            if (CheckNilAttribute(reader))
            {
				SkipCurrentElement(reader);
            }

            do
            {
                // Attribute nodes are dispatched by LocalName too, so an attribute with the same
                // name as a child element would enter that case.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
					switch (reader.LocalName)
					{
						case "ResponseMessage":
							m_responseMessageTypeReader = ResponseMessageType_Reader.GetInstance("ResponseMessage");
							// ReadSubtree gives the child reader a view limited to this element,
							// and the one-argument Read returns the object built from it.
							o.ResponseMessage = m_responseMessageTypeReader.Read(reader.ReadSubtree());
							// After the subtree has been consumed, the outer reader is moved on
							// with the element name before ReadNextAttribute asks for the next
							// node.
							SkipAfterCurrentElement(reader, "ResponseMessage");
							break;
						case "FreeBusyView":
							m_freeBusyViewReader = FreeBusyViewType_Reader.GetInstance("FreeBusyView");
							o.FreeBusyView = m_freeBusyViewReader.Read(reader.ReadSubtree());
							SkipAfterCurrentElement(reader, "FreeBusyView");
							break;
					}
                }
                // When HasIgnoreUnknown is set, SkipCurrentElement runs on every pass of the loop,
                // after any matching case has been handled.
                if (HasIgnoreUnknown)
				{
					SkipCurrentElement(reader);
				}
			}
            while (ReadNextAttribute(reader));
        }
    }

	/// <summary>
	/// Reads the outer response into BaseResponseMessageType2. A FreeBusyResponseArray becomes an
	/// array of FreeBusyResponse objects, and SuggestionsResponse is read by its own reader.
	/// </summary>
	internal class FreeBusyResponseArrayType_Reader : XmlReaderSpecific<BaseResponseMessageType2>
	{
		/// <summary>
		/// Holds the element names matched by the switch in Read as constants, where the other
		/// readers use string literals.
		/// </summary>
		internal class Properties
        {
            internal const string FreeBusyResponseArray = "FreeBusyResponseArray";
            internal const string SuggestionsResponse = "SuggestionsResponse";
        }
		
		SuggestionsResponseType_Reader m_suggestionsResponseTypeReader;
		FreeBusyResponse_Reader m_freeBusyResponseReader;

        public FreeBusyResponseArrayType_Reader(string tagName) : base(tagName)
        {
		}

		public static FreeBusyResponseArrayType_Reader GetInstance(string tagName)
        {
            FreeBusyResponseArrayType_Reader instance = FastObjectFactory.Create<FreeBusyResponseArrayType_Reader>(tagName);
			if (instance == null)
            {
                instance = new FreeBusyResponseArrayType_Reader(tagName);
				FastObjectFactory.Register(instance);
            }
            return instance;
        }

		public override void Read(System.Xml.XmlReader reader, BaseResponseMessageType2 value)
        {
            if (CheckNilAttribute(reader))
            {
				SkipCurrentElement(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
					switch (reader.LocalName)
					{
						case Properties.FreeBusyResponseArray:
							// The array is read through a subtree reader, so the inner loop ends
							// at the close of FreeBusyResponseArray.
							System.Xml.XmlReader xmlReaderFreeBusy = reader.ReadSubtree();
							List<FreeBusyResponse> listFreeBusy = new List<FreeBusyResponse>();
							// Each child element is offered in turn. A FreeBusyResponse child is
							// parsed and added, and SkipCurrentElement then moves the subtree
							// reader on from that child.
							while (ReadNextChildElement(xmlReaderFreeBusy))
                            {
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (xmlReaderFreeBusy.LocalName == "FreeBusyResponse")
									{
										m_freeBusyResponseReader = FreeBusyResponse_Reader.GetInstance("FreeBusyResponse");
										listFreeBusy.Add(m_freeBusyResponseReader.Read(xmlReaderFreeBusy.ReadSubtree()));
										SkipAfterCurrentElement(reader, "FreeBusyResponse");
									}
								}
								SkipCurrentElement(xmlReaderFreeBusy);
							}
							// ToArray assigns a new array even when no child was read, so an empty
							// FreeBusyResponseArray gives an empty array, not null. A second
							// FreeBusyResponseArray in the same response would replace the first.
							value.FreeBusyResponce = listFreeBusy.ToArray();
							break;
						case Properties.SuggestionsResponse:
							m_suggestionsResponseTypeReader = SuggestionsResponseType_Reader.GetInstance("SuggestionsResponse");
							value.SuggestionResponse = m_suggestionsResponseTypeReader.Read(reader.ReadSubtree());
							SkipAfterCurrentElement(reader, "SuggestionsResponse");
							break;
					}

				}

				if (HasIgnoreUnknown)
				{
					SkipCurrentElement(reader);
				}
            }
            while (ReadNextAttribute(reader));
        }
    }

	/// <summary>
	/// Fills a FreeBusyView from two text elements, a CalendarEventArray collected the same way as
	/// FreeBusyResponseArray, and WorkingHours read by its own reader.
	/// </summary>
	internal class FreeBusyViewType_Reader : XmlReaderSpecific<FreeBusyView>
	{
		CalendarEventArrayType_Reader m_calendarEventArrayTypeReader;
		WorkingHours_Reader m_workingHoursReader;
        public FreeBusyViewType_Reader(string tagName) : base(tagName)
        {
        }
		public static FreeBusyViewType_Reader GetInstance(string tagName)
        {
            FreeBusyViewType_Reader instance = FastObjectFactory.Create<FreeBusyViewType_Reader>(tagName);
			if (instance == null)
            {
                instance = new FreeBusyViewType_Reader(tagName);
				FastObjectFactory.Register(instance);
            }
            return instance;
        }

        public override void Read(System.Xml.XmlReader reader, FreeBusyView value)
        {
			if (CheckNilAttribute(reader))
            {
				SkipCurrentElement(reader);
            }
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string key;
					switch (reader.LocalName)
					{
						case "FreeBusyViewType":
							// A self-closing element has no text node, so the property keeps its
							// previous value. Otherwise reader.Read steps onto the text node,
							// whose Value holds the content.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								key = reader.Value;
								// FreeBusyViewTypeConverter.Parse maps the element text to the
								// view type.
								value.FreeBusyViewType = FreeBusyViewTypeConverter.Parse(key);
							}
							break;

						case "MergedFreeBusy":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								key = reader.Value;
								// MergedFreeBusy is stored as the raw string, with no parsing.
								value.MergedFreeBusy = key;
							}
							break;

						case "CalendarEventArray":
							System.Xml.XmlReader xmlReaderCalendarEvent = reader.ReadSubtree();
							List<CalendarEvent> listCalendarEvent = new List<CalendarEvent>();
							while (ReadNextChildElement(xmlReaderCalendarEvent))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (xmlReaderCalendarEvent.LocalName)
									{
										case "CalendarEvent":
											m_calendarEventArrayTypeReader = CalendarEventArrayType_Reader.GetInstance("CalendarEvent");
											listCalendarEvent.Add(m_calendarEventArrayTypeReader.Read(xmlReaderCalendarEvent.ReadSubtree()));
											SkipAfterCurrentElement(reader, "CalendarEvent");
											break;
									}
								}
								SkipCurrentElement(xmlReaderCalendarEvent);
							}
							// An element with no CalendarEvent children yields an empty array, and
							// each event found adds one entry in document order.
							value.CalendarEventArray = listCalendarEvent.ToArray();
							break;
						case "WorkingHours":
							m_workingHoursReader = WorkingHours_Reader.GetInstance("WorkingHours");
							value.WorkingHours = m_workingHoursReader.Read(reader.ReadSubtree());
							SkipAfterCurrentElement(reader, "WorkingHours");
							break;
					}
				}

				if (HasIgnoreUnknown)
				{
					SkipCurrentElement(reader);
				}
			}
			while (ReadNextAttribute(reader));
		}
    }

	/// <summary>
	/// Reads one CalendarEvent: start and end times, busy type and the optional details element.
	/// </summary>
	internal class CalendarEventArrayType_Reader : XmlReaderSpecific<CalendarEvent>
	{
		CalendarEventDetails_Reader m_calendarEventDetailsReader;

		public CalendarEventArrayType_Reader(string tagName) : base(tagName)
        {
        }
		public static CalendarEventArrayType_Reader GetInstance(string tagName)
        {
            CalendarEventArrayType_Reader instance = FastObjectFactory.Create<CalendarEventArrayType_Reader>(tagName);
			if (instance == null)
            {
                instance = new CalendarEventArrayType_Reader(tagName);
				FastObjectFactory.Register(instance);
            }
            return instance;
        }
        public override void Read(System.Xml.XmlReader reader, CalendarEvent value)
        {
			if (CheckNilAttribute(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string m;
					switch (reader.LocalName)
					{
						case "StartTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								m = reader.Value;
								// Convert.ToDateTime parses with the current culture's rules and
								// throws FormatException when the text is not a recognizable date
								// and time; EndTime below is parsed the same way.
								value.StartTime = Convert.ToDateTime(m);
							}
							break;
						case "EndTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								m = reader.Value;
								value.EndTime = Convert.ToDateTime(m);
							}
							break;

						case "BusyType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								m = reader.Value;
								// LegacyFreeBusyTypeConverter.Parse maps the element text to the
								// busy type.
								value.BusyType = LegacyFreeBusyTypeConverter.Parse(m);
							}
							break;

						case "CalendarEventDetails":
							m_calendarEventDetailsReader = CalendarEventDetails_Reader.GetInstance("CalendarEventDetails");
							// When no CalendarEventDetails element is present, this case never
							// runs and the property keeps the value it had on the CalendarEvent
							// passed in.
							value.CalendarEventDetails = m_calendarEventDetailsReader.Read(reader.ReadSubtree());
							SkipAfterCurrentElement(reader, "CalendarEventDetails");
							break;
					}
				}

				if (HasIgnoreUnknown)
				{
					SkipCurrentElement(reader);
				}
			}
			while (ReadNextAttribute(reader));
		}
    }

	/// <summary>
	/// Reads the details of one calendar event: three strings stored as they are and five flags
	/// parsed as booleans.
	/// </summary>
	internal class CalendarEventDetails_Reader : XmlReaderSpecific<CalendarEventDetails>
	{
        public CalendarEventDetails_Reader(string tagName) : base(tagName)
        {
		}

		public static CalendarEventDetails_Reader GetInstance(string tagName)
        {
            CalendarEventDetails_Reader instance = FastObjectFactory.Create<CalendarEventDetails_Reader>(tagName);
			if (instance == null)
            {
                instance = new CalendarEventDetails_Reader(tagName);
				FastObjectFactory.Register(instance);
            }
            return instance;
        }
        public override void Read(System.Xml.XmlReader reader, CalendarEventDetails value)
        {
			if (CheckNilAttribute(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string m;
					switch (reader.LocalName)
					{
						case "ID":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								m = reader.Value;
								value.ID = m;
							}
							break;

						case "Subject":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								m = reader.Value;
								value.Subject = m;
							}
							break;

						case "Location":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								m = reader.Value;
								value.Location = m;
							}
							break;

						case "IsMeeting":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								m = reader.Value;
								// Convert.ToBoolean accepts only true or false, ignoring case and
								// surrounding white space. So "true" gives true, while "1" throws
								// FormatException. The flags below are parsed the same way.
								value.IsMeeting = Convert.ToBoolean(m);
							}
							break;

						case "IsRecurring":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								m = reader.Value;
								value.IsRecurring = Convert.ToBoolean(m);
							}
							break;

						case "IsException":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								m = reader.Value;
								value.IsException = Convert.ToBoolean(m);
							}
							break;

						case "IsReminderSet":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								m = reader.Value;
								value.IsReminderSet = Convert.ToBoolean(m);
							}
							break;

						case "IsPrivate":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								m = reader.Value;
								value.IsPrivate = Convert.ToBoolean(m);
							}
							break;
					}
				}

				if (HasIgnoreUnknown)
				{
					SkipCurrentElement(reader);
				}
			}
			while (ReadNextAttribute(reader));
		}
    }

	/// <summary>
	/// Reads a User, of which only ExternalDirectoryObjectId is taken; every other element or
	/// attribute name leaves the object unchanged.
	/// </summary>
	internal class User_Reader : XmlReaderSpecific<User>
	{
		public User_Reader(string tagName) : base(tagName)
        {
        }
		public static User_Reader GetInstance(string tagName)
        {
            User_Reader instance = FastObjectFactory.Create<User_Reader>(tagName);
			if (instance == null)
            {
                instance = new User_Reader(tagName);
				FastObjectFactory.Register(instance);
            }
            return instance;
        }
		public override void Read(XmlReader reader, User value)
        {
			if (CheckNilAttribute(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Only one name is checked, so a single if takes the place of the switch used
					// by the other readers.
					if (reader.LocalName == "ExternalDirectoryObjectId")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string key = reader.Value;
							value.ExternalDirectoryObjectId = key;
						}
					}
				}

				if (HasIgnoreUnknown)
				{
					SkipCurrentElement(reader);
				}
			}
			while (ReadNextAttribute(reader));
		}
    }
}
