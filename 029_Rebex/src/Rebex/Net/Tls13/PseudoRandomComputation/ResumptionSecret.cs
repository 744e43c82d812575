/*
 * Pairs a Secret with the hash size it must match. Its implicit conversions to Secret and
 * ArrayView<byte> call ThrowIfNotValid, so only a constructed instance can be unwrapped.
 */
using System;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
	internal struct ResumptionSecret : IEquatable<ResumptionSecret>
	{
		[ReadOnlyField] private Secret _secret;
		[ReadOnlyField] private HashSizeInBytes _hasSizeInBytes;
		[ReadOnlyField] private bool _isValid;

		public ResumptionSecret(Secret secret, HashSizeInBytes hasSizeInBytes)
		{
			secret.ThrowIfNotValid();
			hasSizeInBytes.ThrowIfNotValid();

			_secret = secret;
			_hasSizeInBytes = hasSizeInBytes;

			// The length check runs after both inputs are validated: a 48-byte secret needs a hash
			// size of 48, and any other size throws ArgumentException.
			if (secret.Value.Count != (int)hasSizeInBytes)
				throw new ArgumentException(nameof(secret));

			_isValid = true;
		}

		public bool IsValid => _isValid;

		public void ThrowIfNotValid()
		{
			if (IsValid == false)
				Tls13Tools.ThrowObjectIsNotValid<ResumptionSecret>();
		}

		public ArrayView<byte> Value => _secret.Value;

		public HashSizeInBytes HashSizeInBytes => _hasSizeInBytes;

		public bool Equals(ResumptionSecret other)
		{
			// Equality requires the same wrapped secret and the same _hasSizeInBytes.
			return _secret.Equals(other._secret) && _hasSizeInBytes.Equals(other._hasSizeInBytes);
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;

			return obj is ResumptionSecret && Equals((ResumptionSecret)obj);
		}

		public override int GetHashCode()
		{
			// unchecked allows the 397 multiplication to wrap instead of throwing
			// OverflowException.
			unchecked
			{
				return (_secret.GetHashCode() * 397) ^ _hasSizeInBytes.GetHashCode();
			}
		}

		public override string ToString()
		{
			return StringUtil.Format("ResumptionSecret: HashHashSizeInBytes: {0}, Secret: {1}",
									 _hasSizeInBytes, _secret);
		}

		public static implicit operator Secret (ResumptionSecret resumptionSecret)
		{
			resumptionSecret.ThrowIfNotValid();
			return resumptionSecret._secret;
		}

		public static implicit operator ArrayView<byte>(ResumptionSecret resumptionSecret)
		{
			resumptionSecret.ThrowIfNotValid();
			return resumptionSecret.Value;
		}
	}
}
