/*
 * Holds a Secret checked against a hash size and converts back to Secret or ArrayView<byte> only
 * when it was built through the constructor. Empty creates an instance for a given algorithm from
 * that algorithm's size placeholder, so callers get a correctly sized value without supplying
 * bytes themselves.
 */
using System;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
	internal struct PreBaseSecret : IEquatable<PreBaseSecret>
	{
		[ReadOnlyField] private Secret _secret;
		[ReadOnlyField] private HashSizeInBytes _hashSizeInBytes;
		[ReadOnlyField] private bool _isValid;

		public PreBaseSecret(Secret secret, HashSizeInBytes hashSizeInBytes)
		{
			secret.ThrowIfNotValid();
			hashSizeInBytes.ThrowIfNotValid();

			_secret = secret;
			_hashSizeInBytes = hashSizeInBytes;

			// The secret length must equal the hash size: a 32-byte secret with hash size 32 is
			// accepted, and anything else throws ArgumentException.
			if (secret.Value.Count != (int)hashSizeInBytes)
				throw new ArgumentException(nameof(secret));

			_isValid = true;
		}

		public bool IsValid => _isValid;

		public void ThrowIfNotValid()
		{
			if (IsValid == false)
				Tls13Tools.ThrowObjectIsNotValid<PreBaseSecret>();
		}

		public ArrayView<byte> Value => _secret.Value;

		public HashSizeInBytes HashSizeInBytes => _hashSizeInBytes;

		public bool Equals(PreBaseSecret other)
		{
			// Both the wrapped secret and the hash size have to match for equality; _isValid is
			// left out.
			return _secret.Equals(other._secret) &&
			       _hashSizeInBytes.Equals(other._hashSizeInBytes);
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;

			return obj is PreBaseSecret && Equals((PreBaseSecret)obj);
		}

		public override int GetHashCode()
		{
			// unchecked lets the hash combination overflow silently.
			unchecked
			{
				return (_secret.GetHashCode() * 397) ^ _hashSizeInBytes.GetHashCode();
			}
		}

		public override string ToString()
		{
			return StringUtil.Format("PreBaseSecret: HashHashSizeInBytes: {0}, Secret: {1}",
									 _hashSizeInBytes, _secret);
		}

		public static implicit operator Secret (PreBaseSecret preBaseSecret)
		{
			preBaseSecret.ThrowIfNotValid();
			return preBaseSecret._secret;
		}

		public static implicit operator ArrayView<byte>(PreBaseSecret preBaseSecret)
		{
			preBaseSecret.ThrowIfNotValid();
			return preBaseSecret.Value;
		}

		public static PreBaseSecret Empty(HashingAlgorithmId hashingAlgorithmId)
		{
			// The placeholder passes through the Secret constructor, so an empty placeholder
			// throws. The length check in the PreBaseSecret constructor then requires the
			// placeholder to be exactly one hash size long.
			var secret = new Secret(hashingAlgorithmId.GetHashSizePlaceholder());
			return new PreBaseSecret(secret, hashingAlgorithmId.GetHashSizeInBytes());
		}
	}
}
