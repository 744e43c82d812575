using System;

namespace Rebex.Net.Tls13.CryptoServices
{
    /// <summary>
    /// Wraps a non-negative integer together with a flag indicating whether it has been initialized.
    /// </summary>
    internal struct ValidatedInt32 : IEquatable<ValidatedInt32>
    {
        /// <summary>
        /// Only this constructor sets IsInitialized; default(ValidatedInt32) has Value 0 and
        /// IsInitialized false.
        /// </summary>
        public ValidatedInt32(int value)
            : this()
        {
            // Negative values are rejected; zero is accepted and counts as initialized.
            if (value < 0)
                throw new ArgumentException("value");

            Value = value;
            IsInitialized = true;
        }

        /// <summary>
        /// Gets a flag indicating whether the value has been initialized.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Gets the wrapped value.
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// Provides an implicit cast to <see cref="int"/>.
        /// </summary>
        /// <param name="this">The object to convert to an <see cref="int"/> value.</param>
        public static implicit operator int(ValidatedInt32 @this)
        {
            return @this.Value;
        }

        /// <summary>
        /// Only Value is compared, so default(ValidatedInt32) equals new ValidatedInt32(0) even
        /// though only the second is initialized.
        /// </summary>
        public bool Equals(ValidatedInt32 other)
        {
            return Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            return obj is ValidatedInt32 && Equals((ValidatedInt32)obj);
        }

        public override int GetHashCode()
        {
            // The value itself is the hash code; it matches Equals because both use Value only.
            return Value;
        }

        /// <summary>
        /// Throws if the value has not been initialized.
        /// </summary>
        public void VerifyInitialized()
        {
            // Call this before trusting Value, because the implicit int cast does not check
            // initialization.
            if (!IsInitialized)
                ThrowHelper.ThrowNotInitialized<ValidatedInt32>();
        }

        public static bool operator ==(ValidatedInt32 left, ValidatedInt32 right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ValidatedInt32 left, ValidatedInt32 right)
        {
            return !left.Equals(right);
        }

        public override string ToString()
        {
            return SR.Format("Value: {0}", Value);
        }
    }
}
