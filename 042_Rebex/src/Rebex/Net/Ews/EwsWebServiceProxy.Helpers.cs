/*
 * Converts EWS response XML into the generated xsd objects for attachment-creation responses,
 * calendar occurrences, time zone definitions, calendar views, periods and time zone transitions.
 * Each transfer class hands out a shared instance through getTransfer, which looks one up in
 * GenericTransfer by element name and creates and registers it only on a miss, so parsers are
 * reused across calls. Every loadFromXml calls verifyReader, then loops over nodes, dispatching
 * element and attribute nodes on their local name until continueReading ends the loop. Scalars
 * come from node text, while nested elements go to a child transfer through ReadSubtree followed
 * by endReadingElement, along chains such as TimeZoneDefinition to StandardTime to
 * RelativeYearlyRecurrence, or CalendarView to Transitions to ZoneTransition.
 */
using System;
using System.Xml;

using Rebex.Net.Ews.xsd;
using System.Collections.Generic;

namespace Rebex.Net.Ews
{
	#region Helper classes

	/// <summary>
	/// Fills a CreateAttachmentResponse by handing every element or attribute node to the
	/// attachment info message transfer; this class reads no fields itself.
	/// </summary>
	class CreateAttachmentResponseTransfer : EWSResponseTransfer<Rebex.Net.Ews.xsd.CreateAttachmentResponse> {
	
		/// <summary>
		/// Set once in the constructor and reused by every loadFromXml call on this instance.
		/// </summary>
		private AttachmentInfoResponseMessageTransfer createAttachmentResponseMessage;
	
		/// <summary>
		/// Returns the instance registered under elementName, building and registering a new one
		/// only when the lookup yields null; a second call with the same name gets the same object,
		/// so its fields are shared by all callers.
		/// </summary>
		public static CreateAttachmentResponseTransfer getTransfer(string elementName) {
	        CreateAttachmentResponseTransfer transfer = GenericTransfer.getTransfer<CreateAttachmentResponseTransfer>(elementName);
			if (transfer == null) {
				transfer = new CreateAttachmentResponseTransfer(elementName);
				GenericTransfer.setTransfer(transfer);
			}
	        return transfer;
		}
	
