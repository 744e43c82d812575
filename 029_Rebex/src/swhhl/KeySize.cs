/*
 * Holds a positive key size in bits and reports it in bits or in whole bytes. A default instance
 * that never went through the constructor reports -1 (InvalidSize). Equality, hashing and the int
 * conversion all use InBits, so every default instance equals every other.
 */
using System;

namespace swhhl
{
	
    internal struct KeySize : IEquatable<KeySize>
    {

        
        /// <summary>
        /// Zero and negative sizes throw ArgumentOutOfRangeException.
        /// </summary>
        public KeySize(int keySizeInBits)
            : this()
        {
            if (keySizeInBits <= 0)
                throw new ArgumentOutOfRangeException("keySizeInBits");

            this.keySizeInBits = keySizeInBits;
            this.IsValid = true;
        }

        
        public bool IsValid { get; private set; }

        
        public int InBits
        {
            
            // The literal -1 here is the same value as InvalidSize.
            get
            {
                if (!this.IsValid)
                    return -1;
                return this.keySizeInBits;
            }
        }

        
        public const int InvalidSize = -1;

        
        /// <summary>
        /// Integer division truncates: 256 bits gives 32 bytes, and 521 bits gives 65.
        /// </summary>
        public int InBytes
        {
            
            get
            {
                if (!this.IsValid)
                    return KeySize.InvalidSize;
                return this.keySizeInBits / 8;
            }
        }

        
        public bool Equals(KeySize other)
        {
            return this.InBits == other.InBits;
        }

        
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is KeySize && Equals((KeySize)obj);
        }

        
        public override int GetHashCode()
        {
            return this.InBits;
        }

        
        public static bool operator ==(KeySize left, KeySize right)
        {
            return left.Equals(right);
        }

        
        public static bool operator !=(KeySize left, KeySize right)
        {
            return !left.Equals(right);
        }

        
        /// <summary>
        /// A default instance converts to -1, not 0.
        /// </summary>
        public static implicit operator int(KeySize @this)
        {
            return @this.InBits;
        }

        [tzqds]
        private readonly int keySizeInBits;
    }
}
