/*
 * Writes an availability-response object graph as nested XML elements through an XmlWriter.
 * GetUserAvailabilityResponseSerializer is the top of the tree. It calls
 * FreeBusyResponseSerializer, which leads down through the view, event, working-hours and
 * time-zone serializers. It also calls SuggestionsResponseSerializer, which leads down through day
 * results and suggestions to the four attendee-conflict serializers. Every class has the same
 * shape: a constructor that hands the element name and namespace to XPR, a static CH that first
 * looks up an existing instance through NA.Z and otherwise builds one and passes it to NA.T, and a
 * DH override. DH optionally opens a wrapper element, writes its children in a fixed order, and
 * closes the wrapper under the same condition. Parents never hold serializers from construction;
 * each one fetches its child serializer through CH at the moment of writing.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.CodeDom.Compiler;
namespace Rebex.Exchange
{
	/// <summary>
	/// Inside one optional wrapper, writes the XFK part of a ZTJ and then a BusyType value taken
	/// from its Z member.
	/// </summary>
	internal class IndividualAttendeeConflictDataSerializer : XPR<ZTJ> {
		XFK baseSerializer;
		public IndividualAttendeeConflictDataSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// Passes null as the element name, the same value that makes the DH overrides shown
			// here skip their own wrapper; the base part's output then lands inside this
			// serializer's element.
			baseSerializer = XFK.CH(null, xmlNamespace);
		}
		public static IndividualAttendeeConflictDataSerializer CH(string elementName, string xmlNamespace) {
			IndividualAttendeeConflictDataSerializer serializer = NA.Z<IndividualAttendeeConflictDataSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new IndividualAttendeeConflictDataSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, ZTJ element) {
			// A null ElementName means no wrapper element, so the children are written straight
			// into whatever element the caller has open.
			if (ElementName != null) {
				// The prefix comes from WBR.O applied to the namespace, while the local name and
				// namespace are this instance's own.
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
			// The call order fixes the element order in the output: the base part first, then
			// BusyType, so swapping these two lines changes the document.
			baseSerializer.DH(writer, element);
            // The cast to System.Enum makes the compiler pick the Enum overload of ValueWriter.J
            // rather than one matching the field's own type.
            ValueWriter.J(writer, (System.Enum)element.Z, "BusyType", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			// The end call is guarded by the same test as the start call, so every opened wrapper
			// is closed exactly once and no wrapper is closed that was never opened.
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Same shape as the individual-conflict serializer, but it writes only the XFK part of a TTJ
	/// and adds no value of its own.
	/// </summary>
	internal class UnknownAttendeeConflictDataSerializer : XPR<TTJ> {
		XFK baseSerializer;
		public UnknownAttendeeConflictDataSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			baseSerializer = XFK.CH(null, xmlNamespace);
		}
		public static UnknownAttendeeConflictDataSerializer CH(string elementName, string xmlNamespace) {
			UnknownAttendeeConflictDataSerializer serializer = NA.Z<UnknownAttendeeConflictDataSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new UnknownAttendeeConflictDataSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, TTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, element);
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Identical in shape to the unknown-attendee serializer; the only difference is that it takes
	/// an NTJ.
	/// </summary>
	internal class TooBigGroupAttendeeConflictDataSerializer : XPR<NTJ> {
		XFK baseSerializer;
		public TooBigGroupAttendeeConflictDataSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			baseSerializer = XFK.CH(null, xmlNamespace);
		}
		public static TooBigGroupAttendeeConflictDataSerializer CH(string elementName, string xmlNamespace) {
			TooBigGroupAttendeeConflictDataSerializer serializer = NA.Z<TooBigGroupAttendeeConflictDataSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new TooBigGroupAttendeeConflictDataSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, NTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, element);
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one suggestion: three scalar values, then an optional array of attendee-conflict
	/// entries, each sent to the serializer that matches its exact runtime type.
	/// </summary>
	internal class SuggestionSerializer : XPR<ATJ> {
		/// <summary>
		/// These four fields are set only inside DH and are fetched again before each use, so no
		/// step relies on a value left from an earlier call.
		/// </summary>
		QFK groupSerializer;

		UnknownAttendeeConflictDataSerializer unknownSerializer;

		TooBigGroupAttendeeConflictDataSerializer tooBigGroupSerializer;

		IndividualAttendeeConflictDataSerializer individualSerializer;
		public SuggestionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static SuggestionSerializer CH(string elementName, string xmlNamespace) {
			SuggestionSerializer serializer = NA.Z<SuggestionSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new SuggestionSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, ATJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
            // MeetingTime, IsWorkTime and SuggestionQuality come from R, J and D, in that order,
            // ahead of the conflict array.
            ValueWriter.J(writer, element.R, "MeetingTime", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.J, "IsWorkTime", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, (System.Enum)element.D, "SuggestionQuality", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			// A null C writes no AttendeeConflictDataArray at all, while an empty array writes an
			// empty AttendeeConflictDataArray element.
			if (element.C != null) {
				// The array wrapper hard-codes prefix "t" and the types namespace instead of using
				// WBR.O.
				writer.WriteStartElement("t" , "AttendeeConflictDataArray", "http://schemas.microsoft.com/exchange/services/2006/types");
				for (int i = 0; i < element.C.Length; i++) {
					// A null entry fails at the GetType call below with a NullReferenceException,
					// before anything is written for it.
					CTJ ctjItem;
					ctjItem = element.C[i];
					// The matching uses exact type equality, so at most one of the four branches
					// runs. An entry whose type is none of the four, including a subclass of one
					// of them, writes nothing and leaves no trace in the output.
					if (ctjItem.GetType() == typeof(YTJ)) {
						// An empty element name is passed, so the same cached instance is found on
						// every loop turn after the first.
						groupSerializer = QFK.CH("", "http://schemas.microsoft.com/exchange/services/2006/types");
						groupSerializer.DH(writer, (YTJ)ctjItem);
					}

					if (ctjItem.GetType() == typeof(TTJ)) {
						unknownSerializer = UnknownAttendeeConflictDataSerializer.CH("", "http://schemas.microsoft.com/exchange/services/2006/types");
						unknownSerializer.DH(writer, (TTJ)ctjItem);
					}

					if (ctjItem.GetType() == typeof(NTJ)) {
						tooBigGroupSerializer = TooBigGroupAttendeeConflictDataSerializer.CH("", "http://schemas.microsoft.com/exchange/services/2006/types");
						tooBigGroupSerializer.DH(writer, (NTJ)ctjItem);
					}

					if (ctjItem.GetType() == typeof(ZTJ)) {
						individualSerializer = IndividualAttendeeConflictDataSerializer.CH("", "http://schemas.microsoft.com/exchange/services/2006/types");
						individualSerializer.DH(writer, (ZTJ)ctjItem);
					}
				}
				writer.WriteEndElement();
			}
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes one day result: Date from R and DayQuality from J, then an optional SuggestionArray
	/// holding each suggestion in D.
	/// </summary>
	internal class SuggestionDayResultSerializer : XPR<LTJ> {
		SuggestionSerializer suggestionSerializer;
		public SuggestionDayResultSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static SuggestionDayResultSerializer CH(string elementName, string xmlNamespace) {
			SuggestionDayResultSerializer serializer = NA.Z<SuggestionDayResultSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new SuggestionDayResultSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, LTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
            ValueWriter.J(writer, element.R, "Date", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, (System.Enum)element.J, "DayQuality", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			// Null D skips the array element entirely; a zero-length D still writes an empty
			// SuggestionArray.
			if (element.D != null) {
				writer.WriteStartElement("t" , "SuggestionArray", "http://schemas.microsoft.com/exchange/services/2006/types");
				for (int i = 0; i < element.D.Length; i++) {
					// CH is called once per item, but the key never changes, so the lookup returns
					// the same instance every time after the first construction.
					suggestionSerializer = SuggestionSerializer.CH("", "http://schemas.microsoft.com/exchange/services/2006/types");
					suggestionSerializer.DH(writer, element.D[i]);
				}
				writer.WriteEndElement();
			}
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a suggestions response: an optional ResponseMessage through JBR, then an optional
	/// SuggestionDayResultArray.
	/// </summary>
	internal class SuggestionsResponseSerializer : XPR<MTJ> {
		JBR responseMessageSerializer;

		SuggestionDayResultSerializer dayResultSerializer;
		public SuggestionsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static SuggestionsResponseSerializer CH(string elementName, string xmlNamespace) {
			SuggestionsResponseSerializer serializer = NA.Z<SuggestionsResponseSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new SuggestionsResponseSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, MTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
			if (element.R != null) {
				// ResponseMessage goes in the messages namespace, unlike the day results, which
				// are fetched under the types namespace.
				responseMessageSerializer = JBR.CH("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
				responseMessageSerializer.DH(writer, element.R);
			}
			if (element.J != null) {
				// The array wrapper uses prefix "m" and the messages namespace, while each day
				// result inside it uses the types namespace.
				writer.WriteStartElement("m" , "SuggestionDayResultArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int i = 0; i < element.J.Length; i++) {
					dayResultSerializer = SuggestionDayResultSerializer.CH("", "http://schemas.microsoft.com/exchange/services/2006/types");
					dayResultSerializer.DH(writer, element.J[i]);
				}
				writer.WriteEndElement();
			}
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes DayOfWeek, StartTimeInMinutes and EndTimeInMinutes from R, J and D, with no optional
	/// parts and no null checks.
	/// </summary>
	internal class WorkingPeriodSerializer : XPR<HTJ> {
		public WorkingPeriodSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static WorkingPeriodSerializer CH(string elementName, string xmlNamespace) {
			WorkingPeriodSerializer serializer = NA.Z<WorkingPeriodSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new WorkingPeriodSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, HTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
            ValueWriter.J(writer, element.R, "DayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.J, "StartTimeInMinutes", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.D, "EndTimeInMinutes", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes optional TimeZone and WorkingPeriodArray children, each skipped when its source
	/// member is null.
	/// </summary>
	internal class WorkingHoursSerializer : XPR<PTJ> {
		SerializableTimeZoneSerializer timeZoneSerializer;

		WorkingPeriodSerializer workingPeriodSerializer;
		public WorkingHoursSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static WorkingHoursSerializer CH(string elementName, string xmlNamespace) {
			WorkingHoursSerializer serializer = NA.Z<WorkingHoursSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new WorkingHoursSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, PTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
			if (element.R != null) {
				// Here the child gets a real element name, TimeZone, so it opens its own wrapper;
				// the array items below get "" instead.
				timeZoneSerializer = SerializableTimeZoneSerializer.CH("TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
				timeZoneSerializer.DH(writer, element.R);
			}
			if (element.J != null) {
				// A zero-length J still writes an empty WorkingPeriodArray, because only null
				// skips the array.
				writer.WriteStartElement("t" , "WorkingPeriodArray", "http://schemas.microsoft.com/exchange/services/2006/types");
				for (int i = 0; i < element.J.Length; i++) {
					workingPeriodSerializer = WorkingPeriodSerializer.CH("", "http://schemas.microsoft.com/exchange/services/2006/types");
					workingPeriodSerializer.DH(writer, element.J[i]);
				}
				writer.WriteEndElement();
			}
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes Bias, then optional StandardTime and DaylightTime blocks, both through the time
	/// serializer under different element names.
	/// </summary>
	internal class SerializableTimeZoneSerializer : XPR<BTJ> {
		SerializableTimeZoneTimeSerializer timeSerializer;
		public SerializableTimeZoneSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static SerializableTimeZoneSerializer CH(string elementName, string xmlNamespace) {
			SerializableTimeZoneSerializer serializer = NA.Z<SerializableTimeZoneSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new SerializableTimeZoneSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, BTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
            ValueWriter.J(writer, element.R, "Bias", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (element.J != null) {
				// The one field is reused for both blocks. The two names give different keys,
				// ".../StandardTime" and ".../DaylightTime", so two separate instances are
				// fetched, each carrying its own ElementName.
				timeSerializer = SerializableTimeZoneTimeSerializer.CH("StandardTime", "http://schemas.microsoft.com/exchange/services/2006/types");
				timeSerializer.DH(writer, element.J);
			}
			if (element.D != null) {
				timeSerializer = SerializableTimeZoneTimeSerializer.CH("DaylightTime", "http://schemas.microsoft.com/exchange/services/2006/types");
				timeSerializer.DH(writer, element.D);
			}
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes six scalar values of a time-zone time block in a fixed order: Bias, Time, DayOrder,
	/// Month, DayOfWeek and Year.
	/// </summary>
	internal class SerializableTimeZoneTimeSerializer : XPR<OTJ> {
		public SerializableTimeZoneTimeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static SerializableTimeZoneTimeSerializer CH(string elementName, string xmlNamespace) {
			SerializableTimeZoneTimeSerializer serializer = NA.Z<SerializableTimeZoneTimeSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new SerializableTimeZoneTimeSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, OTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
            ValueWriter.J(writer, element.R, "Bias", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.J, "Time", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            // The (int) casts on D and C make the compiler choose the int overload of
            // ValueWriter.J, unlike the System.Enum casts used for other fields in this document.
            ValueWriter.J(writer, (int)element.D, "DayOrder", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, (int)element.C, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.Z, "DayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.T, "Year", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes eight scalar values of event details, ID through IsPrivate, from R, J, D, C, Z, T, N
	/// and A, in that order.
	/// </summary>
	internal class CalendarEventDetailsSerializer : XPR<GTJ> {
		public CalendarEventDetailsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static CalendarEventDetailsSerializer CH(string elementName, string xmlNamespace) {
			CalendarEventDetailsSerializer serializer = NA.Z<CalendarEventDetailsSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new CalendarEventDetailsSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, GTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
            ValueWriter.J(writer, element.R, "ID", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.J, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.D, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.C, "IsMeeting", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.Z, "IsRecurring", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.T, "IsException", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.N, "IsReminderSet", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.A, "IsPrivate", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes StartTime, EndTime and BusyType, then the details block only when C is not null.
	/// </summary>
	internal class CalendarEventSerializer : XPR<UTJ> {
		CalendarEventDetailsSerializer detailsSerializer;
		public CalendarEventSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static CalendarEventSerializer CH(string elementName, string xmlNamespace) {
			CalendarEventSerializer serializer = NA.Z<CalendarEventSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new CalendarEventSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, UTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
            ValueWriter.J(writer, element.R, "StartTime", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.J, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, (System.Enum)element.D, "BusyType", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (element.C != null) {
				// The details serializer is fetched with the name CalendarEventDetails, so its
				// output gets its own wrapper element inside the event.
				detailsSerializer = CalendarEventDetailsSerializer.CH("CalendarEventDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
				detailsSerializer.DH(writer, element.C);
			}
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the view type and MergedFreeBusy values, then an optional CalendarEventArray and an
	/// optional WorkingHours block, in that order.
	/// </summary>
	internal class FreeBusyViewSerializer : XPR<ITJ> {
		CalendarEventSerializer calendarEventSerializer;

		WorkingHoursSerializer workingHoursSerializer;
		public FreeBusyViewSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static FreeBusyViewSerializer CH(string elementName, string xmlNamespace) {
			FreeBusyViewSerializer serializer = NA.Z<FreeBusyViewSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new FreeBusyViewSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, ITJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
            // R goes through the System.Enum overload and J through whatever overload matches its
            // declared type.
            ValueWriter.J(writer, (System.Enum)element.R, "FreeBusyViewType", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
            ValueWriter.J(writer, element.J, "MergedFreeBusy", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			// A null D omits CalendarEventArray; an empty D writes it with no children. Each event
			// is written without a wrapper name of its own.
			if (element.D != null) {
				writer.WriteStartElement("t" , "CalendarEventArray", "http://schemas.microsoft.com/exchange/services/2006/types");
				for (int i = 0; i < element.D.Length; i++) {
					calendarEventSerializer = CalendarEventSerializer.CH("", "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarEventSerializer.DH(writer, element.D[i]);
				}
				writer.WriteEndElement();
			}
			if (element.C != null) {
				workingHoursSerializer = WorkingHoursSerializer.CH("WorkingHours", "http://schemas.microsoft.com/exchange/services/2006/types");
				workingHoursSerializer.DH(writer, element.C);
			}
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a free/busy response: an optional ResponseMessage, then an optional FreeBusyView,
	/// each skipped when its source member is null.
	/// </summary>
	internal class FreeBusyResponseSerializer : XPR<VTJ> {
		JBR responseMessageSerializer;

		FreeBusyViewSerializer freeBusyViewSerializer;
		public FreeBusyResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static FreeBusyResponseSerializer CH(string elementName, string xmlNamespace) {
			FreeBusyResponseSerializer serializer = NA.Z<FreeBusyResponseSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new FreeBusyResponseSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, VTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
			if (element.R != null) {
				responseMessageSerializer = JBR.CH("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
				responseMessageSerializer.DH(writer, element.R);
			}
			if (element.J != null) {
				// FreeBusyView is named in the messages namespace, while the serializers beneath
				// it use the types namespace.
				freeBusyViewSerializer = FreeBusyViewSerializer.CH("FreeBusyView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				freeBusyViewSerializer.DH(writer, element.J);
			}
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Top of the tree: writes a FreeBusyResponseArray from R and a SuggestionsResponse from J,
	/// each only when non-null.
	/// </summary>
	internal class GetUserAvailabilityResponseSerializer : XPR<XTJ> {
		FreeBusyResponseSerializer freeBusyResponseSerializer;

		SuggestionsResponseSerializer suggestionsResponseSerializer;
		public GetUserAvailabilityResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static GetUserAvailabilityResponseSerializer CH(string elementName, string xmlNamespace) {
			GetUserAvailabilityResponseSerializer serializer = NA.Z<GetUserAvailabilityResponseSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new GetUserAvailabilityResponseSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, XTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
			if (element.R != null) {
				// Only null R omits the array; a zero-length R writes an empty
				// FreeBusyResponseArray.
				writer.WriteStartElement("m" , "FreeBusyResponseArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int i = 0; i < element.R.Length; i++) {
					// Each item is fetched under the name FreeBusyResponse, so every entry gets
					// its own named wrapper inside the array, unlike the "" items used in the
					// other arrays.
					freeBusyResponseSerializer = FreeBusyResponseSerializer.CH("FreeBusyResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
					freeBusyResponseSerializer.DH(writer, element.R[i]);
				}
				writer.WriteEndElement();
			}
			if (element.J != null) {
				suggestionsResponseSerializer = SuggestionsResponseSerializer.CH("SuggestionsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
				suggestionsResponseSerializer.DH(writer, element.J);
			}
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a single ExternalDirectoryObjectId value from R inside the optional wrapper.
	/// </summary>
	internal class ExternalDirectoryObjectIdSerializer : XPR<QTJ> {
		public ExternalDirectoryObjectIdSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}
		public static ExternalDirectoryObjectIdSerializer CH(string elementName, string xmlNamespace) {
			ExternalDirectoryObjectIdSerializer serializer = NA.Z<ExternalDirectoryObjectIdSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new ExternalDirectoryObjectIdSerializer(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}

		public override void DH(XmlWriter writer, QTJ element) {
			if (ElementName != null) {
				writer.WriteStartElement(WBR.O(XmlNamespace) , ElementName, XmlNamespace);
			}
            ValueWriter.J(writer, element.R, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