		public CreateAttachmentResponseTransfer(string elementName) 
			: base(elementName) {

			// Fetched with a null element name, so every instance of this class uses whatever
			// transfer is registered under that key.
			createAttachmentResponseMessage = AttachmentInfoResponseMessageTransfer.getTransfer(null);
		}
	
	
		public override void loadFromXml(XmlReader reader, Rebex.Net.Ews.xsd.CreateAttachmentResponse value) {
			// The boolean from verifyReader decides whether readNext runs once before the loop
			// starts; the same prelude opens every loader below.
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			do
			{
				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute){

					// The switch has only a default branch, so no name is handled here; each node
					// goes to loadMessageFromXml with the same reader and target object.
					switch (reader.LocalName){
						default:
							createAttachmentResponseMessage.loadMessageFromXml(reader, value);
							break;
					}
				}

				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));
		}//end loadFromXml

	}

	/// <summary>
	/// Reads an occurrence: its ItemId subtree and the Start, End and OriginalStart dates; the
	/// switch passes over any other name.
	/// </summary>
	class OccurrenceInfoTransfer : EWSResponseTransfer<Rebex.Net.Ews.xsd.OccurrenceInfoType> {
	
		/// <summary>
		/// Holds the ItemId transfer fetched during the last parse; it is refreshed on each ItemId
		/// element rather than set in the constructor.
		/// </summary>
		private ItemIdTransfer itemId;
	
		public static OccurrenceInfoTransfer getTransfer(string elementName) {
	        OccurrenceInfoTransfer transfer = GenericTransfer.getTransfer<OccurrenceInfoTransfer>(elementName);
			if (transfer == null) {
				transfer = new OccurrenceInfoTransfer(elementName);
				GenericTransfer.setTransfer(transfer);
			}
	        return transfer;
		}

		
		public OccurrenceInfoTransfer(string elementName) 
			: base(elementName) {
		}


		public override void loadFromXml(XmlReader reader, Rebex.Net.Ews.xsd.OccurrenceInfoType value) {
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			do {
				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName){
						case "ItemId":
							// ReadSubtree limits the child transfer to this ItemId element and its
							// descendants; endReadingElement is then called on the outer reader
							// with the same name before the loop continues.
							itemId = ItemIdTransfer.getTransfer("ItemId");
							value.ItemId = itemId.loadFromXml(reader.ReadSubtree());
							endReadingElement(reader, "ItemId");
							break;
						case "Start":
							// A self-closing Start leaves the property untouched. Otherwise Read
							// moves to the child node and Convert.ToDateTime parses its value with
							// the current culture; text it cannot parse throws FormatException,
							// and an element with no text child gives an empty Value, which also
							// throws.
							if (!reader.IsEmptyElement){
								reader.Read();
								string startValue = reader.Value;
								value.Start = Convert.ToDateTime(startValue);
							}
							break;
						case "End":
							// Same pattern as Start: End is set only for a non-self-closing
							// element whose text parses as a date.
							if (!reader.IsEmptyElement){
								reader.Read();
								string endValue = reader.Value;
								value.End = Convert.ToDateTime(endValue);
							}
							break;
						case "OriginalStart":
							if (!reader.IsEmptyElement){
								reader.Read();
								string originalStartValue = reader.Value;
								value.OriginalStart = Convert.ToDateTime(originalStartValue);
							}
							break;
					}
				}

				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));
		}//end loadFromXml

	}

	/// <summary>
	/// Reads only the Start element of a deleted occurrence; every other node is passed over.
	/// </summary>
	class DeletedOccurrenceInfoTransfer : EWSResponseTransfer<Rebex.Net.Ews.xsd.DeletedOccurrenceInfoType> {
	
		public static DeletedOccurrenceInfoTransfer getTransfer(string elementName) {
	        DeletedOccurrenceInfoTransfer transfer = GenericTransfer.getTransfer<DeletedOccurrenceInfoTransfer>(elementName);
			if (transfer == null) {
				transfer = new DeletedOccurrenceInfoTransfer(elementName);
				GenericTransfer.setTransfer(transfer);
			}
	        return transfer;
		}
	
		public DeletedOccurrenceInfoTransfer(string elementName) 
			: base(elementName) {
		}

		public override void loadFromXml(XmlReader reader, Rebex.Net.Ews.xsd.DeletedOccurrenceInfoType value) {
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			do {
				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName){	
						case "Start":
							// A self-closing Start leaves the value unset; otherwise the child
							// text is parsed by Convert.ToDateTime.
							if (!reader.IsEmptyElement){
								reader.Read();
								string startValue = reader.Value;
								value.Start = Convert.ToDateTime(startValue);
							}
							break;
					}
				}

				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));
		}//end loadFromXml

	}

	/// <summary>
	/// Reads a time zone definition: its base offset and name, plus the Standard and Daylight time
	/// changes.
	/// </summary>
	class TimeZoneDefinitionTransfer : EWSResponseTransfer<Rebex.Net.Ews.xsd.TimeZoneDefinitionType> {
	
		/// <summary>
		/// One field serves both Standard and Daylight; it holds whichever StandardTimeTransfer was
		/// fetched last.
		/// </summary>
		private StandardTimeTransfer timeChange;
	
		public static TimeZoneDefinitionTransfer getTransfer(string elementName) {
	        TimeZoneDefinitionTransfer transfer = GenericTransfer.getTransfer<TimeZoneDefinitionTransfer>(elementName);
			if (transfer == null) {
				transfer = new TimeZoneDefinitionTransfer(elementName);
				GenericTransfer.setTransfer(transfer);
			}
	        return transfer;
		}

		public TimeZoneDefinitionTransfer(string elementName) 
			: base(elementName) {
		}
	
	
		public override void loadFromXml(XmlReader reader, Rebex.Net.Ews.xsd.TimeZoneDefinitionType value) {
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			do {
				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName){																
						case "BaseOffset":
							// BaseOffset is stored as the raw text without parsing, so the string
							// from the response is kept verbatim.
							if (!reader.IsEmptyElement){
								reader.Read();		
								string baseOffsetValue = reader.Value;
								value.BaseOffset = baseOffsetValue;
							}
							break;
						case "Standard":
							// Standard and Daylight share the StandardTimeTransfer type but are
							// cached under different element names, so each gets its own
							// registered instance.
							timeChange = StandardTimeTransfer.getTransfer("Standard");
							value.Standard = timeChange.loadFromXml(reader.ReadSubtree());
							endReadingElement(reader, "Standard");
							break;
						case "Daylight":
							timeChange = StandardTimeTransfer.getTransfer("Daylight");
							value.Daylight = timeChange.loadFromXml(reader.ReadSubtree());
							endReadingElement(reader, "Daylight");
							break;
						case "TimeZoneName":
							// ReadContentAsString returns the node's value when the reader sits on
							// an attribute node, which the guard above lets through.
							value.TimeZoneName = reader.ReadContentAsString();
							break;
					}
				}

				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));
		}//end loadFromXml
	}

	/// <summary>
	/// Parses one time change: its offset, time of day, name, and the day rule, which is either a
	/// relative yearly recurrence or an absolute date.
	/// </summary>
	class StandardTimeTransfer : EWSResponseTransfer<Rebex.Net.Ews.xsd.StandardTimeType> {
	
		/// <summary>
		/// Holds the recurrence transfer fetched during the last RelativeYearlyRecurrence element.
		/// </summary>
		private RelativeYearlyRecurrenceTransfer transitionsDay;
	
		public static StandardTimeTransfer getTransfer(string elementName) {
	        StandardTimeTransfer transfer = GenericTransfer.getTransfer<StandardTimeTransfer>(elementName);
			if (transfer == null) {
				transfer = new StandardTimeTransfer(elementName);
				GenericTransfer.setTransfer(transfer);
			}
	        return transfer;
		}
	
		public StandardTimeTransfer(string elementName) 
			: base(elementName) {
		}
	
	
		public override void loadFromXml(XmlReader reader, Rebex.Net.Ews.xsd.StandardTimeType value) {
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			do
			{
				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName){																
						case "Offset":
							// Offset is kept as raw text, like BaseOffset in the definition.
							if (!reader.IsEmptyElement){
								reader.Read();		
								string standardOffsetValue = reader.Value;
								value.Offset = standardOffsetValue;
							}
							break;
						case "RelativeYearlyRecurrence":
							// RelativeYearlyRecurrence and AbsoluteDate both write value.Item, so
							// when both appear the later one in document order wins; Item ends up
							// holding either the recurrence object or a boxed DateTime.
							transitionsDay = RelativeYearlyRecurrenceTransfer.getTransfer("RelativeYearlyRecurrence");
							value.Item = transitionsDay.loadFromXml(reader.ReadSubtree());
							endReadingElement(reader, "RelativeYearlyRecurrence");
							break;
						case "AbsoluteDate":	
							if (!reader.IsEmptyElement){
								reader.Read();
								string absoluteDateValue = reader.Value;
								value.Item = Convert.ToDateTime(absoluteDateValue);
							}
							break;
						case "Time":
							// Convert.ToDateTime on a time-only string such as 02:00:00 gives the
							// current date at 02:00, so only the time part of Time comes from the
							// response.
							if (!reader.IsEmptyElement){
								reader.Read();		
								string timeValue = reader.Value;
								value.Time = Convert.ToDateTime(timeValue);
							}
							break;
						case "TimeZoneName":
							value.TimeZoneName = reader.ReadContentAsString();
							break;
					}
				}

				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));
		}//end loadFromXml
	}

	/// <summary>
	/// Reads a calendar view: its Id and Name, a Periods list, a TransitionsGroups list and one
	/// Transitions element.
	/// </summary>
	class CalendarViewTransfer : EWSResponseTransfer<Rebex.Net.Ews.xsd.CalendarView> {

		private PeriodTransfer periods;
		/// <summary>
		/// Shared by the TransitionsGroups and Transitions branches; it holds whichever
		/// TransitionsTransfer was fetched last.
		/// </summary>
		private TransitionsTransfer transitions;

		public static CalendarViewTransfer getTransfer(string elementName) {
			CalendarViewTransfer transfer = GenericTransfer.getTransfer<CalendarViewTransfer>(elementName);
			if (transfer == null) {
				transfer = new CalendarViewTransfer(elementName);
				GenericTransfer.setTransfer(transfer);
			}
			return transfer;
		}

		public CalendarViewTransfer(string elementName) : base(elementName) {}

		public override void loadFromXml(XmlReader reader, Rebex.Net.Ews.xsd.CalendarView value) {
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			do {

				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName){							
						case "Periods":

							// Periods are gathered through a subtree reader limited to the Periods
							// element; each Period child is parsed by a PeriodTransfer and
							// appended in document order.
							XmlReader periodReader = reader.ReadSubtree();
							List<Period> periodList = new List<Period>();

							while (isNotEndOfDocument(periodReader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (periodReader.LocalName) {
										case "Period":
											periods = PeriodTransfer.getTransfer("Period");
											periodList.Add(periods.loadFromXml(periodReader.ReadSubtree()));
											endReadingElement(reader, "Period");
											break;
									}
								}
								
								//skip the rest
								readNext(periodReader);
							}

							// The array replaces value.Periods, so a Periods element with no
							// Period children leaves an empty array rather than null.
							value.Periods = periodList.ToArray();

							
							break;
						case "TransitionsGroups":

							// TransitionsGroups follow the same subtree-and-list pattern as
							// Periods, each group parsed by the TransitionsTransfer registered as
							// TransitionsGroup.
							XmlReader transitionsGroupReader = reader.ReadSubtree();
							List<TransitionsType> transitionsGroupsList = new List<TransitionsType>();

							while (isNotEndOfDocument(transitionsGroupReader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (transitionsGroupReader.LocalName) {
										case "TransitionsGroup":
											transitions = TransitionsTransfer.getTransfer("TransitionsGroup");
											transitionsGroupsList.Add(transitions.loadFromXml(transitionsGroupReader.ReadSubtree()));
											endReadingElement(reader, "TransitionsGroup");
											break;
									}
								}

								//skip the rest
								readNext(transitionsGroupReader);
							}

							// As with Periods, an element without TransitionsGroup children yields
							// an empty array.
							value.TransitionsGroups = transitionsGroupsList.ToArray();

							break;
						case "Transitions":
							// A lone Transitions element uses the TransitionsTransfer registered
							// under Transitions, a separate cache entry from the one used for
							// groups, though both produce a TransitionsType.
							transitions = TransitionsTransfer.getTransfer("Transitions");
							value.Transitions = transitions.loadFromXml(reader.ReadSubtree());
							endReadingElement(reader, "Transitions");
							break;
						case "Id":
							value.Id = reader.ReadContentAsString();
							break;
						case "Name":
							value.Name = reader.ReadContentAsString();
							break;
					}

				}
				
				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));

		}//end loadFromXml

	}

	/// <summary>
	/// Reads the Bias, Name and Id of a period, each kept as a string; Bias is not converted to a
	/// number or a duration.
	/// </summary>
	class PeriodTransfer : EWSResponseTransfer<Rebex.Net.Ews.xsd.Period> {
		public static PeriodTransfer getTransfer(string elementName) {
			PeriodTransfer transfer = GenericTransfer.getTransfer<PeriodTransfer>(elementName);
			if (transfer == null) {
				transfer = new PeriodTransfer(elementName);
				GenericTransfer.setTransfer(transfer);
			}
			return transfer;
		}

		public PeriodTransfer(string elementName) : base(elementName) {}

		public override void loadFromXml(XmlReader reader, Rebex.Net.Ews.xsd.Period value) {
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			do {

				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName){
						case "Bias":
							value.Bias = reader.ReadContentAsString();
							break;
						case "Name":
							value.Name = reader.ReadContentAsString();
							break;
						case "Id":
							value.Id = reader.ReadContentAsString();
							break;
					}
				}

				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));

		}//end loadFromXml

	}

	/// <summary>
	/// Collects the transitions of a group into value.Items, accepting four element kinds that all
	/// land in one TransitionType list in document order.
	/// </summary>
	class TransitionsTransfer : EWSResponseTransfer<Rebex.Net.Ews.xsd.TransitionsType> {
		/// <summary>
		/// Each of these fields keeps the transfer last fetched for its element kind; they are
		/// reassigned on every matching element.
		/// </summary>
		private AbsoluteDateTransitionTransfer absoluteTransitions;
		private RecurringDayTransitionTransfer recurringDayTransitions;
		private RecurringDateTransitionTransfer recurringDateTransitions;
		private TransitionTransfer transitions;

		public static TransitionsTransfer getTransfer(string elementName) {
			TransitionsTransfer transfer = GenericTransfer.getTransfer<TransitionsTransfer>(elementName);
			if (transfer == null) {
				transfer = new TransitionsTransfer(elementName);
				GenericTransfer.setTransfer(transfer);
			}
			return transfer;
		}

		public TransitionsTransfer(string elementName) : base(elementName) {}


		public override void loadFromXml(System.Xml.XmlReader reader, Rebex.Net.Ews.xsd.TransitionsType value) {
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			List<TransitionType> transitioList;
			
			
			// The list starts from any existing value.Items, so parsing into an object that
			// already has items appends to them: two items already present plus three transitions
			// in the XML give Items of length five.
			if (value.Items == null)
				transitioList = new List<TransitionType>();
			else 
				transitioList = new List<TransitionType> (value.Items);

			do {

				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName){
						case "AbsoluteDateTransition":
							absoluteTransitions = AbsoluteDateTransitionTransfer.getTransfer("AbsoluteDateTransition");
							// The absolute-date, recurring-day and recurring-date results are all
							// added to a TransitionType list, so each of those types must convert
							// to TransitionType.
							transitioList.Add(absoluteTransitions.loadFromXml(reader.ReadSubtree()));
							endReadingElement(reader, "AbsoluteDateTransition");
							break;
						case "RecurringDayTransition":
							recurringDayTransitions = RecurringDayTransitionTransfer.getTransfer("RecurringDayTransition");
							transitioList.Add(recurringDayTransitions.loadFromXml(reader.ReadSubtree()));
							endReadingElement(reader, "RecurringDayTransition");
							break;
						case "RecurringDateTransition":
							recurringDateTransitions = RecurringDateTransitionTransfer.getTransfer("RecurringDateTransition");
							transitioList.Add(recurringDateTransitions.loadFromXml(reader.ReadSubtree()));
							endReadingElement(reader, "RecurringDateTransition");
							break;
						case "Transition":
							transitions = TransitionTransfer.getTransfer("Transition");
							transitioList.Add(transitions.loadFromXml(reader.ReadSubtree()));
							endReadingElement(reader, "Transition");
							break;
						case "Id":
							value.Id = reader.ReadContentAsString();
							break;
					}
				}
				
				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));

			// Items is assigned only here, after the loop, so an exception during parsing leaves
			// the previous Items array in place.
			value.Items = transitioList.ToArray();
		}//end loadFromXml
	}

	/// <summary>
	/// Reads the To target of a transition; the absolute-date and recurring-time transfers also
	/// call it directly for nodes they do not handle themselves.
	/// </summary>
	class TransitionTransfer : EWSResponseTransfer<Rebex.Net.Ews.xsd.TransitionType> {
		private ZoneTransition zoneTransition;

		public static TransitionTransfer getTransfer(string elementName) {
			TransitionTransfer transfer = GenericTransfer.getTransfer<TransitionTransfer>(elementName);
			if (transfer == null) {
				transfer = new TransitionTransfer(elementName);
				GenericTransfer.setTransfer(transfer);
			}
			return transfer;
		}

		public TransitionTransfer(string elementName) : base(elementName) {}

		public override void loadFromXml(XmlReader reader, Rebex.Net.Ews.xsd.TransitionType value) {
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			do {

				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName){										
						case "To":
							// The To element goes to the ZoneTransition registered under To, and
							// its result replaces value.To.
							zoneTransition = ZoneTransition.getTransfer("To");
							value.To = zoneTransition.loadFromXml(reader.ReadSubtree());
							endReadingElement(reader, "To");
							break;
					}
				}
				
				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));

		}//end loadFromXml

	}

	/// <summary>
	/// Reads an absolute-date transition: its DateTime element directly and every other node
	/// through the shared TransitionTransfer.
	/// </summary>
	class AbsoluteDateTransitionTransfer : EWSResponseTransfer<Rebex.Net.Ews.xsd.AbsoluteDateTransitionType> {
		/// <summary>
		/// Fetched once in the constructor with a null name, unlike the name-keyed lookups made
		/// inside the loaders.
		/// </summary>
		private TransitionTransfer transitionTransfer;
		public static AbsoluteDateTransitionTransfer getTransfer(string elementName) {
			AbsoluteDateTransitionTransfer transfer = GenericTransfer.getTransfer<AbsoluteDateTransitionTransfer>(elementName);
			if (transfer == null) {
				transfer = new AbsoluteDateTransitionTransfer(elementName);
				GenericTransfer.setTransfer(transfer);
			}
			return transfer;
		}

		public AbsoluteDateTransitionTransfer(string elementName) : base(elementName) {
			transitionTransfer = TransitionTransfer.getTransfer(null);
		}

		public override void loadFromXml(XmlReader reader, Rebex.Net.Ews.xsd.AbsoluteDateTransitionType value) {
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			do {

				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName){											
						case "DateTime":	
							// A self-closing DateTime leaves the value unset; otherwise the child
							// text is parsed with Convert.ToDateTime.
							if (!reader.IsEmptyElement){
								reader.Read();
								string ddd = reader.Value;
								value.DateTime = Convert.ToDateTime(ddd);
							}
							break;
						default:
							// Nodes other than DateTime go, with this same reader and object, to
							// TransitionTransfer's two-argument loadFromXml, which runs its own
							// loop over the reader and fills members it handles, such as To.
							transitionTransfer.loadFromXml(reader, value);
							break;
					}
				}

				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));

		}//end loadFromXml

	}

	/// <summary>
	/// Reads a transition target: Kind mapped through EwsHelpers.getTransitionTargetKind, and the
	/// node text stored as TextValue.
	/// </summary>
	class ZoneTransition: EWSResponseTransfer<Rebex.Net.Ews.xsd.ZoneTransitionType> {

		public static ZoneTransition getTransfer(string elementName) {
			ZoneTransition transfer = GenericTransfer.getTransfer<ZoneTransition>(elementName);
			if (transfer == null) {
				transfer = new ZoneTransition(elementName);
				GenericTransfer.setTransfer(transfer);
			}
			return transfer;
		}

		public ZoneTransition(string elementName) : base(elementName) {}

		public override void loadFromXml(System.Xml.XmlReader reader, Rebex.Net.Ews.xsd.ZoneTransitionType value) {
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			do {

				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName){
						case "Kind":
							// The raw Kind string is passed to EwsHelpers.getTransitionTargetKind,
							// whose result is stored in value.Kind.
							string elementKind = reader.ReadContentAsString();
							value.Kind = EwsHelpers.getTransitionTargetKind(elementKind);
							break;
					}
				}

				// This check sits outside the element guard, so any text node reached in the loop
				// sets TextValue; if several appear, the last one stays.
				if (reader.NodeType == XmlNodeType.Text)
					value.TextValue = reader.Value;

				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));
		}//end loadFromXml

	}

	/// <summary>
	/// Parses the members of a recurring time transition: TimeOffset, Month, and the base
	/// transition members through TransitionTransfer. Unlike the other classes it derives from
	/// EWSTransfer and offers loadTransitionFromXml instead of overriding loadFromXml, so the
	/// caller supplies the object to fill.
	/// </summary>
	class RecurringTimeTransitionTransfer : EWSTransfer {
	
		private TransitionTransfer transitionTransfer;
	
		public static RecurringTimeTransitionTransfer getTransfer(string elementName) {
	        RecurringTimeTransitionTransfer transfer = GenericTransfer.getTransfer<RecurringTimeTransitionTransfer>(elementName);
			if (transfer == null) {
				transfer = new RecurringTimeTransitionTransfer(elementName);
				GenericTransfer.setTransfer(transfer);
			}
	        return transfer;
		}

		public RecurringTimeTransitionTransfer(string elementName) 
			: base(elementName) {

			transitionTransfer = TransitionTransfer.getTransfer(null);
		}

		/// <summary>
		/// Uses the same verifyReader prelude and node loop as the loaders above, writing into the
		/// given object and returning nothing.
		/// </summary>
		public void loadTransitionFromXml(XmlReader reader, Rebex.Net.Ews.xsd.RecurringTimeTransitionType value) {
			bool containsAttributes = verifyReader(reader);
			if (containsAttributes)
				readNext(reader);

			do {
				//guard - element/attribute
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName){																
						// TimeOffset is kept as raw text, like the other offsets in this file.
						case "TimeOffset":
							if (!reader.IsEmptyElement){
								reader.Read();		
								string offsetValue = reader.Value;
								value.TimeOffset = offsetValue;
							}
							break;
						case "Month":
							// Month is parsed with Convert.ToInt32, so the text 10 becomes 10;
							// non-numeric text throws FormatException, and a self-closing Month
							// leaves the field at its current value.
							if (!reader.IsEmptyElement){
								reader.Read();		
								string monthValue = reader.Value;
								value.Month = Convert.ToInt32(monthValue);
							}
							break;
						default:
							// Other names are handed, reader and object alike, to
							// TransitionTransfer, so the value passed here must also be usable as
							// a TransitionType.
							transitionTransfer.loadFromXml(reader, value);
							break;
					}
				}

				//skip the rest
				if (canSkip) {
					readNext(reader);
				}
			} while (continueReading(reader));
		}//end loadTransitionFromXml
	}

	#endregion
}
