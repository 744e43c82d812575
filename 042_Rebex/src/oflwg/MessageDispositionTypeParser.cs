/*
 * Converts "SaveOnly", "SendOnly" or "SendAndSaveCopy" into qcxas members and throws
 * InvalidOperationException otherwise.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class MessageDispositionTypeParser {
        
        public static qcxas Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "SaveOnly":
                    return qcxas.xaauv;
                case "SendOnly":
                    return qcxas.lepwb;
                // Must be spelled exactly "SendAndSaveCopy"; "SendAndSave", or the full name with
                // a trailing space, throws.
                case "SendAndSaveCopy":
                    return qcxas.fjmpc;
                }
            }
            // Reached for null and unmatched strings.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'MessageDispositionType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
