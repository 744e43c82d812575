using System;
using Rebex.Security.Cryptography;
using System.IO;
using Rebex.Net;

namespace Rebex
{
	/// <summary>
	/// Produces key bytes of any length by chaining hash blocks from one deriver; the session id
	/// goes into the first block only.
	/// </summary>
	internal class TwoValuesKeyMaterialDeriver
	{
		// preset
		private readonly SshKeyMaterialDeriver m_deriver;
		private readonly byte[] m_keyPrefix;
		private readonly byte[] m_sessionId;

		public TwoValuesKeyMaterialDeriver(SshKeyMaterialDeriver deriver, byte[] keyPrefix, byte[] sessionId)
		{
			m_deriver = deriver;
			m_keyPrefix = keyPrefix;
			m_sessionId = sessionId;
		}

		public byte[] CreateBytes(char padding, int length)
		{
			// Zero length returns at once without hashing.
			if (length == 0)
				return new byte[0];

			// first block = HASH(prefix || padding || sessionId)
			var seed = new MemoryStream();
			seed.Write(m_keyPrefix, 0, m_keyPrefix.Length);
			seed.WriteByte((byte)padding);
			seed.Write(m_sessionId, 0, m_sessionId.Length);

			// With no prepend, the deriver hashes the length-prefixed shared secret ahead of the
			// seed.
			byte[] pse = m_deriver.DeriveKeyMaterial(null, seed.ToArray());

			// next blocks = HASH(prefix || all previous blocks)
			seed.SetLength(m_keyPrefix.Length);

			// Example: 40 bytes with a 32-byte hash take 32 from the first block and 8 from the
			// second.
			byte[] target = new byte[length];
			int position = 0;
			for (; ; )
			{
				// append as many bytes as we can to return buffer
				int count = Math.Min(pse.Length, length - position);
				Array.Copy(pse, 0, target, position, count);
				position += count;

				// Key data complete?
				if (position == length)
				{
					break;
				}

				// Key data not complete -> append more
				seed.Write(pse, 0, pse.Length);
				// The seed is never trimmed again, so each new hash covers the prefix and every
				// earlier block.
				pse = m_deriver.DeriveKeyMaterial(null, seed.ToArray());
			}
			return target;
		}
	}

	/// <summary>
	/// Hashes prepend data, then the secret's 4-byte big-endian length, then the secret, then
	/// append data.
	/// </summary>
	internal class HashKeyMatertialDeriver : SshKeyMaterialDeriver
	{
		private readonly IHashTransform m_algorithm;
		private readonly byte[] m_sharedSecret;
		private readonly byte[] m_sharedSecretLength;

		public HashKeyMatertialDeriver(HashingAlgorithmId hashId, byte[] sharedSecret)
		{
			m_algorithm = new HashingAlgorithm(hashId).CreateTransform();
			m_sharedSecret = sharedSecret;
			// Example: a 257-byte secret gives 00 00 01 01 after the reverse on little-endian
			// hosts.
			m_sharedSecretLength = BitConverter.GetBytes(sharedSecret.Length);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(m_sharedSecretLength, 0, m_sharedSecretLength.Length);
			}
		}

		public override byte[] DeriveKeyMaterial(byte[] secretPrepend, byte[] secretAppend)
		{
			if (secretPrepend != null)
			{
				m_algorithm.Process(secretPrepend, 0, secretPrepend.Length);
			}

			m_algorithm.Process(m_sharedSecretLength, 0, m_sharedSecretLength.Length);
			m_algorithm.Process(m_sharedSecret, 0, m_sharedSecret.Length);

			if (secretAppend != null)
			{
				m_algorithm.Process(secretAppend, 0, secretAppend.Length);
			}

			byte[] secretHash = m_algorithm.GetHash();
			// Reset readies the single shared transform for the next call, so calls must not
			// overlap.
			m_algorithm.Reset();

			return secretHash;
		}

		public override void Dispose()
		{
			m_algorithm.Dispose();
		}
	}

	#region BCrypt

	/// <summary>
	/// Owns the OS deriver and the key it came from, and disposes both.
	/// </summary>
	internal class BCryptKeyMaterialDeriver : SshKeyMaterialDeriver
	{
		private readonly KeyMaterialDeriver m_deriver;
		private readonly AsymmetricKeyAlgorithm m_cipher;
		private readonly HashingAlgorithmId m_hashingAlgorithmId;
		private byte[] m_secretPrepend;

		public BCryptKeyMaterialDeriver(KeyMaterialDeriver deriver, AsymmetricKeyAlgorithm cipher, HashingAlgorithmId hashingAlgorithmId)
		{
			m_deriver = deriver;
			m_cipher = cipher;
			m_hashingAlgorithmId = hashingAlgorithmId;
			m_secretPrepend = new byte[0];
		}

		/// <summary>
		/// Builds the length prefix hashed before the secret the OS deriver holds. A negative
		/// padding adds that many zero bytes and counts them in the length, so (32, -1) gives 00 00
		/// 00 21 00 and (32, 0) gives 00 00 00 20. Only the low length byte is set, so the length
		/// must stay below 256.
		/// </summary>
		public void AdjustHashSize(int expectedSize, int zeroPaddingSize)
		{
			if (zeroPaddingSize < 0)
			{
				// leading zero bytes are counted in the encoded length
				zeroPaddingSize = -zeroPaddingSize;
				expectedSize += zeroPaddingSize;
			}
			else
			{
				expectedSize -= zeroPaddingSize;
				zeroPaddingSize = 0;
			}

			// encoded length of the shared secret followed by leading zero bytes
			m_secretPrepend = new byte[4 + zeroPaddingSize];
			m_secretPrepend[3] = (byte)expectedSize;
		}

		#region Overrides of KeyMaterialDeriver

		/// <summary>
		/// Derives a key material from shared secret K with the specified key material identifier.
		/// </summary>
		/// <param name="secretPrepend">Data that is part of key input; can be <c>null</c>.</param>
		/// <param name="secretAppend">Data that is part of key input; can be <c>null</c>.</param>
		/// <returns>Computed key material.</returns>
		public override byte[] DeriveKeyMaterial(byte[] secretPrepend, byte[] secretAppend)
		{
			byte[] fullSecretPrepend;
			if (secretPrepend == null)
			{
				fullSecretPrepend = m_secretPrepend;
			}
			else
			{
				// Caller data goes before the length prefix, the same order
				// HashKeyMatertialDeriver hashes.
				fullSecretPrepend = new byte[secretPrepend.Length + m_secretPrepend.Length];
				Array.Copy(secretPrepend, fullSecretPrepend, secretPrepend.Length);
				m_secretPrepend.CopyTo(fullSecretPrepend, secretPrepend.Length);
			}

			var info = new KeyDerivationParameters();
			info.KeyDerivationFunction = "HASH";
			info.HashAlgorithm = m_hashingAlgorithmId;
			info.SecretPrepend = fullSecretPrepend;
			info.SecretAppend = secretAppend;

			return m_deriver.DeriveKeyMaterial(info);
		}

		#endregion

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting  unmanaged resources.
		/// </summary>
		public override void Dispose()
		{
			m_deriver.Dispose();
			m_cipher.Dispose();
		}
	}

	#endregion
}
