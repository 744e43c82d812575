/*
 * Turns one of three deletion-mode strings into a pmqik member.
 */
using System;

namespace gnyis
{
    internal class DisposalTypeParser
    {
        public static pmqik Parse(string value)
        {
            switch (value)
            {
                case "HardDelete":
                    return pmqik.ubbzu;
                case "SoftDelete":
                    return pmqik.sdkhy;
                case "MoveToDeletedItems":
                    return pmqik.ddezu;
                // There is no default deletion mode: unknown, null or differently cased text
                // throws InvalidOperationException.
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'DisposalType'.", value));
            }
        }
    }
}
