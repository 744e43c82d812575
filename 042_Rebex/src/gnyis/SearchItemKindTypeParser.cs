/*
 * Converts twelve item-kind strings into ghpad members through an exact switch.
 */
using System;

namespace gnyis
{
    internal class SearchItemKindTypeParser
    {
        public static ghpad Parse(string value)
        {
            switch (value)
            {
                case "Email":
                    return ghpad.xaiqg;
                case "Meetings":
                    return ghpad.bkweu;
                case "Tasks":
                    return ghpad.wyxse;
                case "Notes":
                    return ghpad.ekegh;
                case "Docs":
                    return ghpad.puitc;
                case "Journals":
                    return ghpad.oxzkf;
                case "Contacts":
                    return ghpad.nzgjg;
                // Keys use exactly the casing shown: "Im" matches but "IM" does not. "Rssfeeds"
                // needs a lowercase "f", so "RssFeeds" throws.
                case "Im":
                    return ghpad.obnih;
                case "Voicemail":
                    return ghpad.fopvn;
                case "Faxes":
                    return ghpad.wuqgx;
                case "Posts":
                    return ghpad.vzutw;
                case "Rssfeeds":
                    return ghpad.oambm;
                // An unmatched kind is not skipped or mapped to a general member. The method
                // throws, with the value passed to gliwq.golsa for the message.
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'SearchItemKindType'.", value));
            }
        }
    }
}
