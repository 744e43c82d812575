/*
 * Serializes time zone data to XML. TimeZoneDefinitionStructSerializer writes Id and Name, then a
 * Periods list, a TransitionsGroups list and a single Transitions group. Each group writes its
 * transitions with a serializer chosen by exact runtime type. Transition serializers nest through
 * nameless helpers: TransitionStructSerializer writes To, and
 * RecurringTimeTransitionStructSerializer adds TimeOffset and Month before each type's own values.
 * MeetingTimeZoneSerializer and TimeChangeSerializer write an offset-based form, with Standard and
 * Daylight children whose pattern is either an absolute date or a relative yearly recurrence.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace Rebex.Exchange
{
	#region TransitionTargetStruct XML serializer

	internal class TransitionTargetStructSerializer : GeneralSerializer<TransitionTargetStruct>
	{

		public TransitionTargetStructSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static TransitionTargetStructSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The key is the namespace, a slash and the element name. TransitionStructSerializer
			// fetches this class only under the name To, so normally one instance serves all
			// transitions for a namespace.
			TransitionTargetStructSerializer serializer = SerializerLoader.GetSerializer<TransitionTargetStructSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TransitionTargetStructSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, TransitionTargetStruct value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Kind is passed with SkipDefault, unlike most values in the transition serializers.
			// Value is then written with WriteContent as this element's own content, not as a
			// separate child element.
			ValueWriter.WriteValue(writer, value.Kind, "Kind", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.SkipDefault);
			ValueWriter.WriteContent(writer, value.Value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region AbsoluteDateTransitionStruct XML serializer

	internal class AbsoluteDateTransitionStructSerializer : GeneralSerializer<AbsoluteDateTransitionStruct>
	{
		/// <summary>
		/// Set once in the constructor with a null element name, so the To element it writes goes
		/// directly into this serializer's element.
		/// </summary>
		private TransitionStructSerializer TransitionStruct_Serializer;

		public AbsoluteDateTransitionStructSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Constructing this serializer also creates or reuses the nameless
			// TransitionStructSerializer.
			this.TransitionStruct_Serializer = TransitionStructSerializer.GetInstance(null, xmlNamespace);
		}

		public static AbsoluteDateTransitionStructSerializer GetInstance(string elementName, string xmlNamespace)
		{
			AbsoluteDateTransitionStructSerializer serializer = SerializerLoader.GetSerializer<AbsoluteDateTransitionStructSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AbsoluteDateTransitionStructSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, AbsoluteDateTransitionStruct value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// An AbsoluteDateTransition element holds the To element from the base first, then
			// DateTime, which is always written.
			TransitionStruct_Serializer.WriteElement(writer, value);
			ValueWriter.WriteValue(writer, value.DateTime, "DateTime", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region RecurringDateTransitionStruct XML serializer

	internal class RecurringDateTransitionStructSerializer : GeneralSerializer<RecurringDateTransitionStruct>
	{
		private RecurringTimeTransitionStructSerializer RecurringTimeTransitionStruct_Serializer;

		public RecurringDateTransitionStructSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Builds on the recurring-time helper, which itself builds on
			// TransitionStructSerializer. Construction therefore creates or reuses two nameless
			// helper instances.
			this.RecurringTimeTransitionStruct_Serializer = RecurringTimeTransitionStructSerializer.GetInstance(null, xmlNamespace);
		}

		public static RecurringDateTransitionStructSerializer GetInstance(string elementName, string xmlNamespace)
		{
			RecurringDateTransitionStructSerializer serializer = SerializerLoader.GetSerializer<RecurringDateTransitionStructSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RecurringDateTransitionStructSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, RecurringDateTransitionStruct value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// A RecurringDateTransition element holds To, TimeOffset and Month from the helpers,
			// followed by Day.
			RecurringTimeTransitionStruct_Serializer.WriteElement(writer, value);
			ValueWriter.WriteValue(writer, value.Day, "Day", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region RecurringTimeTransitionStruct XML serializer

	/// <summary>
	/// A MemberSerializer whose WriteElement is not an override. Every GetInstance call for it in
	/// this document passes a null element name, so it only contributes members to the recurring
	/// day and date transitions.
	/// </summary>
	internal class RecurringTimeTransitionStructSerializer : MemberSerializer
	{
		private TransitionStructSerializer TransitionStruct_Serializer;

		public RecurringTimeTransitionStructSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			this.TransitionStruct_Serializer = TransitionStructSerializer.GetInstance(null, xmlNamespace);
		}

		public static RecurringTimeTransitionStructSerializer GetInstance(string elementName, string xmlNamespace)
		{
			RecurringTimeTransitionStructSerializer serializer = SerializerLoader.GetSerializer<RecurringTimeTransitionStructSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RecurringTimeTransitionStructSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public void WriteElement(XmlWriter writer, RecurringTimeTransitionStruct value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			TransitionStruct_Serializer.WriteElement(writer, value);
			// The base To element is written first, then TimeOffset before Month. Both are always
			// written.
			ValueWriter.WriteValue(writer, value.TimeOffset, "TimeOffset", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			ValueWriter.WriteValue(writer, value.Month, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region RecurringDayTransitionStruct XML serializer

	internal class RecurringDayTransitionStructSerializer : GeneralSerializer<RecurringDayTransitionStruct>
	{
		private RecurringTimeTransitionStructSerializer RecurringTimeTransitionStruct_Serializer;

		public RecurringDayTransitionStructSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Shares the nameless recurring-time helper with the date-based serializer. With the
			// same namespace, both receive the cached instance.
			this.RecurringTimeTransitionStruct_Serializer = RecurringTimeTransitionStructSerializer.GetInstance(null, xmlNamespace);
		}

		public static RecurringDayTransitionStructSerializer GetInstance(string elementName, string xmlNamespace)
		{
			RecurringDayTransitionStructSerializer serializer = SerializerLoader.GetSerializer<RecurringDayTransitionStructSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RecurringDayTransitionStructSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, RecurringDayTransitionStruct value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// A RecurringDayTransition element holds To, TimeOffset, Month, DayOfWeek and
			// Occurrence, in that order.
			RecurringTimeTransitionStruct_Serializer.WriteElement(writer, value);
			ValueWriter.WriteValue(writer, value.DayOfWeek, "DayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			ValueWriter.WriteValue(writer, value.Occurrence, "Occurrence", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region TransitionStruct XML serializer

	internal class TransitionStructSerializer : GeneralSerializer<TransitionStruct>
	{
		/// <summary>
		/// Not set in the constructor. It stays null until the first write whose To is non-null,
		/// and is reassigned on every such write.
		/// </summary>
		private TransitionTargetStructSerializer TransitionTargetStruct_Serializer;

		public TransitionStructSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static TransitionStructSerializer GetInstance(string elementName, string xmlNamespace)
		{
			TransitionStructSerializer serializer = SerializerLoader.GetSerializer<TransitionStructSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TransitionStructSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, TransitionStruct value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// A null To writes nothing. With a null ElementName as well, the whole call produces
			// no output.
			if (value.To != null)
			{
				TransitionTargetStruct_Serializer = TransitionTargetStructSerializer.GetInstance("To", "http://schemas.microsoft.com/exchange/services/2006/types");
				TransitionTargetStruct_Serializer.WriteElement(writer, value.To);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region TransitionsGroupStruct XML serializer

	internal class TransitionsGroupStructSerializer : GeneralSerializer<TransitionsGroupStruct>
	{
		/// <summary>
		/// Filled lazily inside the loop, one field per recognized transition type, and not read
		/// anywhere else.
		/// </summary>
		private RecurringDayTransitionStructSerializer recurringdaytransition;
		private RecurringDateTransitionStructSerializer recurringdatetransition;
		private AbsoluteDateTransitionStructSerializer absolutedatetransition;
		private TransitionStructSerializer transition;

		public TransitionsGroupStructSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static TransitionsGroupStructSerializer GetInstance(string elementName, string xmlNamespace)
		{
			TransitionsGroupStructSerializer serializer = SerializerLoader.GetSerializer<TransitionsGroupStructSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TransitionsGroupStructSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, TransitionsGroupStruct value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Id is written first, with SkipDefault, before any transition elements.
			ValueWriter.WriteValue(writer, value.Id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.SkipDefault);
			// A null Transitions list writes no transitions. The group element still opens and
			// closes when it has a name.
			if (value.Transitions != null)
			{
				// Output follows list order. Each item is matched by exact runtime type, so an
				// item of any other subclass is skipped. Calling GetType on a null item throws
				// NullReferenceException.
				foreach (TransitionStruct item in value.Transitions)
				{
					if (item.GetType() == typeof(RecurringDayTransitionStruct))
					{
						recurringdaytransition = RecurringDayTransitionStructSerializer.GetInstance("RecurringDayTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringdaytransition.WriteElement(writer, (RecurringDayTransitionStruct)item);
					}
					if (item.GetType() == typeof(RecurringDateTransitionStruct))
					{
						recurringdatetransition = RecurringDateTransitionStructSerializer.GetInstance("RecurringDateTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringdatetransition.WriteElement(writer, (RecurringDateTransitionStruct)item);
					}
					if (item.GetType() == typeof(AbsoluteDateTransitionStruct))
					{
						absolutedatetransition = AbsoluteDateTransitionStructSerializer.GetInstance("AbsoluteDateTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
						absolutedatetransition.WriteElement(writer, (AbsoluteDateTransitionStruct)item);
					}
					// Exact equality means this branch catches only plain TransitionStruct items
					// and none of the three subclasses handled above.
					if (item.GetType() == typeof(TransitionStruct))
					{
						// Registered under the element name Transition, so this is a separate
						// cached instance from the nameless TransitionStructSerializer used as a
						// helper by the other transition serializers.
						transition = TransitionStructSerializer.GetInstance("Transition", "http://schemas.microsoft.com/exchange/services/2006/types");
						transition.WriteElement(writer, item);
					}
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region PeriodStruct XML serializer

	internal class PeriodStructSerializer : GeneralSerializer<PeriodStruct>
	{

		public PeriodStructSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static PeriodStructSerializer GetInstance(string elementName, string xmlNamespace)
		{
			PeriodStructSerializer serializer = SerializerLoader.GetSerializer<PeriodStructSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new PeriodStructSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, PeriodStruct value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Bias, Name and Id are all passed with SkipDefault, and there are no nested elements.
			ValueWriter.WriteValue(writer, value.Bias, "Bias", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.SkipDefault);
			ValueWriter.WriteValue(writer, value.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.SkipDefault);
			ValueWriter.WriteValue(writer, value.Id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.SkipDefault);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region TimeZoneDefinitionStruct XML serializer

	internal class TimeZoneDefinitionStructSerializer : GeneralSerializer<TimeZoneDefinitionStruct>
	{
		private PeriodStructSerializer PeriodStruct_Serializer;
		private TransitionsGroupStructSerializer TransitionsGroupStruct_Serializer;

		public TimeZoneDefinitionStructSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static TimeZoneDefinitionStructSerializer GetInstance(string elementName, string xmlNamespace)
		{
			TimeZoneDefinitionStructSerializer serializer = SerializerLoader.GetSerializer<TimeZoneDefinitionStructSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TimeZoneDefinitionStructSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, TimeZoneDefinitionStruct value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Id and Name come first, both with SkipDefault, before the list wrappers.
			ValueWriter.WriteValue(writer, value.Id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.SkipDefault);
			ValueWriter.WriteValue(writer, value.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.SkipDefault);
			// A null Periods list omits the Periods wrapper entirely. An empty list still writes
			// an empty Periods element.
			if (value.Periods != null)
			{
				// The list wrapper uses the literal prefix t rather than the prefix derived from
				// XmlNamespace that the other start tags use.
				writer.WriteStartElement("t", "Periods", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (PeriodStruct item in value.Periods)
				{
					// GetInstance is called on every pass, but after the first call it returns the
					// cached Period instance.
					PeriodStruct_Serializer = PeriodStructSerializer.GetInstance("Period", "http://schemas.microsoft.com/exchange/services/2006/types");
					PeriodStruct_Serializer.WriteElement(writer, item);
				}
				writer.WriteEndElement();
			}
			if (value.TransitionsGroups != null)
			{
				// Same null versus empty rule as Periods: a null list writes nothing, and an empty
				// list writes an empty TransitionsGroups element.
				writer.WriteStartElement("t", "TransitionsGroups", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (TransitionsGroupStruct item in value.TransitionsGroups)
				{
					TransitionsGroupStruct_Serializer = TransitionsGroupStructSerializer.GetInstance("TransitionsGroup", "http://schemas.microsoft.com/exchange/services/2006/types");
					TransitionsGroupStruct_Serializer.WriteElement(writer, item);
				}
				writer.WriteEndElement();
			}
			// Transitions is a single group, not a list. It goes through the same group serializer
			// registered under the name Transitions, after the TransitionsGroups list. The shared
			// field is overwritten here, so after a write it holds whichever instance was fetched
			// last.
			if (value.Transitions != null)
			{
				TransitionsGroupStruct_Serializer = TransitionsGroupStructSerializer.GetInstance("Transitions", "http://schemas.microsoft.com/exchange/services/2006/types");
				TransitionsGroupStruct_Serializer.WriteElement(writer, value.Transitions);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region MeetingTimeZone XML serializer

	internal class MeetingTimeZoneSerializer : GeneralSerializer<MeetingTimeZone>
	{
		private TimeChangeSerializer TimeChange_Serializer;

		public MeetingTimeZoneSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static MeetingTimeZoneSerializer GetInstance(string elementName, string xmlNamespace)
		{
			MeetingTimeZoneSerializer serializer = SerializerLoader.GetSerializer<MeetingTimeZoneSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MeetingTimeZoneSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, MeetingTimeZone value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// TimeZoneName is passed with SkipDefault, while BaseOffset is always written.
			ValueWriter.WriteValue(writer, value.TimeZoneName, "TimeZoneName", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.SkipDefault);
			ValueWriter.WriteValue(writer, value.BaseOffset, "BaseOffset", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			// Standard is written before Daylight. Both use TimeChangeSerializer, registered as
			// two cached instances because the element names in their keys differ.
			if (value.Standard != null)
			{
				TimeChange_Serializer = TimeChangeSerializer.GetInstance("Standard", "http://schemas.microsoft.com/exchange/services/2006/types");
				TimeChange_Serializer.WriteElement(writer, value.Standard);
			}
			if (value.Daylight != null)
			{
				TimeChange_Serializer = TimeChangeSerializer.GetInstance("Daylight", "http://schemas.microsoft.com/exchange/services/2006/types");
				TimeChange_Serializer.WriteElement(writer, value.Daylight);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region TimeChange XML serializer

	internal class TimeChangeSerializer : GeneralSerializer<TimeChange>
	{
		/// <summary>
		/// Filled only when a pattern is a RelativeYearlyRecurrence. That serializer writes no
		/// Interval element.
		/// </summary>
		private RelativeYearlyRecurrenceSerializer relativeyearlyrecurrence;

		public TimeChangeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static TimeChangeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			TimeChangeSerializer serializer = SerializerLoader.GetSerializer<TimeChangeSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TimeChangeSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, TimeChange value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.WriteValue(writer, value.TimeZoneName, "TimeZoneName", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.SkipDefault);
			ValueWriter.WriteValue(writer, value.Offset, "Offset", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			// TimeChangePattern is matched by exact runtime type. A boxed DateTime becomes an
			// AbsoluteDate value, and a RelativeYearlyRecurrence becomes a nested element. Any
			// other type, or null, writes nothing between Offset and Time.
			if (value.TimeChangePattern != null)
			{
				if (value.TimeChangePattern.GetType() == typeof(DateTime))
				{
					ValueWriter.WriteValue(writer, (DateTime)value.TimeChangePattern, "AbsoluteDate", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
				}
				if (value.TimeChangePattern.GetType() == typeof(RelativeYearlyRecurrence))
				{
					relativeyearlyrecurrence = RelativeYearlyRecurrenceSerializer.GetInstance("RelativeYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					relativeyearlyrecurrence.WriteElement(writer, (RelativeYearlyRecurrence)value.TimeChangePattern);
				}
			}
			// Time is always written last, after whichever pattern form was chosen.
			ValueWriter.WriteValue(writer, value.Time, "Time", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion
}
