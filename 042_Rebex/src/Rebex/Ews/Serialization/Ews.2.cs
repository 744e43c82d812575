/*
 * Writes calendar attendee and recurrence objects as XML elements through an XmlWriter, mostly in
 * the Exchange types namespace. Each serializer comes from its static Create, which looks up a
 * shared cache under the key namespace + "/" + elementName and, on a miss, builds a new instance
 * and adds it to the cache. Serializers for shared base parts are created with a null element
 * name, so they write their children straight into the element their caller has opened. A concrete
 * pattern's output is therefore its own wrapper, then the base children, then its own children, in
 * the order the calls run. RecurrenceSerializer picks the pattern and range serializer by the
 * exact runtime type of each value.
 */
namespace Rebex.Ews.Serialization
{
	using System;
	using System.Xml;

	/// <summary>
	/// Writes an attendee as an optional wrapper holding Mailbox, then ResponseType,
	/// LastResponseTime, ProposedStart and ProposedEnd; each of the last four appears only when its
	/// Specified flag is set.
	/// </summary>
	internal class AttendeeSerializer : ElementSerializer<AttendeeType>
	{
		/// <summary>
		/// Set during Write rather than in the constructor, and stays null until an attendee with a
		/// non-null mailbox is written; it then keeps the serializer last fetched from the cache.
		/// </summary>
		private EmailAddressSerializer mailboxSerializer;

