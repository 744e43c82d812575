/*
 * Writes a task recurrence as EWS XML: an optional wrapper element holding one recurrence pattern
 * element followed by one range element. Pattern and Range are each dispatched on their exact
 * runtime type to the matching nested serializer. That serializer is fetched from SerializerCache
 * with a fixed element name in the types namespace at the moment it is needed. The constructor
 * resolves nothing, so the many fields only hold the serializer last used for each branch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Ews
{
	internal class TaskRecurrenceTypeSerializer : XmlSerializer<TaskRecurrenceType>
	{
		/// <summary>
		/// Like each field below, assigned only inside Serialize when its pattern or range type is
		/// matched, and left null until then.
		/// </summary>
		private MonthlyRegenerationPatternSerializer monthlyRegenerationSerializer;

		private WeeklyRegenerationPatternSerializer weeklyRegenerationSerializer;

		private YearlyRegenerationPatternSerializer yearlyRegenerationSerializer;

		private RelativeMonthlyRecurrencePatternSerializer relativeMonthlyRecurrenceSerializer;

		private RelativeYearlyRecurrencePatternSerializer relativeYearlyRecurrenceSerializer;

		private WeeklyRecurrencePatternSerializer weeklyRecurrenceSerializer;

		private AbsoluteMonthlyRecurrencePatternSerializer absoluteMonthlyRecurrenceSerializer;

		private AbsoluteYearlyRecurrencePatternSerializer absoluteYearlyRecurrenceSerializer;

		private DailyRecurrencePatternSerializer dailyRecurrenceSerializer;

		private DailyRegenerationPatternSerializer dailyRegenerationSerializer;

		private NoEndRecurrenceRangeSerializer noEndRecurrenceSerializer;

		private EndDateRecurrenceRangeSerializer endDateRecurrenceSerializer;

		private NumberedRecurrenceRangeSerializer numberedRecurrenceSerializer;

		public static TaskRecurrenceTypeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			TaskRecurrenceTypeSerializer taskRecurrenceTypeSerializer = SerializerCache.GetInstance<TaskRecurrenceTypeSerializer>(xmlNamespace + "/" + elementName);
			if (taskRecurrenceTypeSerializer == null)
			{
				taskRecurrenceTypeSerializer = new TaskRecurrenceTypeSerializer(elementName, xmlNamespace);
				SerializerCache.PutInstance(taskRecurrenceTypeSerializer);
			}
			return taskRecurrenceTypeSerializer;
		}

		/// <summary>
		/// No nested serializer is resolved here; which one is needed depends on the runtime types
		/// of Pattern and Range, known only in Serialize.
		/// </summary>
		public TaskRecurrenceTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// The task serializer calls this with element name Recurrence, so the pattern and range
		/// elements become children of Recurrence.
		/// </summary>
		public override void Serialize(XmlWriter writer, TaskRecurrenceType graph)
		{
			if (base.ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			// A null Pattern writes no pattern element. The tests compare exact types with ==, so
			// an instance of a class derived from one of the listed types matches no branch and
			// produces no pattern output.
			if (graph.Pattern != null)
			{
				// The checks are separate ifs rather than else-ifs, but since an object has one
				// exact runtime type at most one of them fires; each cast is guarded by its test.
				if (graph.Pattern.GetType() == typeof(MonthlyRegenerationPattern))
				{
					// For example, a MonthlyRegenerationPattern becomes a MonthlyRegeneration
					// element in the types namespace, written inside the Recurrence wrapper.
					monthlyRegenerationSerializer = MonthlyRegenerationPatternSerializer.GetSerializer("MonthlyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
					monthlyRegenerationSerializer.Serialize(writer, (MonthlyRegenerationPattern)graph.Pattern);
				}
				if (graph.Pattern.GetType() == typeof(WeeklyRegenerationPattern))
				{
					weeklyRegenerationSerializer = WeeklyRegenerationPatternSerializer.GetSerializer("WeeklyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
					weeklyRegenerationSerializer.Serialize(writer, (WeeklyRegenerationPattern)graph.Pattern);
				}
				if (graph.Pattern.GetType() == typeof(YearlyRegenerationPattern))
				{
					yearlyRegenerationSerializer = YearlyRegenerationPatternSerializer.GetSerializer("YearlyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
					yearlyRegenerationSerializer.Serialize(writer, (YearlyRegenerationPattern)graph.Pattern);
				}
				if (graph.Pattern.GetType() == typeof(RelativeMonthlyRecurrencePattern))
				{
					relativeMonthlyRecurrenceSerializer = RelativeMonthlyRecurrencePatternSerializer.GetSerializer("RelativeMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					relativeMonthlyRecurrenceSerializer.Serialize(writer, (RelativeMonthlyRecurrencePattern)graph.Pattern);
				}
				if (graph.Pattern.GetType() == typeof(RelativeYearlyRecurrencePattern))
				{
					relativeYearlyRecurrenceSerializer = RelativeYearlyRecurrencePatternSerializer.GetSerializer("RelativeYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					relativeYearlyRecurrenceSerializer.Serialize(writer, (RelativeYearlyRecurrencePattern)graph.Pattern);
				}
				if (graph.Pattern.GetType() == typeof(WeeklyRecurrencePattern))
				{
					weeklyRecurrenceSerializer = WeeklyRecurrencePatternSerializer.GetSerializer("WeeklyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					weeklyRecurrenceSerializer.Serialize(writer, (WeeklyRecurrencePattern)graph.Pattern);
				}
				if (graph.Pattern.GetType() == typeof(AbsoluteMonthlyRecurrencePattern))
				{
					absoluteMonthlyRecurrenceSerializer = AbsoluteMonthlyRecurrencePatternSerializer.GetSerializer("AbsoluteMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					absoluteMonthlyRecurrenceSerializer.Serialize(writer, (AbsoluteMonthlyRecurrencePattern)graph.Pattern);
				}
				if (graph.Pattern.GetType() == typeof(AbsoluteYearlyRecurrencePattern))
				{
					absoluteYearlyRecurrenceSerializer = AbsoluteYearlyRecurrencePatternSerializer.GetSerializer("AbsoluteYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					absoluteYearlyRecurrenceSerializer.Serialize(writer, (AbsoluteYearlyRecurrencePattern)graph.Pattern);
				}
				// Daily recurrence and daily regeneration are distinct types with distinct element
				// names, DailyRecurrence and DailyRegeneration.
				if (graph.Pattern.GetType() == typeof(DailyRecurrencePattern))
				{
					dailyRecurrenceSerializer = DailyRecurrencePatternSerializer.GetSerializer("DailyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					dailyRecurrenceSerializer.Serialize(writer, (DailyRecurrencePattern)graph.Pattern);
				}
				if (graph.Pattern.GetType() == typeof(DailyRegenerationPattern))
				{
					dailyRegenerationSerializer = DailyRegenerationPatternSerializer.GetSerializer("DailyRegeneration", "http://schemas.microsoft.com/exchange/services/2006/types");
					dailyRegenerationSerializer.Serialize(writer, (DailyRegenerationPattern)graph.Pattern);
				}
			}
			// The range is written after the pattern, so the output order is pattern then range
			// regardless of how the object was built. A null Range, or a range whose exact type is
			// not one of these three, writes nothing.
			if (graph.Range != null)
			{
				if (graph.Range.GetType() == typeof(NoEndRecurrenceRange))
				{
					noEndRecurrenceSerializer = NoEndRecurrenceRangeSerializer.GetSerializer("NoEndRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					noEndRecurrenceSerializer.Serialize(writer, (NoEndRecurrenceRange)graph.Range);
				}
				if (graph.Range.GetType() == typeof(EndDateRecurrenceRange))
				{
					endDateRecurrenceSerializer = EndDateRecurrenceRangeSerializer.GetSerializer("EndDateRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					endDateRecurrenceSerializer.Serialize(writer, (EndDateRecurrenceRange)graph.Range);
				}
				if (graph.Range.GetType() == typeof(NumberedRecurrenceRange))
				{
					numberedRecurrenceSerializer = NumberedRecurrenceRangeSerializer.GetSerializer("NumberedRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					numberedRecurrenceSerializer.Serialize(writer, (NumberedRecurrenceRange)graph.Range);
				}
			}
			// If both Pattern and Range are null and ElementName is set, the result is an empty
			// wrapper element.
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
