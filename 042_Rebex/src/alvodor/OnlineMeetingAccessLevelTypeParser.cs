using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the online meeting access level to alvodor.aevxc. There are four names, from "Locked"
    /// through "Everyone".
    /// </summary>
    internal class OnlineMeetingAccessLevelTypeParser
    {

        /// <summary>
        /// Exact match. The names share text with the presenter setting but map to a different
        /// type.
        /// </summary>
        public static alvodor.aevxc Parse(string value)
        {
            switch (value)
            {
                case "Locked":
                    return alvodor.aevxc.zyepd;
                case "Invited":
                    return alvodor.aevxc.oforz;
                case "Internal":
                    return alvodor.aevxc.skyvf;
                case "Everyone":
                    return alvodor.aevxc.hivnl;
                // Null or unmatched text throws.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'OnlineMeetingAccessLevelType'.", value));
            }
        }
    }
}
