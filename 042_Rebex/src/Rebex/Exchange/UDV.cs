using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class UDV : RO<GMT>
	{
		/// <summary>
		/// Each parser field holds only the instance last fetched by SB. Every case reassigns its
		/// field before use, so no value carries over between calls.
		/// </summary>
		private FWV monthlyRegenerationParser;

		private MWV weeklyRegenerationParser;

		private HWV yearlyRegenerationParser;

		private CWV relativeMonthlyRecurrenceParser;

		private YWV relativeYearlyRecurrenceParser;

		private GWV weeklyRecurrenceParser;

		private DWV absoluteMonthlyRecurrenceParser;

		private JWV absoluteYearlyRecurrenceParser;

		private LWV dailyRecurrenceParser;

		private BWV dailyRegenerationParser;

		private NWV noEndRecurrenceParser;

		private RWV endDateRecurrenceParser;

		private PWV numberedRecurrenceParser;

		public UDV(string name) : base(name)
		{
		}

		/// <summary>
		/// Returns the instance FO.B finds for name. Only when that lookup yields null is a new UDV
		/// built, passed to FO.N and returned.
		/// </summary>
		public static UDV SB(string name)
		{
			UDV parser = FO.B<UDV>(name);
			if (parser == null)
			{
				parser = new UDV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, GMT item)
		{
			if (LB(reader))
			{
				GB(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					// When more than one pattern element appears, the later one wins. If
					// WeeklyRecurrence comes first and DailyRecurrence second, D ends as the
					// DailyRecurrence result. If no pattern element appears, D keeps its prior
					// value.
					switch (localName)
					{
					case "MonthlyRegeneration":
						monthlyRegenerationParser = FWV.SB("MonthlyRegeneration");
						// ReadSubtree keeps the child parser inside this element, so it cannot
						// consume the range element that follows.
						item.D = monthlyRegenerationParser.JB(reader.ReadSubtree());
						QB(reader, "MonthlyRegeneration");
						break;
					case "WeeklyRegeneration":
						weeklyRegenerationParser = MWV.SB("WeeklyRegeneration");
						item.D = weeklyRegenerationParser.JB(reader.ReadSubtree());
						QB(reader, "WeeklyRegeneration");
						break;
					case "YearlyRegeneration":
						yearlyRegenerationParser = HWV.SB("YearlyRegeneration");
						item.D = yearlyRegenerationParser.JB(reader.ReadSubtree());
						QB(reader, "YearlyRegeneration");
						break;
					case "RelativeMonthlyRecurrence":
						relativeMonthlyRecurrenceParser = CWV.SB("RelativeMonthlyRecurrence");
						item.D = relativeMonthlyRecurrenceParser.JB(reader.ReadSubtree());
						QB(reader, "RelativeMonthlyRecurrence");
						break;
					case "RelativeYearlyRecurrence":
						relativeYearlyRecurrenceParser = YWV.SB("RelativeYearlyRecurrence");
						item.D = relativeYearlyRecurrenceParser.JB(reader.ReadSubtree());
						QB(reader, "RelativeYearlyRecurrence");
						break;
					case "WeeklyRecurrence":
						weeklyRecurrenceParser = GWV.SB("WeeklyRecurrence");
						item.D = weeklyRecurrenceParser.JB(reader.ReadSubtree());
						QB(reader, "WeeklyRecurrence");
						break;
					case "AbsoluteMonthlyRecurrence":
						absoluteMonthlyRecurrenceParser = DWV.SB("AbsoluteMonthlyRecurrence");
						item.D = absoluteMonthlyRecurrenceParser.JB(reader.ReadSubtree());
						QB(reader, "AbsoluteMonthlyRecurrence");
						break;
					case "AbsoluteYearlyRecurrence":
						absoluteYearlyRecurrenceParser = JWV.SB("AbsoluteYearlyRecurrence");
						item.D = absoluteYearlyRecurrenceParser.JB(reader.ReadSubtree());
						QB(reader, "AbsoluteYearlyRecurrence");
						break;
					case "DailyRecurrence":
						dailyRecurrenceParser = LWV.SB("DailyRecurrence");
						item.D = dailyRecurrenceParser.JB(reader.ReadSubtree());
						QB(reader, "DailyRecurrence");
						break;
					case "DailyRegeneration":
						dailyRegenerationParser = BWV.SB("DailyRegeneration");
						item.D = dailyRegenerationParser.JB(reader.ReadSubtree());
						QB(reader, "DailyRegeneration");
						break;
					// The three range cases share item.J the same way the pattern cases share
					// item.D. A NoEndRecurrence followed by a NumberedRecurrence leaves J holding
					// the numbered result.
					case "NoEndRecurrence":
						noEndRecurrenceParser = NWV.SB("NoEndRecurrence");
						item.J = noEndRecurrenceParser.JB(reader.ReadSubtree());
						QB(reader, "NoEndRecurrence");
						break;
					case "EndDateRecurrence":
						endDateRecurrenceParser = RWV.SB("EndDateRecurrence");
						item.J = endDateRecurrenceParser.JB(reader.ReadSubtree());
						QB(reader, "EndDateRecurrence");
						break;
					case "NumberedRecurrence":
						numberedRecurrenceParser = PWV.SB("NumberedRecurrence");
						item.J = numberedRecurrenceParser.JB(reader.ReadSubtree());
						QB(reader, "NumberedRecurrence");
						break;
					}
				}
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}
}
