/*
 * Declares thirty-one static lookup tables that each map a string key to an integer. They are
 * shared process-wide through the class, not through any instance. None of them is created or
 * filled here, so whatever code populates them must run before the first lookup.
 */
using System.Collections.Generic;

namespace idwzl {
    internal class Asn1Tables {
        /// <summary>
        /// Each table has no initializer, so it stays null until assigned. Reading one that has not
        /// been assigned throws NullReferenceException. On an assigned table, the indexer throws
        /// KeyNotFoundException for an absent key, so TryGetValue is the call that tolerates
        /// missing keys.
        /// </summary>
        internal static Dictionary<string, int> Table1;

        internal static Dictionary<string, int> Table2;

        internal static Dictionary<string, int> Table3;

        internal static Dictionary<string, int> Table4;

        internal static Dictionary<string, int> Table5;

        internal static Dictionary<string, int> Table6;

        internal static Dictionary<string, int> Table7;

        internal static Dictionary<string, int> Table8;

        internal static Dictionary<string, int> Table9;

        internal static Dictionary<string, int> Table10;

        internal static Dictionary<string, int> Table11;

        internal static Dictionary<string, int> Table12;

        internal static Dictionary<string, int> Table13;

        internal static Dictionary<string, int> Table14;

        internal static Dictionary<string, int> Table15;

        internal static Dictionary<string, int> Table16;

        internal static Dictionary<string, int> Table17;

        internal static Dictionary<string, int> Table18;

        internal static Dictionary<string, int> Table19;

        internal static Dictionary<string, int> Table20;

        internal static Dictionary<string, int> Table21;

        internal static Dictionary<string, int> Table22;

        internal static Dictionary<string, int> Table23;

        internal static Dictionary<string, int> Table24;

        internal static Dictionary<string, int> Table25;

        internal static Dictionary<string, int> Table26;

        internal static Dictionary<string, int> Table27;

        internal static Dictionary<string, int> Table28;

        internal static Dictionary<string, int> Table29;

        internal static Dictionary<string, int> Table30;

        internal static Dictionary<string, int> Table31;
    }
}
