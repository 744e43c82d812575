using System;

namespace przdo
{
    /// <summary>
    /// Pair of byte blocks with a flag that is true only after the constructor has checked both
    /// blocks.
    /// </summary>
    internal struct tsvbt : IEquatable<tsvbt>
    {
        private bool isSet;
        private grzng<byte> first;
        private grzng<byte> second;

        public tsvbt(grzng<byte> first, grzng<byte> second)
        {
            // Clears every field first so properties can be assigned before the constructor ends.
            this = default(tsvbt);
            if (first.kmqvk)
            {
                throw new ArgumentNullException(gp.he(37794));
            }

            if (second.kmqvk)
            {
                throw new ArgumentNullException(gp.he(37820));
            }

            gaygx = first;
            sgyaw = second;
            lijrt = true;
        }

        public bool lijrt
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

        /// <summary>
        /// Always 4, whatever the blocks hold.
        /// </summary>
        public byte lhohe
        {
            get
            {
                return 4;
            }
        }

        public grzng<byte> gaygx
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

        public grzng<byte> sgyaw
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

        /// <summary>
        /// Both defaults compare equal; a set pair never equals an unset one.
        /// </summary>
        public bool Equals(tsvbt other)
        {
            return lijrt == other.lijrt && gaygx.Equals(other.gaygx) && sgyaw.Equals(other.sgyaw);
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
            return (lijrt.GetHashCode() * 397 ^ gaygx.GetHashCode()) * 397 ^ sgyaw.GetHashCode();
        }
    }
}
