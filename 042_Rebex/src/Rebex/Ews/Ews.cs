/*
 * Turns XML into attendee and recurrence objects by walking an XmlReader forward node by node.
 * Each reader class has a static GetInstance that looks the reader up in ReaderCache by element
 * name, and builds and registers one when the lookup returns null. Every read method runs the same
 * loop: BeginRead, then match each element or attribute node by local name, then advance as the
 * base class directs until ContinueReading stops it. Shared fields are handled by composition:
 * pattern readers pass element names they do not handle to an interval or base pattern reader,
 * which works on the same target and the same cursor. RecurrenceReader sits above them and sends
 * each child element to the reader for that pattern or range type.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	/// <summary>
	/// Fills an Attendee and sets a matching Specified flag beside each optional value, but only
	/// when a non-empty element supplied it. An empty or missing element leaves both the value and
	/// its flag at their defaults.
	/// </summary>
	internal class AttendeeReader : XmlElementReader<Attendee>
	{
		/// <summary>
		/// Holds the MailboxReader last fetched from the cache. It is reassigned on every Mailbox
		/// element rather than set once in the constructor.
		/// </summary>
		private MailboxReader mailboxReader;

		public static AttendeeReader GetInstance(string elementName)
		{
			AttendeeReader reader = ReaderCache.Get<AttendeeReader>(elementName);
			if (reader == null)
			{
				reader = new AttendeeReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public AttendeeReader(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Child elements are accepted in any order. Names not in the switch are ignored, and a
		/// repeated name overwrites the earlier value.
		/// </summary>
		public override void ReadContent(System.Xml.XmlReader reader, Attendee target)
		{
			// BeginRead decides whether one extra ReadNext is needed before the first node is
			// examined.
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				// Only element and attribute nodes are matched by name; text, whitespace and
				// end-tag nodes go straight to the advance step.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// Matching uses LocalName, so a namespace prefix does not change which case
					// runs. The string comparison is case-sensitive.
					switch (reader.LocalName)
					{
						case "Mailbox":
							this.mailboxReader = MailboxReader.GetInstance("Mailbox");
							// The mailbox is parsed from a subtree reader limited to this element.
							// SkipElement is then given the same name to reposition the outer
							// reader relative to the Mailbox element before the loop goes on.
							target.Mailbox = this.mailboxReader.Deserialize(reader.ReadSubtree());
							this.SkipElement(reader, "Mailbox");
							break;
						case "ResponseType":
							// An empty element such as <ResponseType/> has no text child, so the
							// value and its Specified flag stay unset.
							if (!reader.IsEmptyElement)
							{
								// Read steps from the start tag to its first child, whose Value is
								// the text. An element written as an open and a close tag with
								// nothing between leaves the reader on the end tag with an empty
								// Value, and that empty string is what the conversion receives.
								reader.Read();
								string value = reader.Value;
								target.ResponseType = ResponseTypeConverter.Parse(value);
								// The flag is set only after Parse returns, so a conversion that
								// throws leaves ResponseTypeSpecified false.
								target.ResponseTypeSpecified = true;
							}
							break;
						case "LastResponseTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToDateTime parses using the current culture's rules. The
								// proposed times below use XmlConvert instead, which reads the XML
								// date format.
								target.LastResponseTime = System.Convert.ToDateTime(value);
								target.LastResponseTimeSpecified = true;
							}
							break;
						case "ProposedStart":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// RoundtripKind keeps the kind implied by the text: a trailing Z
								// gives DateTimeKind.Utc, and a value with no zone gives
								// Unspecified.
								target.ProposedStart = XmlConvert.ToDateTime(
									value, XmlDateTimeSerializationMode.RoundtripKind);
								target.ProposedStartSpecified = true;
							}
							break;
						case "ProposedEnd":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.ProposedEnd = XmlConvert.ToDateTime(
									value, XmlDateTimeSerializationMode.RoundtripKind);
								target.ProposedEndSpecified = true;
							}
							break;
					}
				}

				// The case branches move the reader themselves, through Read for text and
				// SkipElement after a subtree. The extra ReadNext therefore happens only when the
				// base class reports AdvanceRequired.
				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Fills a Recurrence from a wrapper element that holds a pattern child and a range child. Six
	/// element names set Pattern and three set Range.
	/// </summary>
	internal class RecurrenceReader : XmlElementReader<Recurrence>
	{
		/// <summary>
		/// Each field is assigned only inside its matching case, so it stays null until that
		/// element has been seen once, and afterwards holds the reader last fetched for that name.
		/// </summary>
		private WeeklyRecurrenceReader weeklyReader;
		private AbsoluteMonthlyRecurrenceReader absoluteMonthlyReader;
		private AbsoluteYearlyRecurrenceReader absoluteYearlyReader;
		private DailyRecurrenceReader dailyReader;
		private RelativeMonthlyRecurrenceReader relativeMonthlyReader;
		private RelativeYearlyRecurrenceReader relativeYearlyReader;
		private EndDateRecurrenceReader endDateReader;
		private NoEndRecurrenceReader noEndReader;
		private NumberedRecurrenceReader numberedReader;

		public static RecurrenceReader GetInstance(string elementName)
		{
			RecurrenceReader reader = ReaderCache.Get<RecurrenceReader>(elementName);
			if (reader == null)
			{
				reader = new RecurrenceReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public RecurrenceReader(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// If two pattern elements occur, the later one replaces Pattern; the same holds for Range.
		/// Names outside these nine are skipped by the loop.
		/// </summary>
		public override void ReadContent(System.Xml.XmlReader reader, Recurrence target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "WeeklyRecurrence":
							this.weeklyReader = WeeklyRecurrenceReader.GetInstance("WeeklyRecurrence");
							target.Pattern = this.weeklyReader.Deserialize(reader.ReadSubtree());
							this.SkipElement(reader, "WeeklyRecurrence");
							break;
						case "AbsoluteMonthlyRecurrence":
							this.absoluteMonthlyReader = AbsoluteMonthlyRecurrenceReader.GetInstance("AbsoluteMonthlyRecurrence");
							target.Pattern = this.absoluteMonthlyReader.Deserialize(reader.ReadSubtree());
							this.SkipElement(reader, "AbsoluteMonthlyRecurrence");
							break;
						case "AbsoluteYearlyRecurrence":
							this.absoluteYearlyReader = AbsoluteYearlyRecurrenceReader.GetInstance("AbsoluteYearlyRecurrence");
							target.Pattern = this.absoluteYearlyReader.Deserialize(reader.ReadSubtree());
							this.SkipElement(reader, "AbsoluteYearlyRecurrence");
							break;
						case "DailyRecurrence":
							this.dailyReader = DailyRecurrenceReader.GetInstance("DailyRecurrence");
							target.Pattern = this.dailyReader.Deserialize(reader.ReadSubtree());
							this.SkipElement(reader, "DailyRecurrence");
							break;
						case "RelativeMonthlyRecurrence":
							this.relativeMonthlyReader = RelativeMonthlyRecurrenceReader.GetInstance("RelativeMonthlyRecurrence");
							target.Pattern = this.relativeMonthlyReader.Deserialize(reader.ReadSubtree());
							this.SkipElement(reader, "RelativeMonthlyRecurrence");
							break;
						case "RelativeYearlyRecurrence":
							this.relativeYearlyReader = RelativeYearlyRecurrenceReader.GetInstance("RelativeYearlyRecurrence");
							target.Pattern = this.relativeYearlyReader.Deserialize(reader.ReadSubtree());
							this.SkipElement(reader, "RelativeYearlyRecurrence");
							break;
						// The three range elements write Range instead of Pattern, so one pattern
						// and one range can both be kept on the same Recurrence.
						case "EndDateRecurrence":
							this.endDateReader = EndDateRecurrenceReader.GetInstance("EndDateRecurrence");
							target.Range = this.endDateReader.Deserialize(reader.ReadSubtree());
							this.SkipElement(reader, "EndDateRecurrence");
							break;
						case "NoEndRecurrence":
							this.noEndReader = NoEndRecurrenceReader.GetInstance("NoEndRecurrence");
							target.Range = this.noEndReader.Deserialize(reader.ReadSubtree());
							this.SkipElement(reader, "NoEndRecurrence");
							break;
						case "NumberedRecurrence":
							this.numberedReader = NumberedRecurrenceReader.GetInstance("NumberedRecurrence");
							target.Range = this.numberedReader.Deserialize(reader.ReadSubtree());
							this.SkipElement(reader, "NumberedRecurrence");
							break;
					}
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Has no element cases of its own. Its loop only advances the reader, consuming the nodes it
	/// is handed without setting anything on the target.
	/// </summary>
	internal class RecurrencePatternBaseReader : XmlElementReaderBase
	{
		public static RecurrencePatternBaseReader GetInstance(string elementName)
		{
			RecurrencePatternBaseReader reader = ReaderCache.Get<RecurrencePatternBaseReader>(elementName);
			if (reader == null)
			{
				reader = new RecurrencePatternBaseReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public RecurrencePatternBaseReader(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Called by the interval, absolute yearly and relative yearly readers for names they do
		/// not handle. The target parameter is accepted but never written.
		/// </summary>
		public void ReadPatternBase(System.Xml.XmlReader reader, RecurrencePatternBase target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Holds the Interval handling shared by the daily, weekly, monthly and regenerating readers.
	/// Each of those passes its own target in as an IntervalRecurrencePattern.
	/// </summary>
	internal class IntervalRecurrencePatternReader : XmlElementReaderBase
	{
		private RecurrencePatternBaseReader baseReader;

		public static IntervalRecurrencePatternReader GetInstance(string elementName)
		{
			IntervalRecurrencePatternReader reader = ReaderCache.Get<IntervalRecurrencePatternReader>(elementName);
			if (reader == null)
			{
				reader = new IntervalRecurrencePatternReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public IntervalRecurrencePatternReader(string elementName) : base(elementName)
		{
			// Fetched with a null name, so the nested reader is the cache entry for null rather
			// than one tied to an element name.
			this.baseReader = RecurrencePatternBaseReader.GetInstance(null);
		}

		/// <summary>
		/// Reads Interval itself and passes every other element name on to the base pattern reader,
		/// which only advances past it.
		/// </summary>
		public void ReadIntervalPattern(System.Xml.XmlReader reader, IntervalRecurrencePattern target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Interval")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// Convert.ToInt32 throws FormatException for empty or non-numeric
							// text, such as the "" produced by <Interval></Interval>. Text "3"
							// gives Interval = 3.
							target.Interval = System.Convert.ToInt32(value);
						}
					}
					else
					{
						this.baseReader.ReadPatternBase(reader, target);
					}
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Reads DayOfMonth itself and passes every other name, Interval included, to the interval
	/// reader, so one pass fills both the day and the interval.
	/// </summary>
	internal class AbsoluteMonthlyRecurrenceReader : XmlElementReader<AbsoluteMonthlyRecurrencePattern>
	{
		private IntervalRecurrencePatternReader intervalReader;

		public static AbsoluteMonthlyRecurrenceReader GetInstance(string elementName)
		{
			AbsoluteMonthlyRecurrenceReader reader = ReaderCache.Get<AbsoluteMonthlyRecurrenceReader>(elementName);
			if (reader == null)
			{
				reader = new AbsoluteMonthlyRecurrenceReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public AbsoluteMonthlyRecurrenceReader(string elementName) : base(elementName)
		{
			// Constructing this reader starts a chain of null-name lookups. The interval reader,
			// when it is first created, fetches the base pattern reader the same way.
			this.intervalReader = IntervalRecurrencePatternReader.GetInstance(null);
		}

		public override void ReadContent(System.Xml.XmlReader reader, AbsoluteMonthlyRecurrencePattern target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "DayOfMonth")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.DayOfMonth = System.Convert.ToInt32(value);
						}
					}
					else
					{
						// The interval reader runs its own BeginRead and loop on the same
						// XmlReader. Any nodes it consumes are not seen again by this loop.
						this.intervalReader.ReadIntervalPattern(reader, target);
					}
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Has no Interval handling. Names other than DayOfMonth and Month go straight to the base
	/// pattern reader, so an Interval child sets nothing here.
	/// </summary>
	internal class AbsoluteYearlyRecurrenceReader : XmlElementReader<AbsoluteYearlyRecurrencePattern>
	{
		private RecurrencePatternBaseReader baseReader;

		public static AbsoluteYearlyRecurrenceReader GetInstance(string elementName)
		{
			AbsoluteYearlyRecurrenceReader reader = ReaderCache.Get<AbsoluteYearlyRecurrenceReader>(elementName);
			if (reader == null)
			{
				reader = new AbsoluteYearlyRecurrenceReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public AbsoluteYearlyRecurrenceReader(string elementName) : base(elementName)
		{
			this.baseReader = RecurrencePatternBaseReader.GetInstance(null);
		}

		public override void ReadContent(System.Xml.XmlReader reader, AbsoluteYearlyRecurrencePattern target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DayOfMonth":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.DayOfMonth = System.Convert.ToInt32(value);
							}
							break;
						case "Month":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// MonthConverter converts the month text, while DayOfMonth above
								// goes through Convert.ToInt32 as in the monthly reader.
								target.Month = MonthConverter.Parse(value);
							}
							break;
						default:
							this.baseReader.ReadPatternBase(reader, target);
							break;
					}
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Reads DaysOfWeek, DayOfWeekIndex and Month. Like the absolute yearly reader, it sends every
	/// other name to the base pattern reader and not to the interval reader.
	/// </summary>
	internal class RelativeYearlyRecurrenceReader : XmlElementReader<RelativeYearlyRecurrencePattern>
	{
		private RecurrencePatternBaseReader baseReader;

		public static RelativeYearlyRecurrenceReader GetInstance(string elementName)
		{
			RelativeYearlyRecurrenceReader reader = ReaderCache.Get<RelativeYearlyRecurrenceReader>(elementName);
			if (reader == null)
			{
				reader = new RelativeYearlyRecurrenceReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public RelativeYearlyRecurrenceReader(string elementName) : base(elementName)
		{
			this.baseReader = RecurrencePatternBaseReader.GetInstance(null);
		}

		public override void ReadContent(System.Xml.XmlReader reader, RelativeYearlyRecurrencePattern target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DaysOfWeek":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// DaysOfWeek is stored as raw text here and in the weekly reader.
								// The relative monthly reader converts it with DayOfWeekConverter
								// instead.
								target.DaysOfWeek = value;
							}
							break;
						case "DayOfWeekIndex":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.DayOfWeekIndex = DayOfWeekIndexConverter.Parse(value);
							}
							break;
						case "Month":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.Month = MonthConverter.Parse(value);
							}
							break;
						default:
							this.baseReader.ReadPatternBase(reader, target);
							break;
					}
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Has no element of its own. Every element node, Interval included, is passed to the interval
	/// reader.
	/// </summary>
	internal class DailyRecurrenceReader : XmlElementReader<DailyRecurrencePattern>
	{
		private IntervalRecurrencePatternReader intervalReader;

		public static DailyRecurrenceReader GetInstance(string elementName)
		{
			DailyRecurrenceReader reader = ReaderCache.Get<DailyRecurrenceReader>(elementName);
			if (reader == null)
			{
				reader = new DailyRecurrenceReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public DailyRecurrenceReader(string elementName) : base(elementName)
		{
			this.intervalReader = IntervalRecurrencePatternReader.GetInstance(null);
		}

		public override void ReadContent(System.Xml.XmlReader reader, DailyRecurrencePattern target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					this.intervalReader.ReadIntervalPattern(reader, target);
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Keeps DaysOfWeek and FirstDayOfWeek as plain strings and sends other names, such as
	/// Interval, to the interval reader.
	/// </summary>
	internal class WeeklyRecurrenceReader : XmlElementReader<WeeklyRecurrencePattern>
	{
		private IntervalRecurrencePatternReader intervalReader;

		public static WeeklyRecurrenceReader GetInstance(string elementName)
		{
			WeeklyRecurrenceReader reader = ReaderCache.Get<WeeklyRecurrenceReader>(elementName);
			if (reader == null)
			{
				reader = new WeeklyRecurrenceReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public WeeklyRecurrenceReader(string elementName) : base(elementName)
		{
			this.intervalReader = IntervalRecurrencePatternReader.GetInstance(null);
		}

		public override void ReadContent(System.Xml.XmlReader reader, WeeklyRecurrencePattern target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DaysOfWeek":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.DaysOfWeek = value;
							}
							break;
						case "FirstDayOfWeek":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.FirstDayOfWeek = value;
							}
							break;
						default:
							this.intervalReader.ReadIntervalPattern(reader, target);
							break;
					}
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Converts DaysOfWeek and DayOfWeekIndex through their converters and passes other names,
	/// Interval among them, to the interval reader.
	/// </summary>
	internal class RelativeMonthlyRecurrenceReader : XmlElementReader<RelativeMonthlyRecurrencePattern>
	{
		private IntervalRecurrencePatternReader intervalReader;

		public static RelativeMonthlyRecurrenceReader GetInstance(string elementName)
		{
			RelativeMonthlyRecurrenceReader reader = ReaderCache.Get<RelativeMonthlyRecurrenceReader>(elementName);
			if (reader == null)
			{
				reader = new RelativeMonthlyRecurrenceReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public RelativeMonthlyRecurrenceReader(string elementName) : base(elementName)
		{
			this.intervalReader = IntervalRecurrencePatternReader.GetInstance(null);
		}

		public override void ReadContent(System.Xml.XmlReader reader, RelativeMonthlyRecurrencePattern target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DaysOfWeek":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.DaysOfWeek = DayOfWeekConverter.Parse(value);
							}
							break;
						case "DayOfWeekIndex":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.DayOfWeekIndex = DayOfWeekIndexConverter.Parse(value);
							}
							break;
						default:
							this.intervalReader.ReadIntervalPattern(reader, target);
							break;
					}
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Shared layer for the three regenerating pattern readers. It forwards each element node to
	/// the interval reader, so Interval is the only value these readers set on a regenerating
	/// pattern.
	/// </summary>
	internal class RegeneratingPatternReader : XmlElementReaderBase
	{
		private IntervalRecurrencePatternReader intervalReader;

		public static RegeneratingPatternReader GetInstance(string elementName)
		{
			RegeneratingPatternReader reader = ReaderCache.Get<RegeneratingPatternReader>(elementName);
			if (reader == null)
			{
				reader = new RegeneratingPatternReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public RegeneratingPatternReader(string elementName) : base(elementName)
		{
			// Fetched by the null name in the same way the recurrence pattern readers fetch
			// theirs.
			this.intervalReader = IntervalRecurrencePatternReader.GetInstance(null);
		}

		public void ReadRegeneratingPattern(System.Xml.XmlReader reader, RegeneratingPattern target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					this.intervalReader.ReadIntervalPattern(reader, target);
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Every element node is forwarded to the regenerating reader. A daily regenerating pattern is
	/// therefore filled through three nested loops on the same XmlReader: this one,
	/// RegeneratingPatternReader's and IntervalRecurrencePatternReader's.
	/// </summary>
	internal class DailyRegeneratingPatternReader : XmlElementReader<DailyRegeneratingPattern>
	{
		private RegeneratingPatternReader regeneratingReader;

		public static DailyRegeneratingPatternReader GetInstance(string elementName)
		{
			DailyRegeneratingPatternReader reader = ReaderCache.Get<DailyRegeneratingPatternReader>(elementName);
			if (reader == null)
			{
				reader = new DailyRegeneratingPatternReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public DailyRegeneratingPatternReader(string elementName) : base(elementName)
		{
			this.regeneratingReader = RegeneratingPatternReader.GetInstance(null);
		}

		public override void ReadContent(System.Xml.XmlReader reader, DailyRegeneratingPattern target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					this.regeneratingReader.ReadRegeneratingPattern(reader, target);
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Same shape as the daily regenerating reader, with no element of its own, only forwarding to
	/// RegeneratingPatternReader for the weekly target.
	/// </summary>
	internal class WeeklyRegeneratingPatternReader : XmlElementReader<WeeklyRegeneratingPattern>
	{
		private RegeneratingPatternReader regeneratingReader;

		public static WeeklyRegeneratingPatternReader GetInstance(string elementName)
		{
			WeeklyRegeneratingPatternReader reader = ReaderCache.Get<WeeklyRegeneratingPatternReader>(elementName);
			if (reader == null)
			{
				reader = new WeeklyRegeneratingPatternReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public WeeklyRegeneratingPatternReader(string elementName) : base(elementName)
		{
			this.regeneratingReader = RegeneratingPatternReader.GetInstance(null);
		}

		public override void ReadContent(System.Xml.XmlReader reader, WeeklyRegeneratingPattern target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					this.regeneratingReader.ReadRegeneratingPattern(reader, target);
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}

	/// <summary>
	/// Same forwarding as the daily and weekly regenerating readers, applied to the monthly target.
	/// </summary>
	internal class MonthlyRegeneratingPatternReader : XmlElementReader<MonthlyRegeneratingPattern>
	{
		private RegeneratingPatternReader regeneratingReader;

		public static MonthlyRegeneratingPatternReader GetInstance(string elementName)
		{
			MonthlyRegeneratingPatternReader reader = ReaderCache.Get<MonthlyRegeneratingPatternReader>(elementName);
			if (reader == null)
			{
				reader = new MonthlyRegeneratingPatternReader(elementName);
				ReaderCache.Register(reader);
			}
			return reader;
		}

		public MonthlyRegeneratingPatternReader(string elementName) : base(elementName)
		{
			this.regeneratingReader = RegeneratingPatternReader.GetInstance(null);
		}

		public override void ReadContent(System.Xml.XmlReader reader, MonthlyRegeneratingPattern target)
		{
			if (this.BeginRead(reader))
				this.ReadNext(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					this.regeneratingReader.ReadRegeneratingPattern(reader, target);
				}

				if (this.AdvanceRequired)
					this.ReadNext(reader);
			}
			while (this.ContinueReading(reader));
		}
	}
}
