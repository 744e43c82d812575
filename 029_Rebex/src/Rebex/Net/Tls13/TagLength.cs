using System;
using System.Runtime.CompilerServices;

namespace Rebex.Net.Tls13
{
    /// <summary>
    ///  Prevents accidental mismatch between actual value of length of the tag and the value itself. Very simple wrapper.
    /// </summary>
    internal struct TagLength : IEquatable<TagLength>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TagLength"/> structure.
        /// </summary>
        /// <param name="value">Integral value representing the length in bytes.</param>
        public TagLength(int value)
        {
            // No range check is made; any int is accepted, and AuthTag relies on it matching the
            // storage length.
            Value = value;
        }

        public int Value
        {
            get;
            private set;
        }

        /// <summary>
        /// Implicit conversion lets TagLength be compared directly with int lengths, as AuthTag
        /// does with value.Length.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static implicit operator int(TagLength @this)
        {
            return @this.Value;
        }

        /// <inheritdoc />
        public bool Equals(TagLength other)
        {
            return Value == other.Value;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is TagLength tagLength && Equals(tagLength);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return Value;
        }
    }
}
