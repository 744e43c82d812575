/*
 * A value type holding the X and Y coordinate bytes of an elliptic curve point in uncompressed
 * form; the constructor requires both to be non-empty. LegacyForm is the same constant 4 for every
 * instance. HasValue marks instances built through the constructor rather than default ones.
 */
using System;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    ///     Represents an uncompressed elliptic curve point.
    /// </summary>
    internal struct UncompressedPointRepresentation : IEquatable<UncompressedPointRepresentation>
    {
        /// <summary>
        ///     Creates a point from its coordinates.
        /// </summary>
        public UncompressedPointRepresentation(FixedList<byte> x, FixedList<byte> y)
        {
            // Assigning default first sets every field so the properties can be assigned; an empty
            // coordinate throws ArgumentNullException rather than ArgumentException.
            this = default(UncompressedPointRepresentation);
            if (x.IsNullOrEmpty)
                throw new ArgumentNullException(nameof(x));
            if (y.IsNullOrEmpty)
                throw new ArgumentNullException(nameof(y));

            X = x;
            Y = y;
            HasValue = true;
        }

        /// <summary>
        ///     Determines whether this instance is different than <c>default</c>.
        /// </summary>
        public bool HasValue { get; private set; }

        /// <summary>
        ///     The legacy form byte of an uncompressed point.
        /// </summary>
        public byte LegacyForm => 4;

        /// <summary>
        ///     X coordinate.
        /// </summary>
        public FixedList<byte> X { get; private set; }

        /// <summary>
        ///     Y coordinate.
        /// </summary>
        public FixedList<byte> Y { get; private set; }

        /// <inheritdoc />
        public bool Equals(UncompressedPointRepresentation other)
        {
            // HasValue is compared, so a default point never equals a constructed one; the
            // coordinates are compared with FixedList equality.
            return HasValue == other.HasValue && X.Equals(other.X) && Y.Equals(other.Y);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is UncompressedPointRepresentation && Equals((UncompressedPointRepresentation) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // Combines HasValue, X and Y with multiply-and-XOR, wrapping on overflow.
                var hashCode = HasValue.GetHashCode();
                hashCode = (hashCode * 397) ^ X.GetHashCode();
                hashCode = (hashCode * 397) ^ Y.GetHashCode();
                return hashCode;
            }
        }
    }
}
