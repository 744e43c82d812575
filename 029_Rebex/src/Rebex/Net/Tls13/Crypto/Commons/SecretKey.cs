/*
 * Wraps secret bytes as a read-only span and serves as the common type between the key schedule
 * and the HKDF types, converting to and from PseudoRandomKey and from OutputKeyingMaterial. The
 * constructor rejects an empty span, so a valid key has at least one byte. A default instance has
 * an empty value and IsValid false, and the outgoing conversions call CheckAllocated to throw for
 * it.
 */
using Rebex.Security.Cryptography;
using System;

namespace Rebex.Net.Tls13.Crypto.Commons
{
	/// <summary>
	/// Encapsulates shared secret.
	/// </summary>
	internal readonly struct SecretKey : IEquatable<SecretKey>
	{
		public SecretKey(ReadOnlySpan<byte> secret)
		{
			// An empty span is reported as ArgumentNullException, not ArgumentException.
			if (secret.IsEmpty)
			{
				throw new ArgumentNullException(nameof(secret));
			}

			m_value = secret;
			m_isValid = true;
		}

		/// <summary>
		/// Flag determining if secret key has been allocated.
		/// </summary>
		public bool IsValid => m_isValid;

		/// <summary>
		/// Gets the underlying value.
		/// </summary>
		public ReadOnlySpan<byte> Value => m_value;

		/// <summary>
		/// Checks if current secret key has been defined.
		/// </summary>
		public void CheckAllocated()
		{
			if (!IsValid)
			{
				ThrowHelpers.ThrowIfNotDefined<SecretKey>();
			}
		}

		/// <inheritdoc />
		public bool Equals(SecretKey other)
		{
			// Compares contents, so two keys over different buffers with equal bytes are equal.
			return Value.SequenceEqual(other.Value);
		}

		public override bool Equals(object? obj)
		{
			return ReferenceEquals(null, obj) is not true && obj is SecretKey other && Equals(other);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = 17;
				foreach (byte b in Value)
				{
					hashCode = hashCode * 31 + b;
				}

				return hashCode;
			}
		}

		public static implicit operator ReadOnlySpan<byte>(SecretKey secret)
		{
			secret.CheckAllocated();
			return secret.Value;
		}

		public static implicit operator PseudoRandomKey(SecretKey secret)
		{
			secret.CheckAllocated();
			return new PseudoRandomKey(secret.Value);
		}

		public static implicit operator SecretKey(PseudoRandomKey pseudoRandomKey)
		{
			// Goes through the constructor, so an empty pseudo-random key throws here.
			return new SecretKey(pseudoRandomKey.Value);
		}

		public static implicit operator SecretKey(OutputKeyingMaterial outputKeyingMaterial)
		{
			return new SecretKey(outputKeyingMaterial.Value);
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return $"Value: {m_value}";
		}

		#region Fields

		private readonly ReadOnlySpan<byte> m_value;

		private readonly bool m_isValid;

		#endregion
	}
}
