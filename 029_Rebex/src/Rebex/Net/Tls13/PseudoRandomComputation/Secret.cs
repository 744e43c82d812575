/*
 * Wraps a non-empty byte view as the common secret type that the hash-sized wrappers in this
 * namespace hold. Conversions to and from PseudoRandomKey, and from OutputKeyingMaterial, all pass
 * through the constructor or the validity check.
 */
using System;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
	internal struct Secret : IEquatable<Secret>
	{
		[ReadOnlyField] private ArrayView<byte> _value;
		[ReadOnlyField] private bool _isValid;

		public Secret(ArrayView<byte> secret)
		{
			this = default;

			// An empty view is rejected with ArgumentNullException, so a valid Secret has at least
			// one byte.
			if (secret.IsEmpty)
				throw new ArgumentNullException(nameof(secret));

			_value = secret;
			_isValid = true;
		}

		public bool IsValid => _isValid;

		public ArrayView<byte> Value => _value;

		public void ThrowIfNotValid()
		{
			if (IsValid == false)
				Tls13Tools.ThrowObjectIsNotValid<Secret>();
		}

		public bool Equals(Secret other)
		{
			// Equality and hash code rely on ArrayView<byte> equality of the wrapped view.
			return Value.Equals(other.Value);
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;

			return obj is Secret && Equals((Secret)obj);
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public static implicit operator ArrayView<byte>(Secret secret)
		{
			secret.ThrowIfNotValid();
			return secret.Value;
		}

		public static implicit operator PseudoRandomKey(Secret secret)
		{
			secret.ThrowIfNotValid();
			return new PseudoRandomKey(secret.Value);
		}

		public static implicit operator Secret(PseudoRandomKey pseudoRandomKey)
		{
			// This goes through the constructor, so an empty key throws here instead of producing
			// an invalid Secret.
			return new Secret(pseudoRandomKey.Key);
		}

		public static implicit operator Secret(OutputKeyingMaterial outputKeyingMaterial)
		{
			return new Secret(outputKeyingMaterial.Key);
		}

		public override string ToString()
		{
			return StringUtil.Format("Value: {0}", _value);
		}
	}
}
