/*
 * Hashes an exported shared secret for SSH key derivation. Each GetHash call feeds the optional
 * prefix, the secret's length and bytes, and the optional suffix into one reused transform, then
 * resets it.
 */
using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	internal class SshKeyMaterialDeriverRaw : SshKeyMaterialDeriver
	{
		private readonly IHashTransform _transform;
		private readonly byte[] _secret;
		private readonly byte[] _length;

		public SshKeyMaterialDeriverRaw(HashingAlgorithmId algId, byte[] secret)
		{
			_transform = new HashingAlgorithm(algId).CreateTransform();
			_secret = secret;

			// cache length scalar
			_length = BitConverter.GetBytes(secret.Length);
			// Reversing the bytes on little-endian machines yields the big-endian length. For
			// example, a 32-byte secret becomes 00 00 00 20.
			if (BitConverter.IsLittleEndian)
				Array.Reverse(_length, 0, _length.Length);
		}

		public override byte[] GetHash(byte[] prepend, byte[] append)
		{
			// input: secret
			if (prepend != null)
				_transform.Process(prepend, 0, prepend.Length);
			_transform.Process(_length, 0, _length.Length);
			_transform.Process(_secret, 0, _secret.Length);
			if (append != null)
				_transform.Process(append, 0, append.Length);

			// output: hash
			var hash = _transform.GetHash();
			_transform.Reset();
			return hash;
		}

		public override void Dispose()
		{
			_transform.Dispose();
		}
	}
}
