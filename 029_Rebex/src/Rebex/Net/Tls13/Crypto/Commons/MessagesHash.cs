/*
 * Holds a messages hash span together with the algorithm that produced it, and accepts only spans
 * whose length equals that algorithm's hash size. The span is stored without copying its bytes, so
 * the memory must outlive the value. Conversions to a byte span or to a MessagesHashContext check
 * validity first; KeyScheduleFunctions relies on the second of these to turn the hash into HKDF
 * context.
 */
using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.Crypto.Commons
{
	/// <summary>
	/// Represents a hash of all messages available at the current time.
	/// </summary>
	internal readonly struct MessagesHash : IEquatable<MessagesHash>
	{
		public MessagesHash(ReadOnlySpan<byte> hash, HashingAlgorithmId hashingAlgorithmId)
		{
			if (hash.Length != (int) hashingAlgorithmId.GetHashSizeInBytes())
			{
				throw new ArgumentException(nameof(hash));
			}

			m_hash = hash;
			m_hashingAlgorithmId = hashingAlgorithmId;
			m_isValid = true;
		}

		public ReadOnlySpan<byte> Hash => m_hash;

		public int HashSizeInBytes => (int) Hash.Length;

		public bool IsValid => m_isValid;

		public HashingAlgorithmId HashingAlgorithmId => m_hashingAlgorithmId;

		/// <summary>
		/// Checks if current hash has been defined.
		/// </summary>
		public void CheckIfDefined()
		{
			if (!IsValid)
			{
				ThrowHelpers.ThrowIfNotDefined<MessagesHashContext>();
			}
		}

		/// <inheritdoc />
		public bool Equals(MessagesHash other)
		{
			// Only the bytes are compared; the algorithm id plays no part in equality or in the
			// hash code.
			return Hash.SequenceEqual(other.Hash);
		}

		/// <inheritdoc />
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(null, obj) is not true && obj is MessagesHash other && Equals(other);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = 17;
				foreach (byte b in Hash)
				{
					// Example: bytes {1, 2} give 17*31+1 = 528, then 528*31+2 = 16370; longer
					// inputs wrap under unchecked.
					hashCode = hashCode * 31 + b;
				}

				return hashCode;
			}
		}

		public static implicit operator ReadOnlySpan<byte>(MessagesHash messagesHash)
		{
			messagesHash.CheckIfDefined();

			return messagesHash.Hash;
		}

		public static implicit operator MessagesHashContext(MessagesHash messagesHash)
		{
			messagesHash.CheckIfDefined();

			return new MessagesHashContext(messagesHash.Hash);
		}

		#region Fields

		private readonly ReadOnlySpan<byte> m_hash;

		private readonly HashingAlgorithmId m_hashingAlgorithmId;

		private readonly bool m_isValid;

		#endregion
	}
}
