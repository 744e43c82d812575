/*
 * Wraps a pseudo-random key together with the hash size its length must equal, so a base secret
 * can only be built when the key length matches that size. The constructor checks both inputs and
 * the length, and only then sets the validity flag. A default instance therefore reports IsValid
 * false, and every implicit conversion calls CheckIfDefined first, so it throws instead of handing
 * out an empty key.
 */
using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.Crypto.Commons
{
	/// <summary>
	/// Represents a base secret.
	/// </summary>
	internal readonly struct BaseSecret : IEquatable<BaseSecret>
	{
		public BaseSecret(PseudoRandomKey secret, HashSize secretHashSize)
		{
			secret.CheckDefined();
			secretHashSize.CheckIfDefined();

			m_secret = secret;
			m_secretHashSize = secretHashSize;

			// The int value of the hash size is a byte count that must equal the key length: a
			// hash size of 48 accepts only a 48-byte key, and a 32-byte key throws
			// ArgumentException.
			if (secret.Value.Length != (int) secretHashSize)
			{
				throw new ArgumentException(nameof(secret));
			}

			// Set last, so the flag is true only after every check above has passed.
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
				ThrowHelpers.ThrowIfNotDefined<BaseSecret>();
			}
		}

		public ReadOnlySpan<byte> Value => m_secret.Value;
		public HashSize SecretHashSize => m_secretHashSize;

		/// <inheritdoc />
		public bool Equals(BaseSecret other)
		{
			return m_secret.Equals(other.m_secret) && m_secretHashSize.Equals(other.m_secretHashSize);
		}

		/// <inheritdoc />
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(null, obj) is not true && obj is BaseSecret other && Equals(other);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			unchecked
			{
				return (m_secret.GetHashCode() * 397) ^ m_secretHashSize.GetHashCode();
			}
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return $"BaseSecret: HashHashSizeInBytes: {m_secretHashSize}, Secret: {m_secret}";
		}

		public static implicit operator PseudoRandomKey(BaseSecret baseSecret)
		{
			baseSecret.CheckIfDefined();

			return baseSecret.m_secret;
		}

		public static implicit operator ReadOnlySpan<byte>(BaseSecret baseSecret)
		{
			baseSecret.CheckIfDefined();

			return baseSecret.Value;
		}

		public static implicit operator SecretKey(BaseSecret baseSecret)
		{
			baseSecret.CheckIfDefined();

			return baseSecret.m_secret;
		}

		#region Fields

		private readonly PseudoRandomKey m_secret;

		private readonly HashSize m_secretHashSize;

		private readonly bool m_isValid;

		#endregion
	}
}
