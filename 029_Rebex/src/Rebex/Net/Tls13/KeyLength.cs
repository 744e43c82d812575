using System;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Prevents accidental mismatch between actual value of length of the AEAD key and the value itself. Very simple wrapper.
    /// </summary>
    internal struct KeyLength : IEquatable<KeyLength>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KeyLength"/> structure.
        /// </summary>
        /// <param name="value">Integral value representing the length in bytes.</param>
        public KeyLength(int value)
        {
            // No range check is made; zero or negative values are accepted as given.
            Value = value;
        }

        public int Value
        {
            get;
            private set;
        }

        public static implicit operator int(KeyLength @this)
        {
            return @this.Value;
        }

        /// <inheritdoc />
        public bool Equals(KeyLength other)
        {
            return Value.Equals(other.Value);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is KeyLength keyLength && Equals(keyLength);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash is the length itself, consistent with equality on Value alone.
            return Value;
        }
    }
}
