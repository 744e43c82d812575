/*
 * Holds a key size in bits and reports it in bits (leeaw) or in bytes (zccyb). Only the
 * constructor marks an instance as set (fefkq). A default instance reports -1 for both sizes, the
 * same value as rwxdi.
 */
using System;

namespace idwzl
{
    internal struct pcvxs : IEquatable<pcvxs>
    {
        public const int rwxdi = -1;

        [oasrs]
        private int sizeInBits;

        public bool fefkq { get; private set; }

        public int leeaw
        {
            get
            {
                if (!fefkq)
                {
                    return -1;
                }

                return sizeInBits;
            }
        }

        public int zccyb
        {
            get
            {
                if (!fefkq)
                {
                    return -1;
                }

                // Integer division truncates: 2048 bits gives 256 bytes, while 12 bits would give
                // 1.
                return sizeInBits / 8;
            }
        }

        /// <summary>
        /// Sizes of zero or less throw, so a set instance always has a positive size.
        /// </summary>
        public pcvxs(int keySizeInBits)
            : this()
        {
            if (keySizeInBits <= 0)
            {
                throw new ArgumentOutOfRangeException("keySizeInBits");
            }

            sizeInBits = keySizeInBits;
            fefkq = true;
        }

        /// <summary>
        /// Equality and the hash code both use leeaw, so every default instance equals every other
        /// one and never equals a set instance. The implicit int conversion also yields leeaw, -1
        /// when unset.
        /// </summary>
        public bool Equals(pcvxs other)
        {
            return leeaw == other.leeaw;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is pcvxs && Equals((pcvxs)obj);
        }

        public override int GetHashCode()
        {
            return leeaw;
        }

        public static bool operator ==(pcvxs left, pcvxs right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(pcvxs left, pcvxs right)
        {
            return !left.Equals(right);
        }

        public static implicit operator int(pcvxs @this)
        {
            return @this.leeaw;
        }
    }
}
