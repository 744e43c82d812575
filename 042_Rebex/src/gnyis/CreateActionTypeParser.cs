/*
 * Converts three create or update mode strings into dloxu members.
 */
using System;

namespace gnyis
{
    internal class CreateActionTypeParser
    {
        public static dloxu Parse(string value)
        {
            switch (value)
            {
                case "CreateNew":
                    return dloxu.kuxec;
                case "Update":
                    return dloxu.pnodi;
                // "UpdateOrCreate" is its own key; the switch never combines the results for
                // "Update" and "CreateNew".
                case "UpdateOrCreate":
                    return dloxu.mbule;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'CreateActionType'.", value));
            }
        }
    }
}
