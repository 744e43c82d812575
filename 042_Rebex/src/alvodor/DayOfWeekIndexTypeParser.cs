/*
 * Reads week-of-month position text and returns the matching alvodor.yedlg member from one static
 * switch, throwing when the text is not one of the listed names.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the week-of-month position to alvodor.yedlg. "Last" stands apart from the four ordinal
    /// counts.
    /// </summary>
    internal class DayOfWeekIndexTypeParser
    {

        public static alvodor.yedlg Parse(string value)
        {
            switch (value)
            {
                case "First":
                    return alvodor.yedlg.praif;
                case "Second":
                    return alvodor.yedlg.crrqn;
                case "Third":
                    return alvodor.yedlg.hljxl;
                case "Fourth":
                    return alvodor.yedlg.hzqjn;
                // "Last" is a name, not a number, so "Fifth" or "5" has no case and throws.
                case "Last":
                    return alvodor.yedlg.slgdc;
                default:
                    // Null and case variants such as "first" also end here.
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'DayOfWeekIndexType'.", value));
            }
        }
    }
}
