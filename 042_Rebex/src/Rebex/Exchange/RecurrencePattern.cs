/*
 * Turns recurrence rules into XML by composing small serializers. RecurringPatternBaseSerializer
 * picks one pattern serializer and one range serializer from the exact runtime types of Pattern
 * and Range, and writes each as a named child element. Each concrete serializer first calls a
 * shared-member serializer, created with a null element name so it adds no tag of its own, to
 * write the inherited members. It then appends its own values, so inherited members always come
 * before specific ones. Every serializer is obtained through GetInstance, which caches one
 * instance per namespace and element name in SerializerLoader.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	#region RecurringPatternBase XML serializer

	internal class RecurringPatternBaseSerializer : GeneralSerializer<RecurringPatternBase>
	{
		/// <summary>
		/// One field per concrete pattern or range serializer. Each is filled from GetInstance just
		/// before it is used, and no other code in this class reads it.
		/// </summary>
		private RelativeMonthlyRecurrenceSerializer relativemonthlyrecurrence;
		private AbsoluteMonthlyRecurrenceSerializer absolutemonthlyrecurrence;
		private WeeklyRecurrenceSerializer weeklyrecurrence;
		private AbsoluteYearlyRecurrenceSerializer absoluteyearlyrecurrence;
		private DailyRecurrenceSerializer dailyrecurrence;
		private RelativeYearlyRecurrenceSerializer relativeyearlyrecurrence;
		private NumberedRecurrenceSerializer numberedrecurrence;
		private EndDateRecurrenceSerializer enddaterecurrence;
		private NoEndRecurrenceSerializer noendrecurrence;

		public RecurringPatternBaseSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static RecurringPatternBaseSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The key is the namespace, a slash and the element name. A second call with the same
			// pair returns the registered instance instead of building another one.
			RecurringPatternBaseSerializer serializer = SerializerLoader.GetSerializer<RecurringPatternBaseSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RecurringPatternBaseSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, RecurringPatternBase value)
		{
			// Without an element name the pattern and range elements are written directly into the
			// caller's open element.
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Pattern and Range are each optional. A null one writes nothing for that part, and
			// the outer element is still closed normally.
			if (value.Pattern != null)
			{
				// Matching uses exact GetType equality, not is-checks. A subclass of one of these
				// six types therefore matches no branch and its pattern is left out. Because the
				// six types are distinct, at most one branch runs for a given value.
				if (value.Pattern.GetType() == typeof(RelativeMonthlyRecurrence))
				{
					// The child element name is fixed per type. For example, a WeeklyRecurrence
					// value becomes a WeeklyRecurrence element holding the base members, Interval,
					// DaysOfWeek and FirstDayOfWeek.
					relativemonthlyrecurrence = RelativeMonthlyRecurrenceSerializer.GetInstance("RelativeMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					relativemonthlyrecurrence.WriteElement(writer, (RelativeMonthlyRecurrence)value.Pattern);
				}
				if (value.Pattern.GetType() == typeof(AbsoluteMonthlyRecurrence))
				{
					absolutemonthlyrecurrence = AbsoluteMonthlyRecurrenceSerializer.GetInstance("AbsoluteMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					absolutemonthlyrecurrence.WriteElement(writer, (AbsoluteMonthlyRecurrence)value.Pattern);
				}
				if (value.Pattern.GetType() == typeof(WeeklyRecurrence))
				{
					weeklyrecurrence = WeeklyRecurrenceSerializer.GetInstance("WeeklyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					weeklyrecurrence.WriteElement(writer, (WeeklyRecurrence)value.Pattern);
				}
				if (value.Pattern.GetType() == typeof(AbsoluteYearlyRecurrence))
				{
					// A yearly pattern goes through a serializer that skips the Interval layer, so
					// its element has no Interval child, unlike the monthly, weekly and daily
					// ones.
					absoluteyearlyrecurrence = AbsoluteYearlyRecurrenceSerializer.GetInstance("AbsoluteYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					absoluteyearlyrecurrence.WriteElement(writer, (AbsoluteYearlyRecurrence)value.Pattern);
				}
				if (value.Pattern.GetType() == typeof(DailyRecurrence))
				{
					dailyrecurrence = DailyRecurrenceSerializer.GetInstance("DailyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					dailyrecurrence.WriteElement(writer, (DailyRecurrence)value.Pattern);
				}
				if (value.Pattern.GetType() == typeof(RelativeYearlyRecurrence))
				{
					relativeyearlyrecurrence = RelativeYearlyRecurrenceSerializer.GetInstance("RelativeYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					relativeyearlyrecurrence.WriteElement(writer, (RelativeYearlyRecurrence)value.Pattern);
				}
			}
			// The range is written after the pattern, so the output is the pattern element
			// followed by the range element. Only NumberedRecurrence, EndDateRecurrence and
			// NoEndRecurrence are recognized, again by exact type; any other range type writes
			// nothing.
			if (value.Range != null)
			{
				if (value.Range.GetType() == typeof(NumberedRecurrence))
				{
					numberedrecurrence = NumberedRecurrenceSerializer.GetInstance("NumberedRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					numberedrecurrence.WriteElement(writer, (NumberedRecurrence)value.Range);
				}
				if (value.Range.GetType() == typeof(EndDateRecurrence))
				{
					enddaterecurrence = EndDateRecurrenceSerializer.GetInstance("EndDateRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					enddaterecurrence.WriteElement(writer, (EndDateRecurrence)value.Range);
				}
				if (value.Range.GetType() == typeof(NoEndRecurrence))
				{
					noendrecurrence = NoEndRecurrenceSerializer.GetInstance("NoEndRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					noendrecurrence.WriteElement(writer, (NoEndRecurrence)value.Range);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region NumberedRecurrence XML serializer

	internal class NumberedRecurrenceSerializer : GeneralSerializer<NumberedRecurrence>
	{
		/// <summary>
		/// Fetched once in the constructor with a null element name. Its output therefore lands
		/// directly inside this serializer's element without an extra wrapper.
		/// </summary>
		private OccurrencePatternSerializer OccurrencePattern_Serializer;

		public NumberedRecurrenceSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Constructing this serializer also builds or reuses the OccurrencePatternSerializer
			// registered for the namespace with no element name.
			this.OccurrencePattern_Serializer = OccurrencePatternSerializer.GetInstance(null, xmlNamespace);
		}

		public static NumberedRecurrenceSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// The cache key is per element name, so the instance fetched as NumberedRecurrence
			// from RecurringPatternBaseSerializer is separate from one registered under any other
			// name.
			NumberedRecurrenceSerializer serializer = SerializerLoader.GetSerializer<NumberedRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new NumberedRecurrenceSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, NumberedRecurrence value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// The shared occurrence-pattern members are written first and NumberOfOccurrences
			// last. A range reached from RecurringPatternBaseSerializer thus becomes a
			// NumberedRecurrence element with those members followed by the count.
			OccurrencePattern_Serializer.WriteElement(writer, value);
			ValueWriter.WriteValue(writer, value.NumberOfOccurrences, "NumberOfOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region EndDateRecurrence XML serializer

	internal class EndDateRecurrenceSerializer : GeneralSerializer<EndDateRecurrence>
	{
		/// <summary>
		/// Like the numbered range, this holds a nameless occurrence-pattern serializer set in the
		/// constructor and reused for every write.
		/// </summary>
		private OccurrencePatternSerializer OccurrencePattern_Serializer;

		public EndDateRecurrenceSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			this.OccurrencePattern_Serializer = OccurrencePatternSerializer.GetInstance(null, xmlNamespace);
		}

		public static EndDateRecurrenceSerializer GetInstance(string elementName, string xmlNamespace)
		{
			EndDateRecurrenceSerializer serializer = SerializerLoader.GetSerializer<EndDateRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new EndDateRecurrenceSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, EndDateRecurrence value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Writes the same shared members as the numbered range, then EndDate instead of a
			// count. EndDate is passed with WriteAlways.
			OccurrencePattern_Serializer.WriteElement(writer, value);
			ValueWriter.WriteValue(writer, value.EndDate, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region NoEndRecurrence XML serializer

	internal class NoEndRecurrenceSerializer : GeneralSerializer<NoEndRecurrence>
	{
		private OccurrencePatternSerializer OccurrencePattern_Serializer;

		public NoEndRecurrenceSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The only helper this class needs. It writes everything this range contributes.
			this.OccurrencePattern_Serializer = OccurrencePatternSerializer.GetInstance(null, xmlNamespace);
		}

		public static NoEndRecurrenceSerializer GetInstance(string elementName, string xmlNamespace)
		{
			NoEndRecurrenceSerializer serializer = SerializerLoader.GetSerializer<NoEndRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new NoEndRecurrenceSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, NoEndRecurrence value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Writes only the shared occurrence-pattern members. The wrapper element name is the
			// only thing that sets this range apart from the other two.
			OccurrencePattern_Serializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region RecurrencePatternBase XML serializer

	/// <summary>
	/// Derives from MemberSerializer, and its WriteElement is a plain method rather than an
	/// override. Every GetInstance call for it in this document passes a null element name, so it
	/// acts as a helper that writes members into another serializer's element.
	/// </summary>
	internal class RecurrencePatternBaseSerializer : MemberSerializer
	{
		private RecurrencePatternSerializer RecurrencePattern_Serializer;

		public RecurrencePatternBaseSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The constructor chain runs downward: fetching this serializer also fetches the
			// nameless RecurrencePatternSerializer it delegates to.
			this.RecurrencePattern_Serializer = RecurrencePatternSerializer.GetInstance(null, xmlNamespace);
		}

		public static RecurrencePatternBaseSerializer GetInstance(string elementName, string xmlNamespace)
		{
			RecurrencePatternBaseSerializer serializer = SerializerLoader.GetSerializer<RecurrencePatternBaseSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RecurrencePatternBaseSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public void WriteElement(XmlWriter writer, RecurrencePatternBase value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Interval is written after the members from RecurrencePatternSerializer. Every
			// serializer that delegates here therefore emits Interval right after those members
			// and before its own values.
			RecurrencePattern_Serializer.WriteElement(writer, value);
			ValueWriter.WriteValue(writer, value.Interval, "Interval", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region AbsoluteMonthlyRecurrence XML serializer

	internal class AbsoluteMonthlyRecurrenceSerializer : GeneralSerializer<AbsoluteMonthlyRecurrence>
	{
		/// <summary>
		/// Holds the Interval-writing layer, not RecurrencePatternSerializer directly, so monthly
		/// patterns do carry an Interval element.
		/// </summary>
		private RecurrencePatternBaseSerializer RecurrencePatternBase_Serializer;

		public AbsoluteMonthlyRecurrenceSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Creating this serializer creates or reuses RecurrencePatternBaseSerializer, which in
			// turn creates or reuses RecurrencePatternSerializer. One GetInstance call can
			// therefore register up to three instances.
			this.RecurrencePatternBase_Serializer = RecurrencePatternBaseSerializer.GetInstance(null, xmlNamespace);
		}

		public static AbsoluteMonthlyRecurrenceSerializer GetInstance(string elementName, string xmlNamespace)
		{
			AbsoluteMonthlyRecurrenceSerializer serializer = SerializerLoader.GetSerializer<AbsoluteMonthlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AbsoluteMonthlyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, AbsoluteMonthlyRecurrence value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Output for a value reached from RecurringPatternBaseSerializer: an
			// AbsoluteMonthlyRecurrence element with the RecurrencePatternSerializer members, then
			// Interval, then DayOfMonth.
			RecurrencePatternBase_Serializer.WriteElement(writer, value);
			ValueWriter.WriteValue(writer, value.DayOfMonth, "DayOfMonth", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region RelativeMonthlyRecurrence XML serializer

	internal class RelativeMonthlyRecurrenceSerializer : GeneralSerializer<RelativeMonthlyRecurrence>
	{
		private RecurrencePatternBaseSerializer RecurrencePatternBase_Serializer;

		public RelativeMonthlyRecurrenceSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Uses the same nameless Interval-writing helper as the absolute monthly serializer.
			// With the same namespace, the cache returns the same helper instance to both.
			this.RecurrencePatternBase_Serializer = RecurrencePatternBaseSerializer.GetInstance(null, xmlNamespace);
		}

		public static RelativeMonthlyRecurrenceSerializer GetInstance(string elementName, string xmlNamespace)
		{
			RelativeMonthlyRecurrenceSerializer serializer = SerializerLoader.GetSerializer<RelativeMonthlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RelativeMonthlyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, RelativeMonthlyRecurrence value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			RecurrencePatternBase_Serializer.WriteElement(writer, value);
			// DaysOfWeek comes before DayOfWeekIndex, and both are passed with WriteAlways after
			// the base members and Interval.
			ValueWriter.WriteValue(writer, value.DaysOfWeek, "DaysOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			ValueWriter.WriteValue(writer, value.DayOfWeekIndex, "DayOfWeekIndex", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region DailyRecurrence XML serializer

	internal class DailyRecurrenceSerializer : GeneralSerializer<DailyRecurrence>
	{
		/// <summary>
		/// This is the only member this class uses. A daily pattern adds no values of its own.
		/// </summary>
		private RecurrencePatternBaseSerializer RecurrencePatternBase_Serializer;

		public DailyRecurrenceSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			this.RecurrencePatternBase_Serializer = RecurrencePatternBaseSerializer.GetInstance(null, xmlNamespace);
		}

		public static DailyRecurrenceSerializer GetInstance(string elementName, string xmlNamespace)
		{
			DailyRecurrenceSerializer serializer = SerializerLoader.GetSerializer<DailyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new DailyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, DailyRecurrence value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// With no members of its own, the DailyRecurrence element carries only the
			// RecurrencePatternSerializer members and Interval.
			RecurrencePatternBase_Serializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region WeeklyRecurrence XML serializer

	internal class WeeklyRecurrenceSerializer : GeneralSerializer<WeeklyRecurrence>
	{
		private RecurrencePatternBaseSerializer RecurrencePatternBase_Serializer;

		public WeeklyRecurrenceSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Uses the same nameless Interval-writing helper as the other monthly and daily
			// serializers.
			this.RecurrencePatternBase_Serializer = RecurrencePatternBaseSerializer.GetInstance(null, xmlNamespace);
		}

		public static WeeklyRecurrenceSerializer GetInstance(string elementName, string xmlNamespace)
		{
			WeeklyRecurrenceSerializer serializer = SerializerLoader.GetSerializer<WeeklyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new WeeklyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, WeeklyRecurrence value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			RecurrencePatternBase_Serializer.WriteElement(writer, value);
			// After the base members and Interval come DaysOfWeek and then FirstDayOfWeek, both
			// always written.
			ValueWriter.WriteValue(writer, value.DaysOfWeek, "DaysOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			ValueWriter.WriteValue(writer, value.FirstDayOfWeek, "FirstDayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region AbsoluteYearlyRecurrence XML serializer

	internal class AbsoluteYearlyRecurrenceSerializer : GeneralSerializer<AbsoluteYearlyRecurrence>
	{
		/// <summary>
		/// Unlike the monthly, daily and weekly serializers, this holds RecurrencePatternSerializer
		/// directly instead of RecurrencePatternBaseSerializer. As a result no Interval element is
		/// written for an absolute yearly pattern.
		/// </summary>
		private RecurrencePatternSerializer RecurrencePattern_Serializer;

		public AbsoluteYearlyRecurrenceSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			this.RecurrencePattern_Serializer = RecurrencePatternSerializer.GetInstance(null, xmlNamespace);
		}

		public static AbsoluteYearlyRecurrenceSerializer GetInstance(string elementName, string xmlNamespace)
		{
			AbsoluteYearlyRecurrenceSerializer serializer = SerializerLoader.GetSerializer<AbsoluteYearlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AbsoluteYearlyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, AbsoluteYearlyRecurrence value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// The output is the RecurrencePatternSerializer members, then DayOfMonth, then Month,
			// with no Interval between them.
			RecurrencePattern_Serializer.WriteElement(writer, value);
			ValueWriter.WriteValue(writer, value.DayOfMonth, "DayOfMonth", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			ValueWriter.WriteValue(writer, value.Month, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region RelativeYearlyRecurrence XML serializer

	internal class RelativeYearlyRecurrenceSerializer : GeneralSerializer<RelativeYearlyRecurrence>
	{
		/// <summary>
		/// Also bypasses the Interval layer, so relative yearly patterns carry no Interval element
		/// either.
		/// </summary>
		private RecurrencePatternSerializer RecurrencePattern_Serializer;

		public RelativeYearlyRecurrenceSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// TimeChangeSerializer in the time zone code fetches this class too, under the same
			// RelativeYearlyRecurrence element name. With a matching namespace the cache hands
			// both callers one shared instance.
			this.RecurrencePattern_Serializer = RecurrencePatternSerializer.GetInstance(null, xmlNamespace);
		}

		public static RelativeYearlyRecurrenceSerializer GetInstance(string elementName, string xmlNamespace)
		{
			RelativeYearlyRecurrenceSerializer serializer = SerializerLoader.GetSerializer<RelativeYearlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RelativeYearlyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, RelativeYearlyRecurrence value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// After the base members come DaysOfWeek, DayOfWeekIndex and Month, in that order,
			// each passed with WriteAlways.
			RecurrencePattern_Serializer.WriteElement(writer, value);
			ValueWriter.WriteValue(writer, value.DaysOfWeek, "DaysOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			ValueWriter.WriteValue(writer, value.DayOfWeekIndex, "DayOfWeekIndex", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			ValueWriter.WriteValue(writer, value.Month, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region RegeneratingPatternBase XML serializer

	/// <summary>
	/// A MemberSerializer with a plain WriteElement. It writes exactly what
	/// RecurrencePatternBaseSerializer writes (the pattern members, then Interval), wrapped in its
	/// own element only if given a name.
	/// </summary>
	internal class RegeneratingPatternBaseSerializer : MemberSerializer
	{
		private RecurrencePatternBaseSerializer RecurrencePatternBase_Serializer;

		public RegeneratingPatternBaseSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Fetched with a null element name, so the Interval-writing helper adds no tag inside
			// this one.
			this.RecurrencePatternBase_Serializer = RecurrencePatternBaseSerializer.GetInstance(null, xmlNamespace);
		}

		public static RegeneratingPatternBaseSerializer GetInstance(string elementName, string xmlNamespace)
		{
			RegeneratingPatternBaseSerializer serializer = SerializerLoader.GetSerializer<RegeneratingPatternBaseSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RegeneratingPatternBaseSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public void WriteElement(XmlWriter writer, RegeneratingPatternBase value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Passing a RegeneratingPatternBase where RecurrencePatternBase is expected compiles
			// only if the former converts to the latter. The content is therefore the base members
			// plus Interval and nothing else.
			RecurrencePatternBase_Serializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region DailyRegeneratingPattern XML serializer

	internal class DailyRegeneratingPatternSerializer : GeneralSerializer<DailyRegeneratingPattern>
	{
		/// <summary>
		/// Each of the four regenerating serializers below holds the nameless
		/// RegeneratingPatternBaseSerializer. They differ only in value type and registered element
		/// name, and none writes a member of its own.
		/// </summary>
		private RegeneratingPatternBaseSerializer RegeneratingPatternBase_Serializer;

		public DailyRegeneratingPatternSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			this.RegeneratingPatternBase_Serializer = RegeneratingPatternBaseSerializer.GetInstance(null, xmlNamespace);
		}

		public static DailyRegeneratingPatternSerializer GetInstance(string elementName, string xmlNamespace)
		{
			DailyRegeneratingPatternSerializer serializer = SerializerLoader.GetSerializer<DailyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new DailyRegeneratingPatternSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, DailyRegeneratingPattern value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// The element contains just the pattern members and Interval, produced through two
			// nameless helper layers.
			RegeneratingPatternBase_Serializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region WeeklyRegeneratingPattern XML serializer

	internal class WeeklyRegeneratingPatternSerializer : GeneralSerializer<WeeklyRegeneratingPattern>
	{
		private RegeneratingPatternBaseSerializer RegeneratingPatternBase_Serializer;

		public WeeklyRegeneratingPatternSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			this.RegeneratingPatternBase_Serializer = RegeneratingPatternBaseSerializer.GetInstance(null, xmlNamespace);
		}

		public static WeeklyRegeneratingPatternSerializer GetInstance(string elementName, string xmlNamespace)
		{
			WeeklyRegeneratingPatternSerializer serializer = SerializerLoader.GetSerializer<WeeklyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new WeeklyRegeneratingPatternSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, WeeklyRegeneratingPattern value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Same content as the daily regenerating case. Only the value type and the wrapper
			// name passed to GetInstance differ.
			RegeneratingPatternBase_Serializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region MonthlyRegeneratingPattern XML serializer

	internal class MonthlyRegeneratingPatternSerializer : GeneralSerializer<MonthlyRegeneratingPattern>
	{
		private RegeneratingPatternBaseSerializer RegeneratingPatternBase_Serializer;

		public MonthlyRegeneratingPatternSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			this.RegeneratingPatternBase_Serializer = RegeneratingPatternBaseSerializer.GetInstance(null, xmlNamespace);
		}

		public static MonthlyRegeneratingPatternSerializer GetInstance(string elementName, string xmlNamespace)
		{
			MonthlyRegeneratingPatternSerializer serializer = SerializerLoader.GetSerializer<MonthlyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MonthlyRegeneratingPatternSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, MonthlyRegeneratingPattern value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Identical delegation. The monthly variant adds no values beyond the shared members
			// and Interval.
			RegeneratingPatternBase_Serializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region YearlyRegeneratingPattern XML serializer

	internal class YearlyRegeneratingPatternSerializer : GeneralSerializer<YearlyRegeneratingPattern>
	{
		private RegeneratingPatternBaseSerializer RegeneratingPatternBase_Serializer;

		public YearlyRegeneratingPatternSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			this.RegeneratingPatternBase_Serializer = RegeneratingPatternBaseSerializer.GetInstance(null, xmlNamespace);
		}

		public static YearlyRegeneratingPatternSerializer GetInstance(string elementName, string xmlNamespace)
		{
			YearlyRegeneratingPatternSerializer serializer = SerializerLoader.GetSerializer<YearlyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new YearlyRegeneratingPatternSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, YearlyRegeneratingPattern value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Identical delegation. The yearly regenerating variant still includes Interval,
			// unlike the yearly recurrence serializers, because it goes through
			// RecurrencePatternBaseSerializer.
			RegeneratingPatternBase_Serializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion
}
