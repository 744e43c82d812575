/*
 * Converts one of six exact text values into a dnjov member. No literal equals another, so the
 * order of checks does not affect the result, and any other text throws an
 * InvalidOperationException.
 */
using System;

namespace xxeeh
{
    internal class FreeBusyViewTypeParser
    {
        // Methods

        public static dnjov Parse(string value)
        {
            if (value == "None")
            {
                return dnjov.tdswb;
            }
            if (value == "MergedOnly")
            {
                return dnjov.kiqnl;
            }
            if (value == "FreeBusy")
            {
                return dnjov.kvcyu;
            }
            // A prefix is not enough to match. "FreeBusyMerged" fails the earlier "FreeBusy"
            // equality test and is only matched here.
            if (value == "FreeBusyMerged")
            {
                return dnjov.zlcmy;
            }
            if (value == "Detailed")
            {
                return dnjov.qtznd;
            }
            if (value == "DetailedMerged")
            {
                return dnjov.fqtuk;
            }
            // Null and empty input also end here, because == with null is simply false.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'FreeBusyViewType'.", (object)value));
        }
    }
}
