/*
 * Maps the three StatisticsPeriod values, Day, Month and Total, to fixed text for XML. Write sends
 * it to an XmlWriter and GetName returns it.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class StatisticsPeriodConverter {

    public static void Write(XmlWriter writer, StatisticsPeriod value) {
        switch(value) {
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
        // An unmatched value, such as an integer cast to the enum, stops here. Both methods use
        // the same guard, so they fail for the same inputs as long as their cases agree.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(StatisticsPeriod value) {
        switch(value) {
        case StatisticsPeriod.Day:
            return "Day";
        case StatisticsPeriod.Month:
            return "Month";
        case StatisticsPeriod.Total:
            return "Total";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
