/*
 * Pairs a qqrrb item with a benly key, taken from the item's lopxt.nojqc or given directly.
 * Equality and hashing use the key alone, so entries with the same key count as duplicates in
 * hash-based collections.
 */
using System;
using System.Collections.Generic;

namespace evzpv
{
    internal struct KeyedEntry : IEquatable<KeyedEntry>
    {
        [pzysp]
        private liren<qqrrb> item;
        [pzysp]
        private benly key;

        public KeyedEntry(qqrrb value)
        {
            item = value;
            key = value.lopxt.nojqc;
        }

        /// <summary>
        /// Builds a key-only entry with item set to liren&lt;qqrrb&gt;.pmesn; because equality
        /// ignores item, it equals any entry holding the same key.
        /// </summary>
        public KeyedEntry(benly value)
        {
            item = liren<qqrrb>.pmesn;
            key = value;
        }

        public benly Key => key;

        public liren<qqrrb> Item => item;

        public bool Equals(KeyedEntry other)
        {
            return EqualityComparer<benly>.Default.Equals(key, other.key);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is KeyedEntry && this.Equals((KeyedEntry)obj);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<benly>.Default.GetHashCode(key);
        }
    }
}
