/*
 * Maps three conflict-handling strings onto ytxzm members by exact match.
 */
using System;

namespace gnyis
{
    internal class ConflictResolutionTypeParser
    {
        public static ytxzm Parse(string value)
        {
            switch (value)
            {
                case "NeverOverwrite":
                    return ytxzm.jftev;
                case "AutoResolve":
                    return ytxzm.oeygl;
                case "AlwaysOverwrite":
                    return ytxzm.mgtba;
                // No fallback member is returned for unknown text; callers get
                // InvalidOperationException and must catch it if they want lenient handling.
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ConflictResolutionType'.", value));
            }
        }
    }
}
