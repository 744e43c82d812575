using System;
using System.Runtime.CompilerServices;

namespace niwbg
{
    /// <summary>
    /// Tag size (Tag Length).
    /// </summary>
    internal struct AuthTagSizeInBytes : IEquatable<AuthTagSizeInBytes>
    {
        /// <summary>
        /// Represents the tag size (number of bytes in the tag).
        /// </summary>
        /// <returns>The tag size.</returns>
        public int Value { get; private set; }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public AuthTagSizeInBytes(int value) : this() => Value = value;

        /// <summary>
        /// Lets a tag size be used directly wherever an int is expected, as in the length check in
        /// slwuc.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static implicit operator int(AuthTagSizeInBytes @this) => @this.Value;

        #region Equals() and GetHashCode() implementation

        public bool Equals(AuthTagSizeInBytes other)
        {
            // Equality depends only on the byte count, and the hash code is the count itself, so
            // the two stay consistent.
            return Value == other.Value;
        }

        public override bool Equals(object obj) => obj is AuthTagSizeInBytes other && Equals(other);

        public override int GetHashCode() => Value;

        #endregion
    }
}
