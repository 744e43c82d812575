/*
 * Holds a binder secret as a SecretKey plus the hash size its length must equal, and rejects any
 * key whose byte count differs. The validity flag is set only at the end of the constructor.
 * Default instances therefore stay invalid, and both implicit conversions, to SecretKey and to a
 * byte span, throw through CheckIfDefined rather than yield an empty value.
 */
using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.Crypto.Commons
{
	/// <summary>
	/// Represents a binder secret.
	/// </summary>
	internal readonly struct BinderSecret : IEquatable<BinderSecret>
	{
		public BinderSecret(SecretKey secret, HashSize secretHashSize)
		{
			secret.CheckAllocated();
			secretHashSize.CheckIfDefined();

			m_secret = secret;
			m_secretHashSize = secretHashSize;

			// A 32-byte key with a hash size of 32 passes; any other length throws
			// ArgumentException naming the parameter.
			if (secret.Value.Length != (int) secretHashSize)
			{
				throw new ArgumentException(nameof(secret));
			}

			m_isValid = true;
		}

		public bool IsValid => m_isValid;

		/// <summary>
		/// Checks if current secret has been defined.
		/// </summary>
		public void CheckIfDefined()
		{
			if (!IsValid)
			{
				ThrowHelpers.ThrowIfNotDefined<BinderSecret>();
			}
		}

		public ReadOnlySpan<byte> Value => m_secret.Value;
		public HashSize SecretHashSize => m_secretHashSize;

		/// <inheritdoc />
		public bool Equals(BinderSecret other)
		{
			return m_secret.Equals(other.m_secret) && m_secretHashSize.Equals(other.m_secretHashSize);
		}

		/// <inheritdoc />
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(null, obj) is not true && obj is BinderSecret other && Equals(other);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			unchecked
			{
				// Combines the key hash and the size hash with a 397 multiplier; unchecked lets
				// the product wrap instead of throwing on overflow.
				return (m_secret.GetHashCode() * 397) ^ m_secretHashSize.GetHashCode();
			}
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return $"BinderSecret: HashHashSizeInBytes: {m_secretHashSize}, Secret: {m_secret}";
		}

		public static implicit operator SecretKey(BinderSecret binderSecret)
		{
			binderSecret.CheckIfDefined();

			return binderSecret.m_secret;
		}

		public static implicit operator ReadOnlySpan<byte>(BinderSecret binderSecret)
		{
			binderSecret.CheckIfDefined();

			return binderSecret.Value;
		}

		#region Fields

		private readonly SecretKey m_secret;

		private readonly HashSize m_secretHashSize;

		private readonly bool m_isValid;

		#endregion
	}
}
