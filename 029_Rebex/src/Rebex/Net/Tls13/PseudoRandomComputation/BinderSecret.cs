/*
 * Wraps a validated Secret together with the hash size it must match. Implicit conversions back to
 * Secret and to ArrayView<byte> refuse a default, never-constructed instance, because only the
 * constructor marks it valid.
 */
using System;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
	internal struct BinderSecret : IEquatable<BinderSecret>
	{
		[ReadOnlyField] private Secret _secret;
		[ReadOnlyField] private HashSizeInBytes _hashSizeInBytes;
		[ReadOnlyField] private bool _isValid;

		public BinderSecret(Secret secret, HashSizeInBytes hashSizeInBytes)
		{
			// Both inputs are validated before any field is set. The secret length must then equal
			// the hash size: for example, 48 bytes for a 48-byte hash. Any mismatch throws
			// ArgumentException.
			secret.ThrowIfNotValid();
			hashSizeInBytes.ThrowIfNotValid();

			_secret = secret;
			_hashSizeInBytes = hashSizeInBytes;

			if (secret.Value.Count != (int)hashSizeInBytes)
				throw new ArgumentException(nameof(secret));

			_isValid = true;
		}

		public bool IsValid => _isValid;

		public void ThrowIfNotValid()
		{
			if (IsValid == false)
				Tls13Tools.ThrowObjectIsNotValid<BinderSecret>();
		}

		public ArrayView<byte> Value => _secret.Value;

		public HashSizeInBytes HashSizeInBytes => _hashSizeInBytes;

		public bool Equals(BinderSecret other)
		{
			// Two instances are equal when their wrapped Secret values and hash sizes match; the
			// validity flag is not compared.
			return _secret.Equals(other._secret) && _hashSizeInBytes.Equals(other._hashSizeInBytes);
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;

			return obj is BinderSecret && Equals((BinderSecret)obj);
		}

		public override int GetHashCode()
		{
			// unchecked lets the 397 multiplier wrap on overflow rather than throw.
			unchecked
			{
				return (_secret.GetHashCode() * 397) ^ _hashSizeInBytes.GetHashCode();
			}
		}

		public override string ToString()
		{
			return StringUtil.Format("BinderSecret: HashHashSizeInBytes: {0}, Secret: {1}",
									 _hashSizeInBytes, _secret);
		}

		public static implicit operator Secret (BinderSecret binderSecret)
		{
			binderSecret.ThrowIfNotValid();
			return binderSecret._secret;
		}

		public static implicit operator ArrayView<byte>(BinderSecret binderSecret)
		{
			binderSecret.ThrowIfNotValid();
			return binderSecret.Value;
		}
	}
}
