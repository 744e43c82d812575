/*
 * Wraps a non-negative hash length in a value type that also records whether it was built through
 * its constructor, so a default instance can be told apart by IsValid. It converts implicitly to
 * int, and it compares and hashes by Value alone.
 */
using System;

namespace swhhl
{
	
    internal struct HashLength : IEquatable<HashLength>
    {
        
        /// <summary>
        /// Negative values throw ArgumentException, while zero is accepted as a valid length.
        /// Chaining to this() zeroes the auto-property backing fields before they are assigned.
        /// </summary>
        public HashLength(int value)
            : this()
        {
            if (value < 0)
                throw new ArgumentException("value");

            this.Value = value;
            this.IsValid = true;
        }

        
        public bool IsValid { get; private set; }
        
        public int Value { get; private set; }

        
        public static implicit operator int(HashLength @this)
        {
            return @this.Value;
        }

        
        /// <summary>
        /// Only Value is compared, so a default instance and new HashLength(0) are equal even
        /// though only the second has IsValid set.
        /// </summary>
        public bool Equals(HashLength other)
        {
            return Value == other.Value;
        }

        
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is HashLength && Equals((HashLength)obj);
        }

        
        public override int GetHashCode()
        {
            return this.Value;
        }

        
        /// <summary>
        /// Only a default instance, whose IsValid is false, reaches tvosq.zsael.
        /// </summary>
        public void EnsureValid()
        {
            if (!this.IsValid)
                tvosq.zsael<HashLength>();
        }

        
        public static bool operator ==(HashLength left, HashLength right)
        {
            return left.Equals(right);
        }

        
        public static bool operator !=(HashLength left, HashLength right)
        {
            return !left.Equals(right);
        }

        
        public override string ToString()
        {
            return uaoox.srcms("Value: {0}", this.Value);
        }
    }
}
