using System;

namespace Rebex.Net.Tls13.Internal
{
    /// <summary>
    /// Key length in bits. The default value is unassigned and reports Unspecified (-1).
    /// </summary>
    internal struct KeyLength : IEquatable<KeyLength>
    {
        public const int Unspecified = -1;

        /// <summary>
        /// Contains the key length in bits.
        /// </summary>
        /// <remarks>
        /// A value is valid if and only if <see cref="IsAssigned"/> has been set to <c>true</c> prior to using this one.
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage( "StyleCop.CSharp.OrderingRules", "SA1202:ElementsMustBeOrderedByAccess", Justification = "Private fields shall be first." )]
        [HideFromDebugger]
        private int m_InBits;

        /// <summary>
        /// Determines whether the key length has been assigned.
        /// </summary>
        private bool m_wasAssigned;

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyLength"/> structure.
        /// </summary>
		/// <param name="keySizeInBits">The key size in bits. Has to be positive value.</param>
		/// <exception cref="T:System.ArgumentOutOfRangeException"><paramref name="keySizeInBits"/> is less or equal than <c>zero</c>.</exception>
		public KeyLength( int keySizeInBits )
        {
            this = default;

            if( keySizeInBits <= 0 )
            {
                throw new System.ArgumentOutOfRangeException( nameof( keySizeInBits ) );
            }

            m_InBits = keySizeInBits;
            IsAssigned = true;
        }

        /// <summary>
        /// Gets a value indicating whether the key length was assigned.
        /// </summary>
        public bool IsAssigned
        {
            readonly get => m_wasAssigned;
            private set => m_wasAssigned = value;
        }

        /// <summary>
        /// Key size in bits.
        /// </summary>
        /// <value>
        /// Number of bits in the symmetric key or <see cref="Unspecified"/> if <see cref="IsAssigned"/> is <c>false</c>.
        /// </value>
        public int SizeInBits
        {
            get => IsAssigned == false ? Unspecified : m_InBits;
        }

        /// <summary>
        /// Key size in bytes.
        /// </summary>
        /// <value>
        /// Number of bytes in the symmetric key or <see cref="Unspecified"/> if <see cref="IsAssigned"/> is <c>false</c>.
        /// </value>
        public int SizeInBytes => IsAssigned == false ? Unspecified : m_InBits / 8;

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public bool Equals( KeyLength other )
        {
            // Lengths are compared through SizeInBits, so two unassigned values are equal. An
            // assigned length is never -1, because the constructor rejects values of zero or less.
            return this.SizeInBits == other.SizeInBits;
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals( object obj )
        {
            if( obj == null )
            {
                return false;
            }

            return obj is KeyLength && Equals( (KeyLength)obj );
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            return this.SizeInBits;
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns><c>true</c> if both operands are equal; otherwise <c>false</c></returns>
        public static bool operator ==( KeyLength left, KeyLength right )
        {
            return left.Equals( right );
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns><c>true</c> if both operands are different; otherwise <c>false</c></returns>
        public static bool operator !=( KeyLength left, KeyLength right )
        {
            return !left.Equals( right );
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="KeyLength"/> to <see cref="int"/>.
        /// </summary>
        /// <param name="this">Instance of <see cref="KeyLength"/>.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator int( KeyLength @this )
        {
            return @this.SizeInBits;
        }
    }
}
