using System;

namespace Rebex.Net.Tls13.CryptoServices
{
    /// <summary>
    /// Wraps an integer representing the key schedule derivation input length in bytes, or zero for no input.
    /// </summary>
    internal struct KeyDerivationInput : IEquatable<KeyDerivationInput>
    {
        /// <summary>
        /// Only positive sizes are accepted. A Value of zero, meaning no input, comes only from
        /// default(KeyDerivationInput).
        /// </summary>
        public KeyDerivationInput(int sizeInBytes)
            : this()
        {
            // Zero is rejected as well, so new KeyDerivationInput(0) throws. Use default to mean
            // no input.
            if (sizeInBytes <= 0)
                throw new ArgumentOutOfRangeException(nameof(sizeInBytes));

            Value = sizeInBytes;
        }

        /// <summary>
        /// Gets the input length in bytes.
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// Provides an implicit cast to <see cref="int"/>.
        /// </summary>
        /// <param name="this">The object to convert to an <see cref="int"/> value.</param>
        public static implicit operator int(KeyDerivationInput @this)
        {
            return @this.Value;
        }

        public bool Equals(KeyDerivationInput other)
        {
            // Equality and hash both use Value alone, so two inputs with the same byte length are
            // interchangeable as keys.
            return Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            return obj is KeyDerivationInput && Equals((KeyDerivationInput)obj);
        }

        public override int GetHashCode()
        {
            return Value;
        }
        
        public static bool operator ==(KeyDerivationInput left, KeyDerivationInput right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(KeyDerivationInput left, KeyDerivationInput right)
        {
            return !left.Equals(right);
        }
    }
}