		/// <summary>
		/// Returns the cached serializer for this name and namespace, or builds one and adds it to
		/// the cache; for example, elementName "Attendee" in the types namespace gives a key ending
		/// in "/types/Attendee".
		/// </summary>
		public static AttendeeSerializer Create(string elementName, string xmlNamespace)
		{
			// A null result means nothing was found under this key, which triggers construction
			// below.
			AttendeeSerializer serializer = SerializerCache.Get<AttendeeSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AttendeeSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public AttendeeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Children are emitted in a fixed order. A null Mailbox is skipped, and an unset Specified
		/// flag leaves its element out entirely. A null attendee throws on the first property
		/// access, because the code dereferences it without a check.
		/// </summary>
		public override void Write(XmlWriter writer, AttendeeType attendee)
		{
			// With a null element name no wrapper is written, so the children land inside whatever
			// element the caller has open; the matching check at the end keeps start and end calls
			// paired.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			if (attendee.Mailbox != null)
			{
				// The mailbox serializer always uses the fixed name Mailbox in the types
				// namespace, whatever namespace this attendee serializer was created with.
				this.mailboxSerializer = EmailAddressSerializer.Create(@"Mailbox", @"http://schemas.microsoft.com/exchange/services/2006/types");
				this.mailboxSerializer.Write(writer, attendee.Mailbox);
			}

			if (attendee.ResponseTypeSpecified)
			{
				XmlWriteHelper.WriteEnum(writer, attendee.ResponseType, @"ResponseType", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);
			}

			// Each date has its own Specified flag, so a DateTime left at its default is omitted
			// unless that flag is set.
			if (attendee.LastResponseTimeSpecified)
			{
				XmlWriteHelper.WriteDateTime(writer, attendee.LastResponseTime, @"LastResponseTime", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);
			}

			if (attendee.ProposedStartSpecified)
			{
				XmlWriteHelper.WriteDateTime(writer, attendee.ProposedStart, @"ProposedStart", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);
			}

			if (attendee.ProposedEndSpecified)
			{
				XmlWriteHelper.WriteDateTime(writer, attendee.ProposedEnd, @"ProposedEnd", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a recurrence as an optional wrapper holding at most one pattern element followed by
	/// at most one range element, each chosen by the exact runtime type of the value.
	/// </summary>
	internal class RecurrenceSerializer : ElementSerializer<RecurrenceType>
	{
		/// <summary>
		/// Like the other serializer fields of this class, it is filled from the cache only when a
		/// value of the matching type is written, and it keeps the last instance fetched.
		/// </summary>
		private WeeklyRecurrenceSerializer weeklySerializer;

		private AbsoluteMonthlyRecurrenceSerializer absoluteMonthlySerializer;

		private AbsoluteYearlyRecurrenceSerializer absoluteYearlySerializer;

		private DailyRecurrenceSerializer dailySerializer;

		private RelativeMonthlyRecurrenceSerializer relativeMonthlySerializer;

		private RelativeYearlyRecurrenceSerializer relativeYearlySerializer;

		private EndDateRecurrenceSerializer endDateSerializer;

		private NoEndRecurrenceSerializer noEndSerializer;

		private NumberedRecurrenceSerializer numberedSerializer;

		public static RecurrenceSerializer Create(string elementName, string xmlNamespace)
		{
			RecurrenceSerializer serializer = SerializerCache.Get<RecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RecurrenceSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Unlike the pattern serializers, this constructor prepares no child serializers; Write
		/// fetches them as needed.
		/// </summary>
		public RecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// The pattern is always written before the range. The checks compare GetType() with typeof
		/// exactly, so a subclass of a listed type, or any unlisted type, matches no branch and its
		/// element is left out without an error.
		/// </summary>
		public override void Write(XmlWriter writer, RecurrenceType recurrence)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			if (recurrence.Pattern != null)
			{
				// The six types are distinct, so at most one branch runs. Each cast follows an
				// exact type match and therefore cannot fail.
				if (recurrence.Pattern.GetType() == typeof(WeeklyRecurrencePatternType))
				{
					this.weeklySerializer = WeeklyRecurrenceSerializer.Create(@"WeeklyRecurrence", @"http://schemas.microsoft.com/exchange/services/2006/types");
					this.weeklySerializer.Write(writer, (WeeklyRecurrencePatternType)recurrence.Pattern);
				}

				if (recurrence.Pattern.GetType() == typeof(AbsoluteMonthlyRecurrencePatternType))
				{
					this.absoluteMonthlySerializer = AbsoluteMonthlyRecurrenceSerializer.Create(@"AbsoluteMonthlyRecurrence", @"http://schemas.microsoft.com/exchange/services/2006/types");
					this.absoluteMonthlySerializer.Write(writer, (AbsoluteMonthlyRecurrencePatternType)recurrence.Pattern);
				}

				if (recurrence.Pattern.GetType() == typeof(AbsoluteYearlyRecurrencePatternType))
				{
					this.absoluteYearlySerializer = AbsoluteYearlyRecurrenceSerializer.Create(@"AbsoluteYearlyRecurrence", @"http://schemas.microsoft.com/exchange/services/2006/types");
					this.absoluteYearlySerializer.Write(writer, (AbsoluteYearlyRecurrencePatternType)recurrence.Pattern);
				}

				if (recurrence.Pattern.GetType() == typeof(DailyRecurrencePatternType))
				{
					this.dailySerializer = DailyRecurrenceSerializer.Create(@"DailyRecurrence", @"http://schemas.microsoft.com/exchange/services/2006/types");
					this.dailySerializer.Write(writer, (DailyRecurrencePatternType)recurrence.Pattern);
				}

				if (recurrence.Pattern.GetType() == typeof(RelativeMonthlyRecurrencePatternType))
				{
					this.relativeMonthlySerializer = RelativeMonthlyRecurrenceSerializer.Create(@"RelativeMonthlyRecurrence", @"http://schemas.microsoft.com/exchange/services/2006/types");
					this.relativeMonthlySerializer.Write(writer, (RelativeMonthlyRecurrencePatternType)recurrence.Pattern);
				}

				if (recurrence.Pattern.GetType() == typeof(RelativeYearlyRecurrencePatternType))
				{
					this.relativeYearlySerializer = RelativeYearlyRecurrenceSerializer.Create(@"RelativeYearlyRecurrence", @"http://schemas.microsoft.com/exchange/services/2006/types");
					this.relativeYearlySerializer.Write(writer, (RelativeYearlyRecurrencePatternType)recurrence.Pattern);
				}
			}

			// The range uses the same exact-type dispatch over three range kinds; a null Range
			// writes no range element.
			if (recurrence.Range != null)
			{
				if (recurrence.Range.GetType() == typeof(EndDateRecurrenceRangeType))
				{
					this.endDateSerializer = EndDateRecurrenceSerializer.Create(@"EndDateRecurrence", @"http://schemas.microsoft.com/exchange/services/2006/types");
					this.endDateSerializer.Write(writer, (EndDateRecurrenceRangeType)recurrence.Range);
				}

				if (recurrence.Range.GetType() == typeof(NoEndRecurrenceRangeType))
				{
					this.noEndSerializer = NoEndRecurrenceSerializer.Create(@"NoEndRecurrence", @"http://schemas.microsoft.com/exchange/services/2006/types");
					this.noEndSerializer.Write(writer, (NoEndRecurrenceRangeType)recurrence.Range);
				}

				if (recurrence.Range.GetType() == typeof(NumberedRecurrenceRangeType))
				{
					this.numberedSerializer = NumberedRecurrenceSerializer.Create(@"NumberedRecurrence", @"http://schemas.microsoft.com/exchange/services/2006/types");
					this.numberedSerializer.Write(writer, (NumberedRecurrenceRangeType)recurrence.Range);
				}
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes the children shared by interval-based patterns: the general pattern content followed
	/// by an Interval element. It derives from ElementSerializerBase and offers WriteContent
	/// instead of a typed Write override. Daily, weekly, absolute monthly and relative monthly
	/// serializers use it, and so does the regenerating base part.
	/// </summary>
	internal class IntervalRecurrencePatternSerializer : ElementSerializerBase
	{
		/// <summary>
		/// General pattern part, fetched once in the constructor with a null name so that it adds
		/// no wrapper of its own.
		/// </summary>
		private RecurrencePatternSerializer baseSerializer;

		/// <summary>
		/// Base parts call this with a null name. C# concatenation treats null as empty, so the key
		/// is the namespace followed by a trailing "/" with nothing after it.
		/// </summary>
		public static IntervalRecurrencePatternSerializer Create(string elementName, string xmlNamespace)
		{
			IntervalRecurrencePatternSerializer serializer = SerializerCache.Get<IntervalRecurrencePatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new IntervalRecurrencePatternSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public IntervalRecurrencePatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Building this serializer therefore also looks up, or creates, the general pattern
			// serializer for the same namespace.
			this.baseSerializer = RecurrencePatternSerializer.Create(null, xmlNamespace);
		}

		/// <summary>
		/// Accepts any interval-based pattern. Interval is written here with no Specified check
		/// guarding it.
		/// </summary>
		public void WriteContent(XmlWriter writer, IntervalRecurrencePatternBaseType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			// The base content must come first so the general pattern children precede Interval in
			// the output.
			this.baseSerializer.WriteContent(writer, pattern);
			XmlWriteHelper.WriteInt32(writer, pattern.Interval, @"Interval", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an absolute monthly pattern as the interval-based content followed by DayOfMonth.
	/// </summary>
	internal class AbsoluteMonthlyRecurrenceSerializer : ElementSerializer<AbsoluteMonthlyRecurrencePatternType>
	{
		private IntervalRecurrencePatternSerializer baseSerializer;

		public static AbsoluteMonthlyRecurrenceSerializer Create(string elementName, string xmlNamespace)
		{
			AbsoluteMonthlyRecurrenceSerializer serializer = SerializerCache.Get<AbsoluteMonthlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AbsoluteMonthlyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public AbsoluteMonthlyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Created with a null name, so its output goes inside this serializer's wrapper: the
			// opening tag, the general pattern children, Interval, DayOfMonth, then the closing
			// tag.
			this.baseSerializer = IntervalRecurrencePatternSerializer.Create(null, xmlNamespace);
		}

		public override void Write(XmlWriter writer, AbsoluteMonthlyRecurrencePatternType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, pattern);
			// DayOfMonth is passed to the helper exactly as stored; this method applies no range
			// check to it.
			XmlWriteHelper.WriteInt32(writer, pattern.DayOfMonth, @"DayOfMonth", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an absolute yearly pattern from the general pattern part rather than the interval
	/// part, so it emits no Interval element: base content, then DayOfMonth, then Month.
	/// </summary>
	internal class AbsoluteYearlyRecurrenceSerializer : ElementSerializer<AbsoluteYearlyRecurrencePatternType>
	{
		private RecurrencePatternSerializer baseSerializer;

		public static AbsoluteYearlyRecurrenceSerializer Create(string elementName, string xmlNamespace)
		{
			AbsoluteYearlyRecurrenceSerializer serializer = SerializerCache.Get<AbsoluteYearlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AbsoluteYearlyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public AbsoluteYearlyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Chained directly to the general pattern serializer, skipping the interval layer used
			// by the monthly, weekly and daily serializers.
			this.baseSerializer = RecurrencePatternSerializer.Create(null, xmlNamespace);
		}

		public override void Write(XmlWriter writer, AbsoluteYearlyRecurrencePatternType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, pattern);
			XmlWriteHelper.WriteInt32(writer, pattern.DayOfMonth, @"DayOfMonth", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);
			XmlWriteHelper.WriteEnum(writer, pattern.Month, @"Month", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a relative yearly pattern as the general pattern content followed by DaysOfWeek,
	/// DayOfWeekIndex and Month, with no Interval element.
	/// </summary>
	internal class RelativeYearlyRecurrenceSerializer : ElementSerializer<RelativeYearlyRecurrencePatternType>
	{
		private RecurrencePatternSerializer baseSerializer;

		public static RelativeYearlyRecurrenceSerializer Create(string elementName, string xmlNamespace)
		{
			RelativeYearlyRecurrenceSerializer serializer = SerializerCache.Get<RelativeYearlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RelativeYearlyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public RelativeYearlyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.baseSerializer = RecurrencePatternSerializer.Create(null, xmlNamespace);
		}

		public override void Write(XmlWriter writer, RelativeYearlyRecurrencePatternType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, pattern);
			// DaysOfWeek is written through WriteValue here, while DayOfWeekIndex and Month use
			// WriteEnum; the three follow in this fixed order.
			XmlWriteHelper.WriteValue(writer, pattern.DaysOfWeek, @"DaysOfWeek", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);
			XmlWriteHelper.WriteEnum(writer, pattern.DayOfWeekIndex, @"DayOfWeekIndex", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);
			XmlWriteHelper.WriteEnum(writer, pattern.Month, @"Month", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a daily pattern, which adds no elements of its own: the optional wrapper surrounds
	/// only the interval-based content.
	/// </summary>
	internal class DailyRecurrenceSerializer : ElementSerializer<DailyRecurrencePatternType>
	{
		private IntervalRecurrencePatternSerializer baseSerializer;

		public static DailyRecurrenceSerializer Create(string elementName, string xmlNamespace)
		{
			DailyRecurrenceSerializer serializer = SerializerCache.Get<DailyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new DailyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public DailyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.baseSerializer = IntervalRecurrencePatternSerializer.Create(null, xmlNamespace);
		}

		public override void Write(XmlWriter writer, DailyRecurrencePatternType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, pattern);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a weekly pattern as the interval-based content followed by DaysOfWeek and
	/// FirstDayOfWeek.
	/// </summary>
	internal class WeeklyRecurrenceSerializer : ElementSerializer<WeeklyRecurrencePatternType>
	{
		private IntervalRecurrencePatternSerializer baseSerializer;

		public static WeeklyRecurrenceSerializer Create(string elementName, string xmlNamespace)
		{
			WeeklyRecurrenceSerializer serializer = SerializerCache.Get<WeeklyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new WeeklyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public WeeklyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.baseSerializer = IntervalRecurrencePatternSerializer.Create(null, xmlNamespace);
		}

		/// <summary>
		/// For a weekly pattern with interval 2, the output runs WeeklyRecurrence open tag, general
		/// pattern children, Interval holding 2, DaysOfWeek, FirstDayOfWeek, and the closing tag.
		/// The prefix comes from XmlPrefixes for the namespace.
		/// </summary>
		public override void Write(XmlWriter writer, WeeklyRecurrencePatternType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, pattern);
			XmlWriteHelper.WriteValue(writer, pattern.DaysOfWeek, @"DaysOfWeek", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);
			// No Specified check guards FirstDayOfWeek here; it follows DaysOfWeek in a fixed
			// order.
			XmlWriteHelper.WriteValue(writer, pattern.FirstDayOfWeek, @"FirstDayOfWeek", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a relative monthly pattern as the interval-based content followed by DaysOfWeek and
	/// DayOfWeekIndex, both through WriteEnum.
	/// </summary>
	internal class RelativeMonthlyRecurrenceSerializer : ElementSerializer<RelativeMonthlyRecurrencePatternType>
	{
		private IntervalRecurrencePatternSerializer baseSerializer;

		public static RelativeMonthlyRecurrenceSerializer Create(string elementName, string xmlNamespace)
		{
			RelativeMonthlyRecurrenceSerializer serializer = SerializerCache.Get<RelativeMonthlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RelativeMonthlyRecurrenceSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public RelativeMonthlyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.baseSerializer = IntervalRecurrencePatternSerializer.Create(null, xmlNamespace);
		}

		public override void Write(XmlWriter writer, RelativeMonthlyRecurrencePatternType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, pattern);
			XmlWriteHelper.WriteEnum(writer, pattern.DaysOfWeek, @"DaysOfWeek", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);
			XmlWriteHelper.WriteEnum(writer, pattern.DayOfWeekIndex, @"DayOfWeekIndex", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Shared base part for regenerating patterns. Apart from an optional wrapper it adds nothing
	/// and delegates to the interval-based serializer, so its content is the general pattern
	/// children followed by Interval.
	/// </summary>
	internal class RegeneratingPatternSerializer : ElementSerializerBase
	{
		private IntervalRecurrencePatternSerializer baseSerializer;

		public static RegeneratingPatternSerializer Create(string elementName, string xmlNamespace)
		{
			RegeneratingPatternSerializer serializer = SerializerCache.Get<RegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RegeneratingPatternSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public RegeneratingPatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.baseSerializer = IntervalRecurrencePatternSerializer.Create(null, xmlNamespace);
		}

		/// <summary>
		/// The four regenerating serializers create this part with a null name, so for them no
		/// wrapper is written and the call only forwards to the interval part.
		/// </summary>
		public void WriteContent(XmlWriter writer, RegeneratingPatternBaseType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, pattern);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a daily regenerating pattern. The weekly, monthly and yearly regenerating serializers
	/// below share this shape and differ only in their value type; each produces its wrapper, the
	/// general pattern children and Interval.
	/// </summary>
	internal class DailyRegeneratingPatternSerializer : ElementSerializer<DailyRegeneratingPatternType>
	{
		private RegeneratingPatternSerializer baseSerializer;

		public static DailyRegeneratingPatternSerializer Create(string elementName, string xmlNamespace)
		{
			DailyRegeneratingPatternSerializer serializer = SerializerCache.Get<DailyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new DailyRegeneratingPatternSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public DailyRegeneratingPatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Constructing this serializer chains three cache lookups in one namespace: the
			// regenerating part, then the interval part, then the general pattern part, each with
			// a null name.
			this.baseSerializer = RegeneratingPatternSerializer.Create(null, xmlNamespace);
		}

		public override void Write(XmlWriter writer, DailyRegeneratingPatternType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, pattern);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a weekly regenerating pattern; it adds nothing beyond its wrapper and the
	/// regenerating base content.
	/// </summary>
	internal class WeeklyRegeneratingPatternSerializer : ElementSerializer<WeeklyRegeneratingPatternType>
	{
		private RegeneratingPatternSerializer baseSerializer;

		public static WeeklyRegeneratingPatternSerializer Create(string elementName, string xmlNamespace)
		{
			WeeklyRegeneratingPatternSerializer serializer = SerializerCache.Get<WeeklyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new WeeklyRegeneratingPatternSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public WeeklyRegeneratingPatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.baseSerializer = RegeneratingPatternSerializer.Create(null, xmlNamespace);
		}

		public override void Write(XmlWriter writer, WeeklyRegeneratingPatternType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, pattern);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a monthly regenerating pattern; it adds nothing beyond its wrapper and the
	/// regenerating base content.
	/// </summary>
	internal class MonthlyRegeneratingPatternSerializer : ElementSerializer<MonthlyRegeneratingPatternType>
	{
		private RegeneratingPatternSerializer baseSerializer;

		public static MonthlyRegeneratingPatternSerializer Create(string elementName, string xmlNamespace)
		{
			MonthlyRegeneratingPatternSerializer serializer = SerializerCache.Get<MonthlyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MonthlyRegeneratingPatternSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public MonthlyRegeneratingPatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.baseSerializer = RegeneratingPatternSerializer.Create(null, xmlNamespace);
		}

		public override void Write(XmlWriter writer, MonthlyRegeneratingPatternType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, pattern);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a yearly regenerating pattern; it adds nothing beyond its wrapper and the
	/// regenerating base content.
	/// </summary>
	internal class YearlyRegeneratingPatternSerializer : ElementSerializer<YearlyRegeneratingPatternType>
	{
		private RegeneratingPatternSerializer baseSerializer;

		public static YearlyRegeneratingPatternSerializer Create(string elementName, string xmlNamespace)
		{
			YearlyRegeneratingPatternSerializer serializer = SerializerCache.Get<YearlyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new YearlyRegeneratingPatternSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public YearlyRegeneratingPatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.baseSerializer = RegeneratingPatternSerializer.Create(null, xmlNamespace);
		}

		public override void Write(XmlWriter writer, YearlyRegeneratingPatternType pattern)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, pattern);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes an end-date range as the shared range content followed by EndDate.
	/// </summary>
	internal class EndDateRecurrenceSerializer : ElementSerializer<EndDateRecurrenceRangeType>
	{
		private RecurrenceRangeSerializer baseSerializer;

		public static EndDateRecurrenceSerializer Create(string elementName, string xmlNamespace)
		{
			EndDateRecurrenceSerializer serializer = SerializerCache.Get<EndDateRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new EndDateRecurrenceSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public EndDateRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The general range part is fetched with a null name, so its children go straight
			// inside this element, ahead of EndDate.
			this.baseSerializer = RecurrenceRangeSerializer.Create(null, xmlNamespace);
		}

		public override void Write(XmlWriter writer, EndDateRecurrenceRangeType range)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}

			this.baseSerializer.WriteContent(writer, range);
			// EndDate must follow the shared range content. It is written with WriteDateTime and
			// default options, the same helper the attendee serializer uses for its response and
			// proposal times.
			XmlWriteHelper.WriteDateTime(writer, range.EndDate, @"EndDate", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteOptions.Default);

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
