/*
 * Holds an actual and an expected byte view as one immutable value with value equality. The
 * constructor rejects null views and sets a flag that marks an instance as built through it.
 * Equality and hashing combine that flag with both views, so a default instance never equals a
 * constructed one.
 */
using System;

namespace Rebex.Net
{
    /// <summary>
    /// Describes a value pair for comparison purposes.        
    /// </summary>
    internal struct ContentTypeComparer : IEquatable<ContentTypeComparer>
    {
        public ContentTypeComparer(ArrayView<byte> actual, ArrayView<byte> expected)
        {
            // A struct constructor must have every field assigned before the private property
            // setters below can use this, so the whole struct is cleared first.
            this = default;

            if (actual.IsNull)
            {
                throw new ArgumentNullException(nameof(actual));
            }

            if (expected.IsNull)
            {
                throw new ArgumentNullException(nameof(expected));
            }

            Actual = actual;
            Expected = expected;
            // Set only here, so default(ContentTypeComparer) keeps false and stays distinguishable
            // from any constructed pair.
            IsComparer = true;
        }

        private bool isComparer;
        public bool IsComparer
        {
            readonly get => isComparer;
            private set => isComparer = value;
        }

        public byte Type => 4;

        private ArrayView<byte> actual;
        public ArrayView<byte> Actual
        {
            readonly get => actual;
            private set => actual = value;
        }

        private ArrayView<byte> expected;
        public ArrayView<byte> Expected
        {
            readonly get => expected;
            private set => expected = value;
        }

        #region Comparison

        public bool Equals(ContentTypeComparer other)
        {
            // All three parts must match; two pairs with swapped actual and expected views are not
            // equal.
            return IsComparer == other.IsComparer && Actual.Equals(other.Actual) && Expected.Equals(other.Expected);
        }

        public override bool Equals(object obj)
        {
            return obj is not null && obj is ContentTypeComparer comparer && Equals(comparer);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the flag and both view hashes by multiplying by 397 and XOR-ing in the
                // next part; unchecked lets the multiplication wrap instead of throwing.
                var hashCode = IsComparer.GetHashCode();
                hashCode = (hashCode * 397) ^ Actual.GetHashCode();
                hashCode = (hashCode * 397) ^ Expected.GetHashCode();
                return hashCode;
            }
        }

        #endregion Comparison
    }
}
