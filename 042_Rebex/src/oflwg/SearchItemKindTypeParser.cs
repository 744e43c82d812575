/*
 * Maps twelve item-kind strings to aaffp members and throws InvalidOperationException for anything
 * not listed.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class SearchItemKindTypeParser {
        
        /// <summary>
        /// No explicit null check is made; null matches no case label and goes to default, so it
        /// throws like an unknown kind.
        /// </summary>
        public static aaffp Parse(string value) {
            string text = value;
            switch (text) {
            case "Email":
                return aaffp.xhqjz;
            case "Meetings":
                return aaffp.ffttm;
            case "Tasks":
                return aaffp.uwfaf;
            case "Notes":
                return aaffp.mbhjv;
            case "Docs":
                return aaffp.ijrsh;
            case "Journals":
                return aaffp.bwgue;
            // "Contacts" here returns aaffp.nvyfz; the same word maps to members of other types in
            // other parsers.
            case "Contacts":
                return aaffp.nvyfz;
            // Labels keep their own casing, such as "Im" and "Rssfeeds"; "IM" or "RssFeeds" would
            // not match.
            case "Im":
                return aaffp.wxpqo;
            case "Voicemail":
                return aaffp.fobxl;
            case "Faxes":
                return aaffp.dnbou;
            case "Posts":
                return aaffp.xwgqj;
            case "Rssfeeds":
                return aaffp.ookbe;
            // Also taken for the empty string and for singular forms such as "Task".
            default:
                throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'SearchItemKindType\'.", value));
            }
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
