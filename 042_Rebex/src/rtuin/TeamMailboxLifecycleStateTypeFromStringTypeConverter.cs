using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to TeamMailboxLifecycleStateType.
    /// </summary>
    internal class TeamMailboxLifecycleStateTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of TeamMailboxLifecycleStateType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A TeamMailboxLifecycleStateType value.</returns>
        public static eqtmg FromString(string value)
        {
            // Matching is exact and case-sensitive, so "Pending Delete" or "pendingdelete" is
            // rejected. Null falls through as well.
            switch(value)
            {
                case "Active":
                    return eqtmg.bocaw;

                case "Closed":
                    return eqtmg.lhrlm;

                case "Unlinked":
                    return eqtmg.ucusr;

                case "PendingDelete":
                    return eqtmg.tprxb;
            }

            // Unknown text is never mapped to a default value.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'TeamMailboxLifecycleStateType'.", value));
        }
    }
}
