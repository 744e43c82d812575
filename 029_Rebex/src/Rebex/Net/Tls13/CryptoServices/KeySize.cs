/*
 * Represents a key length in bits that is either valid (positive) or invalid (the default value).
 * Accessors and the implicit int conversion return INVALID_KEY_SIZE (-1) for an invalid size in
 * place of throwing. Equality and hashing go through KeySizeInBits, so all invalid sizes compare
 * equal to each other.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal struct KeySize: IEquatable<KeySize>
    {
        public const int INVALID_KEY_SIZE = -1;

        [ReadOnlyField]
        private int _keySizeInBits;

        public KeySize(int keySizeInBits) : this()
        {
            // Only the default struct value is invalid; a constructed KeySize is always positive
            // and valid.
            if(keySizeInBits <= 0) throw new ArgumentOutOfRangeException("keySizeInBits");
            _keySizeInBits = keySizeInBits;
            IsValid = true;
        }

        public bool IsValid { get; private set; }

        public int KeySizeInBits
        {
            get
            {
                if(!IsValid) return INVALID_KEY_SIZE;
                return _keySizeInBits;
            }
        }

        public int KeySizeInBytes
        {
            get
            {
                if (!IsValid) return INVALID_KEY_SIZE;
                // Integer division drops any partial byte: 256 bits gives 32 bytes, 12 bits gives
                // 1.
                return _keySizeInBits/8;
            }
        }

        #region Equals

        public bool Equals(KeySize other)
        {
            // A valid size is always positive and an invalid one reads as -1, so a valid and an
            // invalid KeySize never compare equal.
            return KeySizeInBits == other.KeySizeInBits;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            return obj is KeySize && Equals((KeySize) obj);
        }

        public override int GetHashCode()
        {
            return KeySizeInBits;
        }

        public static bool operator ==(KeySize left, KeySize right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(KeySize left, KeySize right)
        {
            return !left.Equals(right);
        }
        #endregion

        #region Implicit conversions

        public static implicit operator int(KeySize @this)
        {
            return @this.KeySizeInBits;
        }

        #endregion
    }
}
