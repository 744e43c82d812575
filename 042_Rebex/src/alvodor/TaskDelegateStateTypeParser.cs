using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the task delegation state to alvodor.rnags. "Max" is accepted as an ordinary value and
    /// maps to its own member.
    /// </summary>
    internal class TaskDelegateStateTypeParser
    {

        /// <summary>
        /// Exact match. "NoMatch" is a valid state text, not a parse failure.
        /// </summary>
        public static alvodor.rnags Parse(string value)
        {
            switch (value)
            {
                case "NoMatch":
                    return alvodor.rnags.fhtnw;
                case "OwnNew":
                    return alvodor.rnags.kbscp;
                case "Owned":
                    return alvodor.rnags.ddjxa;
                case "Accepted":
                    return alvodor.rnags.ltotf;
                case "Declined":
                    return alvodor.rnags.yiyfa;
                case "Max":
                    return alvodor.rnags.qbife;
                // Only text outside the six names throws.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'TaskDelegateStateType'.", value));
            }
        }
    }
}
