/*
 * Translates day-name text into an alvodor.raaeg member through a single static switch; unmatched
 * text throws InvalidOperationException, whose message bhyyi.koaov builds from the template and
 * the text.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps day names to alvodor.raaeg. Besides the seven weekdays it accepts three group values:
    /// "Day", "Weekday" and "WeekendDay".
    /// </summary>
    internal class DayOfWeekTypeParser
    {

        public static alvodor.raaeg Parse(string value)
        {
            switch (value)
            {
                case "Sunday":
                    return alvodor.raaeg.cphrs;
                case "Monday":
                    return alvodor.raaeg.mqnpf;
                case "Tuesday":
                    return alvodor.raaeg.ajalp;
                case "Wednesday":
                    return alvodor.raaeg.entas;
                case "Thursday":
                    return alvodor.raaeg.gntkn;
                case "Friday":
                    return alvodor.raaeg.hdpjs;
                case "Saturday":
                    return alvodor.raaeg.yskup;
                // The three group names map to their own members, and nothing here expands them
                // into the single days they cover.
                case "Day":
                    return alvodor.raaeg.jwsjt;
                case "Weekday":
                    return alvodor.raaeg.nutql;
                case "WeekendDay":
                    return alvodor.raaeg.scjop;
                // Abbreviations like "Mon", lower-case names, null and empty text all fail here.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'DayOfWeekType'.", value));
            }
        }
    }
}
