/*
 * Translates four reason strings into stvyc members and throws for anything else.
 */
using System;

namespace gnyis
{
    internal class DisableReasonTypeParser
    {
        public static stvyc Parse(string value)
        {
            switch (value)
            {
                case "NoReason":
                    return stvyc.jhtyy;
                case "OutlookClientPerformance":
                    return stvyc.dfmnm;
                // The match is exact, so only the uppercase prefix "OWA" is accepted;
                // "OwaClientPerformance" throws.
                case "OWAClientPerformance":
                    return stvyc.nxizd;
                case "MobileClientPerformance":
                    return stvyc.ogupn;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'DisableReasonType'.", value));
            }
        }
    }
}
