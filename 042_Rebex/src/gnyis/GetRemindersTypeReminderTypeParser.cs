/*
 * Maps "All", "Current" or "Old" to vzdef members. Matching is ordinal, so "all" or " All" throws
 * InvalidOperationException, with the value handed to gliwq.golsa.
 */
using System;

namespace gnyis
{
    internal class GetRemindersTypeReminderTypeParser
    {
        public static vzdef Parse(string value)
        {
            switch (value)
            {
                case "All":
                    return vzdef.rudgt;
                case "Current":
                    return vzdef.hwrka;
                case "Old":
                    return vzdef.afjnp;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'GetRemindersTypeReminderType'.", value));
            }
        }
    }
}
