/*
 * Maps four reason strings to ygadt members by exact comparison and throws
 * InvalidOperationException for any other value.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class DisableReasonTypeParser {
        
        public static ygadt Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // Three labels differ only in the prefix before "ClientPerformance", so
                // "OWAClientPerformance" must keep its upper-case prefix to return ygadt.yvmkm;
                // "OwaClientPerformance" throws.
                case "NoReason":
                    return ygadt.sgoaf;
                case "OutlookClientPerformance":
                    return ygadt.gigzq;
                case "OWAClientPerformance":
                    return ygadt.yvmkm;
                case "MobileClientPerformance":
                    return ygadt.bximp;
                }
            }
            // Null, empty and unknown text all fail here.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'DisableReasonType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
