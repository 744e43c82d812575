/*
 * Turns a string into its ihstp value through a lazily built, case-sensitive table of indices and
 * a switch on the index. Null or unknown text throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;

namespace rtuin
{
    /// <summary>
    /// Converter from string to ViewFilterType.
    /// </summary>
    internal class ViewFilterTypeFromStringTypeConverter
    {
        /// <summary>
        /// Holds the ten accepted strings with positions 0 to 9. It is null until the first call
        /// fills it, and every later call reuses it.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, int> valueIndices;


        /// <summary>
        /// Converts the given string to the matching value of ViewFilterType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A ViewFilterType value.</returns>
        public static ihstp FromString(string value)
        {
            if(valueIndices == null)
            {
                 // Ordinal comparison keeps "Clutter" and "NoClutter" as separate exact keys and
                 // rejects differently cased input such as "unread".
                 valueIndices = new System.Collections.Generic.Dictionary<string, int>(10, StringComparer.Ordinal)
                {
                    {"All" , 0 },
                    {"Flagged" , 1 },
                    {"HasAttachment" , 2 },
                    {"ToOrCcMe" , 3 },
                    {"Unread" , 4 },
                    {"TaskActive" , 5 },
                    {"TaskOverdue" , 6 },
                    {"TaskCompleted" , 7 },
                    {"NoClutter" , 8 },
                    {"Clutter" , 9 }
                };
            }

            int index;
            // The null test guards TryGetValue, which would throw ArgumentNullException on a null
            // key. Both null and unknown strings reach the throw below.
            if(value != null && valueIndices.TryGetValue(value, out index))
            {
                // Example: "ToOrCcMe" yields index 3 and returns ihstp.ofwer.
                switch(index)
                {
                    case 0:
                        return ihstp.zpknv;

                    case 1:
                        return ihstp.jwmcl;

                    case 2:
                        return ihstp.odjse;

                    case 3:
                        return ihstp.ofwer;

                    case 4:
                        return ihstp.yrrlw;

                    case 5:
                        return ihstp.akeel;

                    case 6:
                        return ihstp.ziwpv;

                    case 7:
                        return ihstp.cqagl;

                    case 8:
                        return ihstp.dlful;

                    case 9:
                        return ihstp.rqbkn;
                }
            }

            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ViewFilterType'.", value));
        }
    }
}
