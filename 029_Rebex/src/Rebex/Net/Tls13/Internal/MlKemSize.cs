using System;

namespace Rebex.Net.Tls13.Internal
{
	/// <summary>
	/// Defines a wrapper of ML-KEM size in bytes.
	/// </summary>
	internal struct MlKemSize : IEquatable<MlKemSize>
	{
		private int m_size;

		/// <summary>
		/// Initializes a new instance of the <see cref="MlKemSize"/> structure.
		/// </summary>
		/// <param name="sizeInBytes">A ML-KEM size in bytes.</param>
		public MlKemSize( int sizeInBytes )
		{
			this = default( MlKemSize );

			if( sizeInBytes <= 0 )
			{
				throw new System.ArgumentOutOfRangeException( nameof( sizeInBytes ) );
			}

			SizeInBytes = sizeInBytes;
		}

		/// <summary>
		/// Gets the ML-KEM size in bytes.
		/// </summary>
		/// <value>
		/// A ML-KEM size in bytes.
		/// </value>
		public int SizeInBytes
		{
			readonly get => m_size;
			private set => m_size = value;
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="MlKemSize"/> to <see cref="int"/>.
		/// </summary>
		/// <param name="thisMlKemSize">The ML-KEM size.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator int( MlKemSize thisMlKemSize )
		{
			return thisMlKemSize.SizeInBytes;
		}

		/// <summary>
		/// Determines whether the specified <see cref="MlKemSize" /> is equal to this instance.
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="MlKemSize" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals( MlKemSize other )
		{
			// Only the byte count is compared.
			return m_size == other.SizeInBytes;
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

			return obj is MlKemSize && Equals( (MlKemSize)obj );
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
		/// </returns>
		public override int GetHashCode()
		{
			return m_size;
		}

		/// <summary>
		/// Implements the operator ==.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns><c>true</c> if both operands are equal; otherwise <c>false</c></returns>
		public static bool operator ==( MlKemSize left, MlKemSize right )
		{
			return left.Equals( right );
		}

		/// <summary>
		/// Implements the operator !=.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns><c>true</c> if both operands are different; otherwise <c>false</c></returns>
		public static bool operator !=( MlKemSize left, MlKemSize right )
		{
			return !left.Equals( right );
		}
	}
}
