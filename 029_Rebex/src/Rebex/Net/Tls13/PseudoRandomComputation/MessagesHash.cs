/*
 * Holds a hash value together with the algorithm id it belongs to. The constructor checks that the
 * hash length matches that algorithm's hash size. The value converts to an ArrayView<byte>, or to
 * a Context, which is how KeyDerivationFunctions.DeriveSecret uses it as expansion context.
 */
using System;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
	internal struct MessagesHash : IEquatable<MessagesHash>
	{
		[ReadOnlyField] private ArrayView<byte> _hash;
		[ReadOnlyField] private HashingAlgorithmId _hashingAlgorithmId;
		[ReadOnlyField] private bool _isValid;

		public MessagesHash(ArrayView<byte> hash, HashingAlgorithmId hashingAlgorithmId)
		{
			this = default;

			// The length has to match the algorithm's hash size: a 48-byte hash paired with an
			// algorithm whose hash size is 32 throws ArgumentException.
			if (hash.Count != (int)hashingAlgorithmId.GetHashSizeInBytes())
				throw new ArgumentException(nameof(hash));

			_hash = hash;
			_hashingAlgorithmId = hashingAlgorithmId;
			_isValid = true;
		}

		public ArrayView<byte> Hash => _hash;

		public int HashLength => Hash.Count;

		public bool IsValid => _isValid;

		public HashingAlgorithmId AlgorithmId => _hashingAlgorithmId;

		public void ThrowIfNotValid()
		{
			if (IsValid == false)
				Tls13Tools.ThrowObjectIsNotValid<Context>();
		}

		public bool Equals(MessagesHash other)
		{
			// Equality and hashing look only at the hash bytes, not at the algorithm id.
			return Hash.Equals(other.Hash);
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;

			return obj is MessagesHash && Equals((MessagesHash)obj);
		}

		public override int GetHashCode()
		{
			return Hash.GetHashCode();
		}

		public static implicit operator ArrayView<byte>(MessagesHash messagesHash)
		{
			messagesHash.ThrowIfNotValid();
			return messagesHash.Hash;
		}

		public static implicit operator Context(MessagesHash messagesHash)
		{
			messagesHash.ThrowIfNotValid();
			// Validity is checked first, so a default instance never becomes a seemingly valid
			// Context.
			return new Context(messagesHash.Hash);
		}
	}
}
