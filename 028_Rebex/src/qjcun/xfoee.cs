/*
 * Converts between protocol arrays and semicolon-separated text using a fixed, case-insensitive
 * name table. sqbvr parses text into protocols, rtsqu lists every known name and marks the
 * selected ones, and famjv builds a prefixed listing of an array.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace qjcun
{
    static class xfoee
    {
        /// <summary>
        /// Holds four of the table's five protocols; haaym is left out.
        /// </summary>
        public static readonly vrvcr[] ppqce = new vrvcr[]
    {
        vrvcr.jrwxb, vrvcr.igmek, vrvcr.dtdip, vrvcr.cifet
    };
        private static readonly Dictionary<string, vrvcr> protocolsByName = new Dictionary<string, vrvcr>(StringComparer.OrdinalIgnoreCase)
    {
        { bt.cj(23950), vrvcr.jrwxb },
        { bt.cj(23957), vrvcr.igmek },
        { bt.cj(23954), vrvcr.dtdip },
        { bt.cj(23963), vrvcr.haaym },
        { bt.cj(23906), vrvcr.cifet }
    };

        public static vrvcr[] sqbvr(string text)
        {
            List<vrvcr> result = new List<vrvcr>();

            // Each part must match a table key exactly apart from case, so empty parts (such as
            // after a trailing ';'), surrounding spaces and unknown names are dropped, and null
            // text throws.
            string[] parts = text.Split(';');

            for (int i = 0; i < parts.Length; i++)
            {
                string name = parts[i];
                vrvcr protocol;
                if (protocolsByName.TryGetValue(name, out protocol))
                {
                    result.Add(protocol);
                }
            }
            return result.ToArray();
        }

        public static string rtsqu(vrvcr[] selected)
        {
            StringBuilder result = new StringBuilder();

            // Every table entry is written, selected or not, each followed by ';', so a selected
            // name appears as its key, then '*', then ';'.
            foreach (KeyValuePair<string, vrvcr> entry in protocolsByName)
            {
                result.Append(entry.Key);

                if (Array.IndexOf(selected, entry.Value) >= 0)
                {
                    result.Append('*');
                }
                result.Append(';');
            }
            return result.ToString();
        }

        public static string famjv(vrvcr[] protocols)
        {
            StringBuilder result = new StringBuilder(bt.cj(23940));

            // The space after the prefix is added only when at least one protocol follows.
            if (protocols.Length != 0)
            {
                result.Append(' ');
            }
            foreach (vrvcr protocol in protocols)
            {
                // Appends the enum value's own name, not the table key.
                result.Append(protocol);
                result.Append(';');
            }
            return result.ToString();
        }

    }
}
