/*
 * Converts hold status text into an alvodor.tzbsp member by an exact-match static switch.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the legal hold status to alvodor.tzbsp. There are five states.
    /// </summary>
    internal class HoldStatusTypeParser
    {

        public static alvodor.tzbsp Parse(string value)
        {
            switch (value)
            {
                case "NotOnHold":
                    return alvodor.tzbsp.mrupz;
                case "Pending":
                    return alvodor.tzbsp.waxnc;
                case "OnHold":
                    return alvodor.tzbsp.jdupr;
                case "PartialHold":
                    return alvodor.tzbsp.ibwcz;
                // "Failed" is an accepted state that returns a member; only text outside the
                // listed names throws.
                case "Failed":
                    return alvodor.tzbsp.mhnlb;
                // Null, empty and lower-case names reach this throw.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'HoldStatusType'.", value));
            }
        }
    }
}
