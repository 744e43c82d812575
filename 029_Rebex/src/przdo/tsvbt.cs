/*
 * Pairs two non-empty byte views with an IsSet flag that only the constructor sets, so a default
 * instance reads as unset with empty views. Equality and hashing cover the flag and both views,
 * and lhohe always returns 4.
 */
using System;
using Rebex;

namespace przdo
{
    internal struct tsvbt : IEquatable<tsvbt>
    {
        private bool isSet;
        private ArrayView<byte> first;
        private ArrayView<byte> second;

        public tsvbt(ArrayView<byte> first, ArrayView<byte> second)
        {
            // A struct constructor must assign every field before it calls property setters on
            // this, so the struct is cleared first.
            this = default(tsvbt);
            // Empty views are rejected with ArgumentNullException, which is why IsSet being true
            // means both views are present.
            if (first.IsEmpty)
            {
                throw new ArgumentNullException(gp.he(37794));
            }

            if (second.IsEmpty)
            {
                throw new ArgumentNullException(gp.he(37820));
            }

            First = first;
            Second = second;
            IsSet = true;
        }

        public bool IsSet
        {
            readonly get
            {
                return isSet;
            }
            private set
            {
                isSet = value;
            }
        }

        public byte lhohe
        {
            get
            {
                return 4;
            }
        }

        public ArrayView<byte> First
        {
            readonly get
            {
                return first;
            }
            private set
            {
                first = value;
            }
        }

        public ArrayView<byte> Second
        {
            readonly get
            {
                return second;
            }
            private set
            {
                second = value;
            }
        }

        public bool Equals(tsvbt other)
        {
            return IsSet == other.IsSet && First.Equals(other.First) && Second.Equals(other.Second);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is tsvbt))
            {
                return false;
            }

            return Equals((tsvbt)obj);
        }

        public override int GetHashCode()
        {
            return (IsSet.GetHashCode() * 397 ^ First.GetHashCode()) * 397 ^ Second.GetHashCode();
        }
    }
}
