/*
 * Turns calendar item kind text into an alvodor.uxrki member through one static switch, so a
 * caller gets either a member or an exception and never a default.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps a calendar item kind to alvodor.uxrki. There are four accepted names, compared exactly.
    /// </summary>
    internal class CalendarItemTypeTypeParser
    {

        public static alvodor.uxrki Parse(string value)
        {
            switch (value)
            {
                case "Single":
                    return alvodor.uxrki.zcvhv;
                case "Occurrence":
                    return alvodor.uxrki.ayocp;
                case "Exception":
                    return alvodor.uxrki.mzjub;
                // "RecurringMaster" is one camel-case word, so "Recurring Master" with a space has
                // no case.
                case "RecurringMaster":
                    return alvodor.uxrki.buyuz;
                default:
                    // Null, empty or differently cased text such as "single" lands here, because a
                    // C# string switch compares ordinally and no case label matches null.
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'CalendarItemTypeType'.", value));
            }
        }
    }
}
