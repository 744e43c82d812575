/*
 * Pairs an item with a key taken from it, and bases equality and hashing on the key alone. An
 * entry built from a bare key therefore matches any full entry with the same key in list searches
 * or hashed lookups.
 */
using System;
using System.Collections.Generic;

namespace cwyxj
{
    internal struct KeyedEntry : IEquatable<KeyedEntry>
    {
        [icozk]
        bbcao<ifemb> item;

        [icozk]
        fzulx key;

        public KeyedEntry(ifemb value)
        {
            item = (bbcao<ifemb>)value;
            key = value.exjtz.incmt;
        }

        /// <summary>
        /// Builds a key-only entry whose item is bbcao&lt;ifemb&gt;.mlzyb, so it can serve as a
        /// lookup probe.
        /// </summary>
        public KeyedEntry(fzulx value)
        {
            item = bbcao<ifemb>.mlzyb;
            key = value;
        }

        public fzulx Key
        {
            get
            {
                return key;
            }
        }

        public bbcao<ifemb> Item
        {
            get
            {
                return item;
            }
        }

        /// <summary>
        /// Items are ignored, so entries with equal keys but different items compare equal.
        /// </summary>
        public bool Equals(KeyedEntry other)
        {
            return EqualityComparer<fzulx>.Default.Equals(key, other.key);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            return obj is KeyedEntry && Equals((KeyedEntry)obj);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<fzulx>.Default.GetHashCode(key);
        }
    }
}
