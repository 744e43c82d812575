/*
 * Reads a Recurrence element into an ljfql item by dispatching each child, by its local name, to a
 * dedicated serializer. The six pattern elements (weekly, daily, and absolute and relative monthly
 * and yearly) all fill item.unnhw, and the three range elements (end date, no end, numbered) all
 * fill item.ouzaf. Every case parses the child from a ReadSubtree reader and then calls jkkwj with
 * the same element name, in that order.
 */
using System;
using xxeeh;
namespace Rebex.Ews.Assembly.Serializer
{
	internal class RecurrenceSerializer : qcrqy<ljfql>
	{
		/// <summary>
		/// None of these nine fields is set in the constructor. Each is assigned whenever its
		/// element is met during a read and stays null otherwise.
		/// </summary>
		private WeeklyRecurrenceSerializer weeklySerializer;

		private AbsoluteMonthlyRecurrenceSerializer absoluteMonthlySerializer;

		private AbsoluteYearlyRecurrenceSerializer absoluteYearlySerializer;

		private DailyRecurrenceSerializer dailySerializer;

		private RelativeMonthlyRecurrenceSerializer relativeMonthlySerializer;

		private RelativeYearlyRecurrenceSerializer relativeYearlySerializer;

		private ltskn endDateSerializer;

		private yxqev noEndSerializer;

		private eigjo numberedSerializer;

		public static RecurrenceSerializer GetInstance(string elementName)
		{
			RecurrenceSerializer recurrenceSerializer = ishkr.iscur<RecurrenceSerializer>(elementName);
			if (recurrenceSerializer == null)
			{
				recurrenceSerializer = new RecurrenceSerializer(elementName);
				ishkr.tznpd(recurrenceSerializer);
			}
			return recurrenceSerializer;
		}

		public RecurrenceSerializer(string elementName)
			: base(elementName)
		{
		}

		public override void mtkvd(System.Xml.XmlReader reader, ljfql item)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// Names not listed fall through the switch untouched, so unknown children are
					// skipped without error.
					switch (reader.LocalName)
					{
					case "WeeklyRecurrence":
						weeklySerializer = WeeklyRecurrenceSerializer.GetInstance("WeeklyRecurrence");
						// If the input carries more than one pattern element, each one overwrites
						// unnhw and the last one read is kept. ouzaf behaves the same way for the
						// range elements.
						item.unnhw = weeklySerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "WeeklyRecurrence");
						break;
					case "AbsoluteMonthlyRecurrence":
						absoluteMonthlySerializer = AbsoluteMonthlyRecurrenceSerializer.GetInstance("AbsoluteMonthlyRecurrence");
						item.unnhw = absoluteMonthlySerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "AbsoluteMonthlyRecurrence");
						break;
					case "AbsoluteYearlyRecurrence":
						absoluteYearlySerializer = AbsoluteYearlyRecurrenceSerializer.GetInstance("AbsoluteYearlyRecurrence");
						item.unnhw = absoluteYearlySerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "AbsoluteYearlyRecurrence");
						break;
					case "DailyRecurrence":
						dailySerializer = DailyRecurrenceSerializer.GetInstance("DailyRecurrence");
						item.unnhw = dailySerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "DailyRecurrence");
						break;
					case "RelativeMonthlyRecurrence":
						relativeMonthlySerializer = RelativeMonthlyRecurrenceSerializer.GetInstance("RelativeMonthlyRecurrence");
						item.unnhw = relativeMonthlySerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "RelativeMonthlyRecurrence");
						break;
					case "RelativeYearlyRecurrence":
						relativeYearlySerializer = RelativeYearlyRecurrenceSerializer.GetInstance("RelativeYearlyRecurrence");
						item.unnhw = relativeYearlySerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "RelativeYearlyRecurrence");
						break;
					case "EndDateRecurrence":
						// The range serializers come from their own factory methods, ezgdv, zxhqh
						// and bdzlt, instead of a GetInstance method.
						endDateSerializer = ltskn.ezgdv("EndDateRecurrence");
						item.ouzaf = endDateSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "EndDateRecurrence");
						break;
					case "NoEndRecurrence":
						noEndSerializer = yxqev.zxhqh("NoEndRecurrence");
						item.ouzaf = noEndSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "NoEndRecurrence");
						break;
					case "NumberedRecurrence":
						numberedSerializer = eigjo.bdzlt("NumberedRecurrence");
						item.ouzaf = numberedSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "NumberedRecurrence");
						break;
					}
				}
				if (nkzhl)
				{
					mpjoc(reader);
				}
			}
			while (tlkha(reader));
		}
	}
}
