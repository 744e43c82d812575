/*
 * Turns recurrence, time-zone, occurrence and address objects into XML elements in the Exchange
 * types namespace, writing to a caller-supplied XmlWriter. Each serializer is fetched through a
 * static GetSerializer that asks HO.Q for an instance under the key "namespace/elementName" and,
 * on a null result, builds one and passes it to HO.M. A serializer named with a non-null element
 * name wraps its output in that element. One obtained with a null name writes its children
 * straight into whatever element the caller has open, which is how "derived" serializers reuse a
 * base serializer's fields. Parent serializers choose a child serializer by the runtime type of a
 * member and delegate to it, so a top-level call walks down the object graph and the nesting of
 * the XML follows that walk.
 */
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Writes a recurrence as an optional wrapper holding at most one pattern child, taken from D,
	/// followed by at most one range child, taken from J.
	/// </summary>
	internal class RecurrenceSerializer : UTE<BHT>
	{
		/// <summary>
		/// These fields are reassigned from GetSerializer right before each use inside JB, so their
		/// earlier contents never affect the output.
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
		public RecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		/// <summary>
		/// On the first request for a given namespace and element name, HO.Q returns null, so a new
		/// instance is built and handed to HO.M. The key is the namespace, a slash and the element
		/// name. A null elementName concatenates as an empty string in C#, so the key then ends in
		/// the slash.
		/// </summary>
		public static RecurrenceSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			RecurrenceSerializer serializer = HO.Q<RecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RecurrenceSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// The start element here is matched by the WriteEndElement at the end of the method. Both
		/// are skipped together when ElementName is null, so the writer's element stack stays
		/// balanced either way.
		/// </summary>
		public override void JB(System.Xml.XmlWriter writer, BHT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// Dispatch compares exact runtime types with ==, not "is", so a subclass of one of
			// these pattern types matches no branch and writes no pattern element. The checks are
			// separate ifs, but the six types differ, so at most one branch runs for a given
			// value.
			if (value.D != null)
			{
				if (value.D.GetType() == typeof(UHT))
				{
					// Each child serializer is requested with its own element name, so it writes
					// its own wrapper, such as WeeklyRecurrence, inside this element.
					weeklySerializer = WeeklyRecurrenceSerializer.GetSerializer("WeeklyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					weeklySerializer.JB(writer, (UHT)value.D);
				}
				if (value.D.GetType() == typeof(PHT))
				{
					absoluteMonthlySerializer = AbsoluteMonthlyRecurrenceSerializer.GetSerializer("AbsoluteMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					absoluteMonthlySerializer.JB(writer, (PHT)value.D);
				}
				if (value.D.GetType() == typeof(NHT))
				{
					absoluteYearlySerializer = AbsoluteYearlyRecurrenceSerializer.GetSerializer("AbsoluteYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					absoluteYearlySerializer.JB(writer, (NHT)value.D);
				}
				if (value.D.GetType() == typeof(IHT))
				{
					dailySerializer = DailyRecurrenceSerializer.GetSerializer("DailyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					dailySerializer.JB(writer, (IHT)value.D);
				}
				if (value.D.GetType() == typeof(ZHT))
				{
					relativeMonthlySerializer = RelativeMonthlyRecurrenceSerializer.GetSerializer("RelativeMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					relativeMonthlySerializer.JB(writer, (ZHT)value.D);
				}
				if (value.D.GetType() == typeof(XHT))
				{
					relativeYearlySerializer = RelativeYearlyRecurrenceSerializer.GetSerializer("RelativeYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					relativeYearlySerializer.JB(writer, (XHT)value.D);
				}
			}
			// The range is written after the pattern, so in the output a pattern element always
			// comes before the range element. If J is null or of another exact type, no range
			// child is written.
			if (value.J != null)
			{
				if (value.J.GetType() == typeof(WFT))
				{
					endDateSerializer = EndDateRecurrenceSerializer.GetSerializer("EndDateRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					endDateSerializer.JB(writer, (WFT)value.J);
				}
				if (value.J.GetType() == typeof(JFT))
				{
					noEndSerializer = NoEndRecurrenceSerializer.GetSerializer("NoEndRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					noEndSerializer.JB(writer, (JFT)value.J);
				}
				if (value.J.GetType() == typeof(DFT))
				{
					numberedSerializer = NumberedRecurrenceSerializer.GetSerializer("NumberedRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					numberedSerializer.JB(writer, (DFT)value.J);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the fields shared by interval-based patterns: first whatever the GLE serializer emits
	/// for the value, then an Interval element from D. It exposes WriteElement instead of
	/// overriding JB, and the pattern serializers below call it with the value they are writing.
	/// </summary>
	internal class IntervalRecurrencePatternSerializer : ITE
	{
		private GLE baseSerializer;
		public IntervalRecurrencePatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// GLE.YB is given a null element name, so its output lands directly inside this
			// serializer's element, or inside the caller's element when this one is unnamed too.
			baseSerializer = GLE.YB(null, xmlNamespace);
		}
		public static IntervalRecurrencePatternSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			IntervalRecurrencePatternSerializer serializer = HO.Q<IntervalRecurrencePatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new IntervalRecurrencePatternSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public void WriteElement(System.Xml.XmlWriter writer, RHT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			// Interval is written after the base fields, so it follows them inside the enclosing
			// element.
			ValueWriter.J(writer, value.D, "Interval", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an absolute monthly pattern: the interval-pattern fields followed by DayOfMonth from
	/// J.
	/// </summary>
	internal class AbsoluteMonthlyRecurrenceSerializer : UTE<PHT>
	{
		private IntervalRecurrencePatternSerializer baseSerializer;
		public AbsoluteMonthlyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The base is fetched with a null name, so its fields are written without a wrapper of
			// their own. Building this serializer also triggers a GetSerializer call for the
			// interval serializer, so that lookup or registration happens at construction time.
			baseSerializer = IntervalRecurrencePatternSerializer.GetSerializer(null, xmlNamespace);
		}
		public static AbsoluteMonthlyRecurrenceSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			AbsoluteMonthlyRecurrenceSerializer serializer = HO.Q<AbsoluteMonthlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AbsoluteMonthlyRecurrenceSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// Traced for the name "AbsoluteMonthlyRecurrence": the call opens
		/// AbsoluteMonthlyRecurrence, the unnamed interval base writes the GLE fields and Interval,
		/// then DayOfMonth is written, and the element is closed.
		/// </summary>
		public override void JB(System.Xml.XmlWriter writer, PHT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.WriteElement(writer, value);
			ValueWriter.J(writer, value.J, "DayOfMonth", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an absolute yearly pattern. It uses GLE directly instead of the interval serializer,
	/// so no Interval element appears; only the GLE fields, DayOfMonth and Month are written.
	/// </summary>
	internal class AbsoluteYearlyRecurrenceSerializer : UTE<NHT>
	{
		private GLE baseSerializer;
		public AbsoluteYearlyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = GLE.YB(null, xmlNamespace);
		}
		public static AbsoluteYearlyRecurrenceSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			AbsoluteYearlyRecurrenceSerializer serializer = HO.Q<AbsoluteYearlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AbsoluteYearlyRecurrenceSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, NHT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			ValueWriter.J(writer, value.J, "DayOfMonth", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// The cast to System.Enum makes this call bind to a ValueWriter.J overload whose
			// parameter takes an enum, rather than one matching L's declared type.
			ValueWriter.J(writer, (System.Enum)value.L, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a relative yearly pattern: the GLE fields, then DaysOfWeek, DayOfWeekIndex and Month,
	/// in that order. Like the absolute yearly form, it writes no Interval. TimeChangeSerializer
	/// also uses it for the recurrence inside a time change.
	/// </summary>
	internal class RelativeYearlyRecurrenceSerializer : UTE<XHT>
	{
		private GLE baseSerializer;
		public RelativeYearlyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = GLE.YB(null, xmlNamespace);
		}
		public static RelativeYearlyRecurrenceSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			RelativeYearlyRecurrenceSerializer serializer = HO.Q<RelativeYearlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RelativeYearlyRecurrenceSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, XHT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			ValueWriter.J(writer, value.C, "DaysOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// Q and L are cast to System.Enum for overload selection, while C is passed with its
			// declared type.
			ValueWriter.J(writer, (System.Enum)value.Q, "DayOfWeekIndex", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, (System.Enum)value.L, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a daily pattern, which adds nothing beyond the interval-pattern fields. The named
	/// element therefore holds only the GLE output and Interval.
	/// </summary>
	internal class DailyRecurrenceSerializer : UTE<IHT>
	{
		private IntervalRecurrencePatternSerializer baseSerializer;
		public DailyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = IntervalRecurrencePatternSerializer.GetSerializer(null, xmlNamespace);
		}
		public static DailyRecurrenceSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			DailyRecurrenceSerializer serializer = HO.Q<DailyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new DailyRecurrenceSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, IHT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a weekly pattern: the interval-pattern fields, then DaysOfWeek from C and
	/// FirstDayOfWeek from M.
	/// </summary>
	internal class WeeklyRecurrenceSerializer : UTE<UHT>
	{
		private IntervalRecurrencePatternSerializer baseSerializer;
		public WeeklyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = IntervalRecurrencePatternSerializer.GetSerializer(null, xmlNamespace);
		}
		public static WeeklyRecurrenceSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			WeeklyRecurrenceSerializer serializer = HO.Q<WeeklyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new WeeklyRecurrenceSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, UHT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.WriteElement(writer, value);
			ValueWriter.J(writer, value.C, "DaysOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.M, "FirstDayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a relative monthly pattern: the interval-pattern fields, then DaysOfWeek and
	/// DayOfWeekIndex. Both are cast to System.Enum, unlike the weekly serializer, which passes C
	/// uncast.
	/// </summary>
	internal class RelativeMonthlyRecurrenceSerializer : UTE<ZHT>
	{
		private IntervalRecurrencePatternSerializer baseSerializer;
		public RelativeMonthlyRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = IntervalRecurrencePatternSerializer.GetSerializer(null, xmlNamespace);
		}
		public static RelativeMonthlyRecurrenceSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			RelativeMonthlyRecurrenceSerializer serializer = HO.Q<RelativeMonthlyRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RelativeMonthlyRecurrenceSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, ZHT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.WriteElement(writer, value);
			ValueWriter.J(writer, (System.Enum)value.C, "DaysOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, (System.Enum)value.Q, "DayOfWeekIndex", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the fields of a regenerating pattern. It adds no element of its own beyond the
	/// interval-pattern fields, and it exposes WriteElement for the four regenerating serializers
	/// below, which fetch it with a null name.
	/// </summary>
	internal class RegeneratingPatternSerializer : ITE
	{
		private IntervalRecurrencePatternSerializer baseSerializer;
		public RegeneratingPatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = IntervalRecurrencePatternSerializer.GetSerializer(null, xmlNamespace);
		}
		public static RegeneratingPatternSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			RegeneratingPatternSerializer serializer = HO.Q<RegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RegeneratingPatternSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public void WriteElement(System.Xml.XmlWriter writer, AHT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a daily regenerating pattern as a wrapper around the shared regenerating fields, so
	/// its content is the GLE output and Interval.
	/// </summary>
	internal class DailyRegeneratingPatternSerializer : UTE<OHT>
	{
		private RegeneratingPatternSerializer baseSerializer;
		public DailyRegeneratingPatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = RegeneratingPatternSerializer.GetSerializer(null, xmlNamespace);
		}
		public static DailyRegeneratingPatternSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			DailyRegeneratingPatternSerializer serializer = HO.Q<DailyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new DailyRegeneratingPatternSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, OHT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a weekly regenerating pattern. The output has the same shape as the daily one, and
	/// only the wrapper name passed to GetSerializer tells them apart.
	/// </summary>
	internal class WeeklyRegeneratingPatternSerializer : UTE<KFT>
	{
		private RegeneratingPatternSerializer baseSerializer;
		public WeeklyRegeneratingPatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = RegeneratingPatternSerializer.GetSerializer(null, xmlNamespace);
		}
		public static WeeklyRegeneratingPatternSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			WeeklyRegeneratingPatternSerializer serializer = HO.Q<WeeklyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new WeeklyRegeneratingPatternSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, KFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a monthly regenerating pattern, with content identical in shape to the other
	/// regenerating forms.
	/// </summary>
	internal class MonthlyRegeneratingPatternSerializer : UTE<VFT>
	{
		private RegeneratingPatternSerializer baseSerializer;
		public MonthlyRegeneratingPatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = RegeneratingPatternSerializer.GetSerializer(null, xmlNamespace);
		}
		public static MonthlyRegeneratingPatternSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			MonthlyRegeneratingPatternSerializer serializer = HO.Q<MonthlyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MonthlyRegeneratingPatternSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, VFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a yearly regenerating pattern, again only the regenerating base fields inside the
	/// named wrapper.
	/// </summary>
	internal class YearlyRegeneratingPatternSerializer : UTE<EFT>
	{
		private RegeneratingPatternSerializer baseSerializer;
		public YearlyRegeneratingPatternSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = RegeneratingPatternSerializer.GetSerializer(null, xmlNamespace);
		}
		public static YearlyRegeneratingPatternSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			YearlyRegeneratingPatternSerializer serializer = HO.Q<YearlyRegeneratingPatternSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new YearlyRegeneratingPatternSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, EFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.WriteElement(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a range that ends on a date: whatever ULE emits for the value, then EndDate from J.
	/// </summary>
	internal class EndDateRecurrenceSerializer : UTE<WFT>
	{
		private ULE baseSerializer;
		public EndDateRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// ULE is obtained with a null name, so its fields go directly into this element, ahead
			// of EndDate.
			baseSerializer = ULE.YB(null, xmlNamespace);
		}
		public static EndDateRecurrenceSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			EndDateRecurrenceSerializer serializer = HO.Q<EndDateRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new EndDateRecurrenceSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, WFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			ValueWriter.J(writer, value.J, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a range bounded by a count: the ULE fields, then NumberOfOccurrences from L.
	/// </summary>
	internal class NumberedRecurrenceSerializer : UTE<DFT>
	{
		private ULE baseSerializer;
		public NumberedRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = ULE.YB(null, xmlNamespace);
		}
		public static NumberedRecurrenceSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			NumberedRecurrenceSerializer serializer = HO.Q<NumberedRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new NumberedRecurrenceSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, DFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			ValueWriter.J(writer, value.L, "NumberOfOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an open-ended range, which holds only the ULE fields and no element of its own.
	/// </summary>
	internal class NoEndRecurrenceSerializer : UTE<JFT>
	{
		private ULE baseSerializer;
		public NoEndRecurrenceSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = ULE.YB(null, xmlNamespace);
		}
		public static NoEndRecurrenceSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			NoEndRecurrenceSerializer serializer = HO.Q<NoEndRecurrenceSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new NoEndRecurrenceSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, JFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes one occurrence: an optional ItemId, then Start, End and OriginalStart, in that order.
	/// </summary>
	internal class OccurrenceInfoSerializer : UTE<YFT>
	{
		private LWE itemIdSerializer;
		public OccurrenceInfoSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static OccurrenceInfoSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			OccurrenceInfoSerializer serializer = HO.Q<OccurrenceInfoSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new OccurrenceInfoSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, YFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// ItemId is emitted only when D is non-null. Without it, the element starts directly
			// with Start.
			if (value.D != null)
			{
				itemIdSerializer = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.JB(writer, value.D);
			}
			ValueWriter.J(writer, value.J, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.L, "End", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.C, "OriginalStart", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a deleted occurrence, which carries only a Start element from D.
	/// </summary>
	internal class DeletedOccurrenceInfoSerializer : UTE<LFT>
	{
		public DeletedOccurrenceInfoSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static DeletedOccurrenceInfoSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			DeletedOccurrenceInfoSerializer serializer = HO.Q<DeletedOccurrenceInfoSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new DeletedOccurrenceInfoSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, LFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, value.D, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a time zone: TimeZoneName, BaseOffset, then optional Standard and Daylight time
	/// changes, both produced by TimeChangeSerializer under different element names.
	/// </summary>
	internal class TimeZoneSerializer : UTE<GFT>
	{
		private TimeChangeSerializer timeChangeSerializer;
		public TimeZoneSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static TimeZoneSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			TimeZoneSerializer serializer = HO.Q<TimeZoneSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TimeZoneSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, GFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, value.C, "TimeZoneName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.D, "BaseOffset", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// One field is reused for both changes. It is reassigned to the "Standard" instance
			// here and to the "Daylight" instance below, so Standard, when present, always
			// precedes Daylight.
			if (value.J != null)
			{
				timeChangeSerializer = TimeChangeSerializer.GetSerializer("Standard", "http://schemas.microsoft.com/exchange/services/2006/types");
				timeChangeSerializer.JB(writer, value.J);
			}
			if (value.L != null)
			{
				timeChangeSerializer = TimeChangeSerializer.GetSerializer("Daylight", "http://schemas.microsoft.com/exchange/services/2006/types");
				timeChangeSerializer.JB(writer, value.L);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes one time change: TimeZoneName, Offset, then either a relative yearly recurrence or an
	/// absolute date chosen from J, and finally Time.
	/// </summary>
	internal class TimeChangeSerializer : UTE<CFT>
	{
		private RelativeYearlyRecurrenceSerializer relativeYearlySerializer;
		public TimeChangeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static TimeChangeSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			TimeChangeSerializer serializer = HO.Q<TimeChangeSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TimeChangeSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, CFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, value.C, "TimeZoneName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.D, "Offset", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// J is typed loosely enough to hold either an XHT or a boxed DateTime. GetType on a
			// boxed DateTime reports System.DateTime, which is how the second branch is selected.
			// Any other type writes nothing between Offset and Time.
			if (value.J != null)
			{
				if (value.J.GetType() == typeof(XHT))
				{
					relativeYearlySerializer = RelativeYearlyRecurrenceSerializer.GetSerializer("RelativeYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
					relativeYearlySerializer.JB(writer, (XHT)value.J);
				}
				if (value.J.GetType() == typeof(System.DateTime))
				{
					ValueWriter.J(writer, (System.DateTime)value.J, "AbsoluteDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
			}
			// Time is written after the recurrence or date, so it is the last child whichever
			// branch ran.
			ValueWriter.J(writer, value.L, "Time", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a time-zone definition: Id and Name, then optional Periods and TransitionsGroups
	/// collections, then an optional Transitions element.
	/// </summary>
	internal class TimeZoneDefinitionSerializer : UTE<QFT>
	{
		private PeriodSerializer periodSerializer;
		private TransitionsGroupSerializer transitionsGroupSerializer;
		public TimeZoneDefinitionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static TimeZoneDefinitionSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			TimeZoneDefinitionSerializer serializer = HO.Q<TimeZoneDefinitionSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TimeZoneDefinitionSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, QFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, value.C, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.Q, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if (value.D != null)
			{
				// The Periods wrapper is written with the literal prefix "t" rather than one
				// derived through OTE.KV. A non-null but empty D still produces an empty Periods
				// element, while a null D omits it entirely.
				writer.WriteStartElement("t", "Periods", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (HFT period in value.D)
				{
					// The same "Period" serializer is fetched on every pass, and each period
					// becomes its own Period child in collection order.
					periodSerializer = PeriodSerializer.GetSerializer("Period", "http://schemas.microsoft.com/exchange/services/2006/types");
					periodSerializer.JB(writer, period);
				}
				writer.WriteEndElement();
			}
			if (value.J != null)
			{
				// Same pattern as Periods: one TransitionsGroup child per entry, all inside a
				// TransitionsGroups wrapper that appears whenever J is non-null.
				writer.WriteStartElement("t", "TransitionsGroups", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (FFT group in value.J)
				{
					transitionsGroupSerializer = TransitionsGroupSerializer.GetSerializer("TransitionsGroup", "http://schemas.microsoft.com/exchange/services/2006/types");
					transitionsGroupSerializer.JB(writer, group);
				}
				writer.WriteEndElement();
			}
			// L is an FFT written by the group serializer under the name "Transitions". The
			// Transitions element therefore has the same content as a TransitionsGroup: an Id and
			// the transition children.
			if (value.L != null)
			{
				transitionsGroupSerializer = TransitionsGroupSerializer.GetSerializer("Transitions", "http://schemas.microsoft.com/exchange/services/2006/types");
				transitionsGroupSerializer.JB(writer, value.L);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a period as three elements, Bias, Name and Id, taken from D, J and L in that order.
	/// </summary>
	internal class PeriodSerializer : UTE<HFT>
	{
		public PeriodSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static PeriodSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			PeriodSerializer serializer = HO.Q<PeriodSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new PeriodSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, HFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, value.D, "Bias", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.J, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.L, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a group of transitions: Id first, then one child per item of D, its element chosen by
	/// the item's exact runtime type.
	/// </summary>
	internal class TransitionsGroupSerializer : UTE<FFT>
	{
		private AbsoluteDateTransitionSerializer absoluteDateSerializer;
		private RecurringDayTransitionSerializer recurringDaySerializer;
		private RecurringDateTransitionSerializer recurringDateSerializer;
		private TransitionSerializer transitionSerializer;
		public TransitionsGroupSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static TransitionsGroupSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			TransitionsGroupSerializer serializer = HO.Q<TransitionsGroupSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TransitionsGroupSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, FFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, value.J, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if (value.D != null)
			{
				foreach (MFT transition in value.D)
				{
					// Because the type tests use exact equality, a BFT, PFT or NFT item does not
					// also match the MFT check below. Only a plain MFT is written as a Transition,
					// and an item of any other type writes nothing.
					if (transition.GetType() == typeof(BFT))
					{
						absoluteDateSerializer = AbsoluteDateTransitionSerializer.GetSerializer("AbsoluteDateTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
						absoluteDateSerializer.JB(writer, (BFT)transition);
					}
					if (transition.GetType() == typeof(PFT))
					{
						recurringDaySerializer = RecurringDayTransitionSerializer.GetSerializer("RecurringDayTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringDaySerializer.JB(writer, (PFT)transition);
					}
					if (transition.GetType() == typeof(NFT))
					{
						recurringDateSerializer = RecurringDateTransitionSerializer.GetSerializer("RecurringDateTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringDateSerializer.JB(writer, (NFT)transition);
					}
					if (transition.GetType() == typeof(MFT))
					{
						transitionSerializer = TransitionSerializer.GetSerializer("Transition", "http://schemas.microsoft.com/exchange/services/2006/types");
						transitionSerializer.JB(writer, transition);
					}
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a transition, which holds only an optional To target. The subtype serializers reuse
	/// it as an unnamed base so their own elements also start with To.
	/// </summary>
	internal class TransitionSerializer : UTE<MFT>
	{
		private TransitionTargetSerializer targetSerializer;
		public TransitionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static TransitionSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			TransitionSerializer serializer = HO.Q<TransitionSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TransitionSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, MFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// To is written only when D is non-null. Otherwise the transition element is empty, or
			// nothing is added at all when unnamed.
			if (value.D != null)
			{
				targetSerializer = TransitionTargetSerializer.GetSerializer("To", "http://schemas.microsoft.com/exchange/services/2006/types");
				targetSerializer.JB(writer, value.D);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an absolute-date transition: the base transition content (the To target), then
	/// DateTime from J.
	/// </summary>
	internal class AbsoluteDateTransitionSerializer : UTE<BFT>
	{
		private TransitionSerializer baseSerializer;
		public AbsoluteDateTransitionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = TransitionSerializer.GetSerializer(null, xmlNamespace);
		}
		public static AbsoluteDateTransitionSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			AbsoluteDateTransitionSerializer serializer = HO.Q<AbsoluteDateTransitionSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AbsoluteDateTransitionSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, BFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// The upcast to MFT selects TransitionSerializer.JB's parameter type. The base was
			// fetched with a null name, so no nested Transition element appears.
			baseSerializer.JB(writer, (MFT)value);
			ValueWriter.J(writer, value.J, "DateTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a transition target: a Kind element from D, cast to System.Enum, then J through
	/// ValueWriter.D.
	/// </summary>
	internal class TransitionTargetSerializer : UTE<SFT>
	{
		public TransitionTargetSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static TransitionTargetSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			TransitionTargetSerializer serializer = HO.Q<TransitionTargetSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TransitionTargetSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, SFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, (System.Enum)value.D, "Kind", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			// Unlike the other calls, this one passes no element name or namespace, so J is not
			// given a named child of its own by this method.
			ValueWriter.D(writer, value.J);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the fields shared by recurring transitions: the base transition's To, then TimeOffset
	/// from L and Month from C. Like the other ITE-based helpers, it exposes WriteElement, and the
	/// two recurring serializers below fetch it with a null name.
	/// </summary>
	internal class RecurringTimeTransitionSerializer : ITE
	{
		private TransitionSerializer baseSerializer;
		public RecurringTimeTransitionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = TransitionSerializer.GetSerializer(null, xmlNamespace);
		}
		public static RecurringTimeTransitionSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			RecurringTimeTransitionSerializer serializer = HO.Q<RecurringTimeTransitionSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RecurringTimeTransitionSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public void WriteElement(System.Xml.XmlWriter writer, RFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.JB(writer, (MFT)value);
			ValueWriter.J(writer, value.L, "TimeOffset", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.C, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a recurring-day transition: the recurring-time fields (To, TimeOffset, Month), then
	/// DayOfWeek from Q and Occurrence from M.
	/// </summary>
	internal class RecurringDayTransitionSerializer : UTE<PFT>
	{
		private RecurringTimeTransitionSerializer baseSerializer;
		public RecurringDayTransitionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = RecurringTimeTransitionSerializer.GetSerializer(null, xmlNamespace);
		}
		public static RecurringDayTransitionSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			RecurringDayTransitionSerializer serializer = HO.Q<RecurringDayTransitionSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RecurringDayTransitionSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, PFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.WriteElement(writer, value);
			ValueWriter.J(writer, value.Q, "DayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.M, "Occurrence", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a recurring-date transition: the recurring-time fields followed by Day from B.
	/// </summary>
	internal class RecurringDateTransitionSerializer : UTE<NFT>
	{
		private RecurringTimeTransitionSerializer baseSerializer;
		public RecurringDateTransitionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = RecurringTimeTransitionSerializer.GetSerializer(null, xmlNamespace);
		}
		public static RecurringDateTransitionSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			RecurringDateTransitionSerializer serializer = HO.Q<RecurringDateTransitionSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new RecurringDateTransitionSerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, NFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.WriteElement(writer, value);
			ValueWriter.J(writer, value.B, "Day", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an address entry: DisplayName, Annotation, and an optional PostalAddress produced by
	/// SJE.
	/// </summary>
	internal class AddressEntrySerializer : UTE<XFT>
	{
		private SJE postalAddressSerializer;
		public AddressEntrySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static AddressEntrySerializer GetSerializer(string elementName, string xmlNamespace)
		{
			AddressEntrySerializer serializer = HO.Q<AddressEntrySerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new AddressEntrySerializer(elementName, xmlNamespace);
				HO.M(serializer);
			}
			return serializer;
		}
		public override void JB(System.Xml.XmlWriter writer, XFT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, value.D, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.J, "Annotation", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// PostalAddress is emitted only when L is non-null, and it is always the last child
			// because it follows the two plain values.
			if (value.L != null)
			{
				postalAddressSerializer = SJE.YB("PostalAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
				postalAddressSerializer.JB(writer, value.L);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
