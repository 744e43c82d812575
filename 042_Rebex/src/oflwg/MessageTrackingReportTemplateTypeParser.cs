/*
 * Accepts two template names, "Summary" and "RecipientPath", returning the matching xpqhb member;
 * all other input throws InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class MessageTrackingReportTemplateTypeParser {
        
        public static xpqhb Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "Summary":
                    return xpqhb.zehus;
                // "Recipient" or "recipientPath" does not match; only the full, exact name returns
                // xpqhb.rbhuy.
                case "RecipientPath":
                    return xpqhb.rbhuy;
                }
            }
            // The exception message includes value as it was passed in.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'MessageTrackingReportTemplateType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
