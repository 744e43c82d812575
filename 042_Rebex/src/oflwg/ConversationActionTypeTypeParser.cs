/*
 * Converts nine fixed strings into rylkc members, failing with InvalidOperationException on any
 * other input.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class ConversationActionTypeTypeParser {
        
        /// <summary>
        /// There is no explicit null check here; a null string matches no case label and drops to
        /// default, so the outcome is the same exception as for an unknown string.
        /// </summary>
        public static rylkc Parse(string value) {
            string text = value;
            switch (text) {
            // "AlwaysDelete" and "Delete" are separate labels; because matching is whole-string,
            // "AlwaysDelete" never reaches rylkc.ycgri.
            case "AlwaysCategorize":
                return rylkc.grunq;
            case "AlwaysDelete":
                return rylkc.tdogr;
            case "AlwaysMove":
                return rylkc.ozgpx;
            case "Delete":
                return rylkc.ycgri;
            case "Move":
                return rylkc.dowmt;
            case "Copy":
                return rylkc.snzbs;
            case "SetReadState":
                return rylkc.irvru;
            case "SetRetentionPolicy":
                return rylkc.yjwuz;
            case "Flag":
                return rylkc.mrgqb;
            // Also covers case mismatches such as "flag", and the empty string.
            default:
                throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'ConversationActionTypeType\'.", value));
            }
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
