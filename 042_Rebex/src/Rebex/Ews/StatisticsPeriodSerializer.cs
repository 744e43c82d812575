/*
 * Maps a StatisticsPeriod, Day, Month or Total, to its XML text, which Write emits through an
 * XmlWriter and ToXmlString returns.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class StatisticsPeriodSerializer
	{
		public static void Write(XmlWriter writer, StatisticsPeriod value)
		{
			StatisticsPeriod option = value;
			switch (option)
			{
			case StatisticsPeriod.Day:
				writer.WriteValue("Day");
				return;
			case StatisticsPeriod.Month:
				writer.WriteValue("Month");
				return;
			case StatisticsPeriod.Total:
				writer.WriteValue("Total");
				return;
			}
			// Values outside the three cases throw, naming parameter value and formatting the
			// rejected value into the message.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(StatisticsPeriod value)
		{
			StatisticsPeriod option = value;
			switch (option)
			{
			case StatisticsPeriod.Day:
				return "Day";
			case StatisticsPeriod.Month:
				return "Month";
			case StatisticsPeriod.Total:
				return "Total";
			}
			// ToXmlString throws in the same way.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
