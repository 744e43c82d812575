/*
 * Turns "Create", "Update" or "Remove" into the corresponding vjutf member.
 */
using System;

namespace gnyis
{
    internal class HoldActionTypeParser
    {
        public static vjutf Parse(string value)
        {
            switch (value)
            {
                case "Create":
                    return vjutf.ljqbh;
                case "Update":
                    return vjutf.qbcve;
                case "Remove":
                    return vjutf.wyyjx;
                // Other strings, null included, throw InvalidOperationException.
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'HoldActionType'.", value));
            }
        }
    }
}
