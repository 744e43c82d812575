/*
 * Orders VkBPd items by the length of CeZLkKZ first, so "ab" comes before "abc". Items of equal
 * length are compared case-insensitively by ordinal, so "a" comes before "B".
 */
using System;
using System.Collections.Generic;

namespace bfJvzi
{
    internal class ItemComparer : IComparer<VkBPd>
    {
        public int Compare(VkBPd x, VkBPd y)
        {
            // Compare key length
            if (x.CeZLkKZ.Length < y.CeZLkKZ.Length)
                return -1;
            else if (x.CeZLkKZ.Length > y.CeZLkKZ.Length)
                return 1;

            // Compare items
            return StringComparer.OrdinalIgnoreCase.Compare(x.CeZLkKZ, y.CeZLkKZ);
        }

        /// <summary>
        /// The single shared instance is created in the static constructor.
        /// </summary>
        private static ItemComparer _instance;
        public static ItemComparer Instance { get { return _instance; } }
        static ItemComparer()
        {
            _instance = new ItemComparer();
        }
    }
}
