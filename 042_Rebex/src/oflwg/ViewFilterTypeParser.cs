/*
 * Translates ten filter strings into fjovf members and throws InvalidOperationException for any
 * other value.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class ViewFilterTypeParser {
        
        /// <summary>
        /// With no explicit null guard, a null value falls to default and throws like an unknown
        /// filter.
        /// </summary>
        public static fjovf Parse(string value) {
            string text = value;
            switch (text) {
            case "All":
                return fjovf.vltnz;
            case "Flagged":
                return fjovf.qbdxu;
            case "HasAttachment":
                return fjovf.ryjxr;
            case "ToOrCcMe":
                return fjovf.yozmn;
            case "Unread":
                return fjovf.lepku;
            // The three task labels each need the "Task" prefix; "Overdue" alone does not match.
            case "TaskActive":
                return fjovf.cowgj;
            case "TaskOverdue":
                return fjovf.gupzb;
            case "TaskCompleted":
                return fjovf.cpsac;
            // "NoClutter" and "Clutter" are separate labels; whole-string matching keeps
            // "NoClutter" from returning fjovf.dbcqu.
            case "NoClutter":
                return fjovf.tvokf;
            case "Clutter":
                return fjovf.dbcqu;
            // Empty and miscased inputs such as "unread" also end here.
            default:
                throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'ViewFilterType\'.", value));
            }
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
