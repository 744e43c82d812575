/*
 * Adapts a platform key-material deriver to SSH hashing when the shared secret cannot be exported.
 * GetHash never handles the secret itself. It builds the bytes that precede the secret, which are
 * the caller's prefix followed by the length field set by SetLength, and the inner deriver's HASH
 * function supplies the secret. Dispose releases both the deriver and the algorithm behind it.
 */
using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	internal class SshKeyMaterialDeriverProxy : SshKeyMaterialDeriver
	{
		private readonly KeyMaterialDeriver _deriver;
		private readonly AsymmetricKeyAlgorithm _algorithm;
		private readonly HashingAlgorithmId _hashAlg;
		private byte[] _length;

		public SshKeyMaterialDeriverProxy(KeyMaterialDeriver deriver, AsymmetricKeyAlgorithm algorithm, HashingAlgorithmId hashAlg)
		{
			_deriver = deriver;
			_algorithm = algorithm;
			_hashAlg = hashAlg;
			_length = new byte[0];
		}

		public void SetLength(int length, int padding)
		{
			// Negative padding means zero bytes are added after the length. For example, length 32
			// with padding -1 gives a 5-byte field that encodes 33 and ends in one zero byte. A
			// padding of 0 encodes 32 in four bytes.
			if (padding < 0)
			{
				padding = -padding;
				length += padding;
			}
			else
			{
				length -= padding;
				padding = 0;
			}
			// The length is written big-endian into the first four bytes; padding bytes stay zero.
			_length = new byte[4 + padding];
			ByteArrayHelper.WriteInt32(_length, 0, length);
		}

		public override byte[] GetHash(byte[] prepend, byte[] append)
		{
			// input: secret
			byte[] p;
			if (prepend == null)
				p = _length;
			else
			{
				p = new byte[prepend.Length + _length.Length];
				Array.Copy(prepend, p, prepend.Length);
				_length.CopyTo(p, prepend.Length);
			}

			// output: hash
			var param = new KeyDerivationParameters();
			param.KeyDerivationFunction = "HASH";
			param.HashAlgorithm = _hashAlg;
			param.SecretPrepend = p;
			param.SecretAppend = append;
			return _deriver.DeriveKeyMaterial(param);
		}

		public override void Dispose()
		{
			_deriver.Dispose();
			_algorithm.Dispose();
		}
	}
}
