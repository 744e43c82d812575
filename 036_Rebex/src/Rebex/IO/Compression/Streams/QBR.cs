/*
 * Encrypts data into the AES ZIP layout on top of XBR. The header is a random salt half the key
 * length long followed by two password-check bytes, then comes the ciphertext, and the footer is
 * the first ten bytes of an HMAC-SHA1 over that ciphertext. Keys and check bytes come from one
 * PBKDF2 stream in the same order LBR derives them, so LBR can verify what this class writes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// AES encryption data stream class.
	/// </summary>
	internal class QBR : XBR
	{
		private readonly ICryptoTransform m_cipher;

		private readonly IHashTransform m_mac;

		private readonly byte[] m_header;

		internal QBR(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, bool leaveInnerOpen)
			: base(inner, mode, leaveInnerOpen)
		{
			int num;
			switch (algorithm)
			{
			case EncryptionAlgorithm.Aes128:
				num = 16;
				break;
			case EncryptionAlgorithm.Aes192:
				num = 24;
				break;
			case EncryptionAlgorithm.Aes256:
				num = 32;
				break;
			default:
				throw QS.YY("algorithm", algorithm, "Invalid encryption algorithm.");
			}
			int num2 = num / 2;
			byte[] randomBytes = CryptoHelper.GetRandomBytes(num2);
			Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(password, randomBytes, 1000);
			byte[] bytes = rfc2898DeriveBytes.GetBytes(num);
			byte[] bytes2 = rfc2898DeriveBytes.GetBytes(num);
			byte[] bytes3 = rfc2898DeriveBytes.GetBytes(2);
			HashingAlgorithm hashingAlgorithm = new HashingAlgorithm(HashingAlgorithmId.SHA1);
			hashingAlgorithm.KeyMode = HashingAlgorithmKeyMode.HMAC;
			hashingAlgorithm.SetKey(bytes2);
			m_mac = hashingAlgorithm.CreateTransform();
			m_cipher = new OER(bytes, 16);
			m_header = new byte[num2 + 2];
			Array.Copy(randomBytes, 0, m_header, 0, num2);
			Array.Copy(bytes3, 0, m_header, num2, 2);
			// m_header must be complete before this call, since in Write mode ProcessWrite emits
			// the header immediately through GetHeader.
			if (base.CanWrite)
			{
				int num3 = ProcessWrite(null, 0, 0);
			}
		}

		protected override void Transform(byte[] from, int fromOffset, int count, byte[] to, int toOffset)
		{
			if (m_cipher.TransformBlock(from, fromOffset, count, to, toOffset) != count)
			{
				throw new CryptographicException("Encryption failed.");
			}
			// The MAC covers the encrypted bytes, so it is updated from the output buffer after
			// encryption.
			m_mac.Process(to, toOffset, count);
		}

		protected override byte[] GetHeader()
		{
			return m_header;
		}

		protected override byte[] GetFooter()
		{
			byte[] hash = m_mac.GetHash();
			if (hash.Length < 10)
			{
				throw new CryptographicException("Cannot retrieve MAC.");
			}
			byte[] array = new byte[10];
			Array.Copy(hash, 0, array, 0, 10);
			return array;
		}

		protected override void ZW()
		{
			// base.ZW writes the footer, which reads the MAC, so the MAC is reset only afterwards.
			base.ZW();
			if (m_cipher != null)
			{
				m_cipher.Dispose();
				m_mac.Reset();
			}
		}
	}
}
