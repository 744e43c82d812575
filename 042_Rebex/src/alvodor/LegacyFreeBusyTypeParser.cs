using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the free/busy text of a server reply to alvodor.zhswf. Names must match exactly; anything
    /// else fails rather than falling back to a default.
    /// </summary>
    internal class LegacyFreeBusyTypeParser
    {

        /// <summary>
        /// Matching is ordinal and case-sensitive, so "free" or " Free" throws. A null value
        /// matches no case and reaches the default branch.
        /// </summary>
        public static alvodor.zhswf Parse(string value)
        {
            switch (value)
            {
                case "Free":
                    return alvodor.zhswf.qmtlv;
                case "Tentative":
                    return alvodor.zhswf.qukhk;
                case "Busy":
                    return alvodor.zhswf.axbuy;
                case "OOF":
                    return alvodor.zhswf.qjdif;
                case "WorkingElsewhere":
                    return alvodor.zhswf.pbozg;
                case "NoData":
                    return alvodor.zhswf.cymmt;
                // Unknown text throws instead of returning a guessed value, so new server values
                // show up as errors.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'LegacyFreeBusyType'.", value));
            }
        }
    }
}
