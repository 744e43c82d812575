/*
 * Wraps a PseudoRandomKey whose byte length must equal a given hash size, and hands it out as a
 * PseudoRandomKey, an ArrayView<byte> or a Secret. Only the constructor sets _isValid. A default,
 * never-constructed instance is therefore invalid, and each implicit conversion throws on it
 * through ThrowIfNotValid.
 */
using System;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
	internal struct BaseSecret : IEquatable<BaseSecret>
	{
		[ReadOnlyField] private PseudoRandomKey _pseudoRandomKey;
		[ReadOnlyField] private HashSizeInBytes _hashSizeInBytes;
		[ReadOnlyField] private bool _isValid;

		public BaseSecret(PseudoRandomKey pseudoRandomKey, HashSizeInBytes hashSizeInBytes)
		{
			pseudoRandomKey.ThrowIfNotValid();
			hashSizeInBytes.ThrowIfNotValid();

			_pseudoRandomKey = pseudoRandomKey;
			_hashSizeInBytes = hashSizeInBytes;

			// The key length must match the hash size exactly: a 32-byte key with a hash size of
			// 32 passes, while a 48-byte key with a hash size of 32 throws ArgumentException.
			if (pseudoRandomKey.Key.Count != (int)hashSizeInBytes)
				throw new ArgumentException("secret");

			_isValid = true;
		}

		public bool IsValid => _isValid;

		public void ThrowIfNotValid()
		{
			if (IsValid == false)
				Tls13Tools.ThrowObjectIsNotValid<BaseSecret>();
		}

		public ArrayView<byte> Value => _pseudoRandomKey.Key;

		public HashSizeInBytes HashSizeInBytes => _hashSizeInBytes;

		public bool Equals(BaseSecret other)
		{
			// Equality compares the wrapped key and the hash size and ignores the validity flag.
			return _pseudoRandomKey.Equals(other._pseudoRandomKey) &&
			       _hashSizeInBytes.Equals(other._hashSizeInBytes);
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;

			return obj is BaseSecret && Equals((BaseSecret) obj);
		}

		public override int GetHashCode()
		{
			// unchecked lets the multiply-by-397 wrap around on overflow instead of throwing.
			unchecked
			{
				return (_pseudoRandomKey.GetHashCode() * 397) ^ _hashSizeInBytes.GetHashCode();
			}
		}

		public override string ToString()
		{
			return StringUtil.Format("BaseSecret: HashHashSizeInBytes: {0}, Secret: {1}",
									 _hashSizeInBytes, _pseudoRandomKey);
		}

		public static implicit operator PseudoRandomKey (BaseSecret baseSecret)
		{
			baseSecret.ThrowIfNotValid();
			return baseSecret._pseudoRandomKey;
		}

		public static implicit operator ArrayView<byte>(BaseSecret baseSecret)
		{
			baseSecret.ThrowIfNotValid();
			return baseSecret.Value;
		}

		public static implicit operator Secret(BaseSecret baseSecret)
		{
			baseSecret.ThrowIfNotValid();
			// This goes through the PseudoRandomKey-to-Secret conversion, which builds a new
			// Secret and throws if the key is empty.
			return (Secret)baseSecret._pseudoRandomKey;
		}
	}
}
