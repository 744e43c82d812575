using System;
using System.Runtime.CompilerServices;

namespace niwbg
{
    /// <summary>
    /// Tag size (Tag Length).
    /// </summary>
    internal struct ddkfo : IEquatable<ddkfo>
    {
        /// <summary>
        /// Represents the tag size (number of bytes in the tag).
        /// </summary>
        /// <returns>The tag size.</returns>
        public int nonbv { get; private set; }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public ddkfo(int value) : this() => nonbv = value;

        /// <summary>
        /// Lets a tag size be used directly wherever an int is expected, as in the length check in
        /// slwuc.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static implicit operator int(ddkfo @this) => @this.nonbv;

        #region Equals() and GetHashCode() implementation

        public bool Equals(ddkfo other)
        {
            // Equality depends only on the byte count, and the hash code is the count itself, so
            // the two stay consistent.
            return nonbv == other.nonbv;
        }

        public override bool Equals(object obj) => obj is ddkfo other && Equals(other);

        public override int GetHashCode() => nonbv;

        #endregion
    }
}
