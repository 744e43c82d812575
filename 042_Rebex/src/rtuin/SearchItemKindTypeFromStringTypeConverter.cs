/*
 * Turns a string into its vkthh value by looking up the exact, case-sensitive text in a lazily
 * built table of indices and then switching on the index found. Null strings and strings not in
 * the table end in an InvalidOperationException that names the input.
 */
using System;
using System.Collections.Generic;

namespace rtuin
{
    /// <summary>
    /// Converter from string to SearchItemKindType.
    /// </summary>
    internal class SearchItemKindTypeFromStringTypeConverter
    {
        /// <summary>
        /// Maps each accepted string to a position from 0 to 11, which the switch below turns into
        /// a vkthh value. It stays null until the first call.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, int> valueIndices;


        /// <summary>
        /// Converts the given string to the matching value of SearchItemKindType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A SearchItemKindType value.</returns>
        public static vkthh FromString(string value)
        {
            if(valueIndices == null)
            {
                 // Built with ordinal comparison, so matching is exact and case-sensitive: "Im"
                 // matches, but "IM" or "im" do not.
                 valueIndices = new System.Collections.Generic.Dictionary<string, int>(12, StringComparer.Ordinal)
                {
                    {"Email" , 0 },
                    {"Meetings" , 1 },
                    {"Tasks" , 2 },
                    {"Notes" , 3 },
                    {"Docs" , 4 },
                    {"Journals" , 5 },
                    {"Contacts" , 6 },
                    {"Im" , 7 },
                    {"Voicemail" , 8 },
                    {"Faxes" , 9 },
                    {"Posts" , 10 },
                    {"Rssfeeds" , 11 }
                };
            }

            int index;
            // Null is checked first because a Dictionary lookup with a null key throws
            // ArgumentNullException instead of returning false.
            if(value != null && valueIndices.TryGetValue(value, out index))
            {
                // Example: "Tasks" gives index 2 and returns vkthh.ylptg. An index added to the
                // table without a matching case here falls through to the exception.
                switch(index)
                {
                    case 0:
                        return vkthh.yociv;

                    case 1:
                        return vkthh.xiluw;

                    case 2:
                        return vkthh.ylptg;

                    case 3:
                        return vkthh.brnhr;

                    case 4:
                        return vkthh.ckojl;

                    case 5:
                        return vkthh.timwv;

                    case 6:
                        return vkthh.jnmsb;

                    case 7:
                        return vkthh.sersr;

                    case 8:
                        return vkthh.iqhbq;

                    case 9:
                        return vkthh.aiabn;

                    case 10:
                        return vkthh.qfngl;

                    case 11:
                        return vkthh.dlosp;
                }
            }

            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'SearchItemKindType'.", value));
        }
    }
}
