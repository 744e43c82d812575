/*
 * Decrypts and authenticates an AES-protected ZIP entry on top of UBR's header, data and footer
 * framing. The header holds a salt half the key length long, followed by two password-check bytes.
 * CheckHeader derives the cipher key, the MAC key and the check bytes from the password and the
 * salt. Every ciphertext chunk then goes through HMAC-SHA1 before it is decrypted, and CheckFooter
 * compares the first ten MAC bytes with the stored footer.
 */
using System;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// AES encryption data stream class.
	/// </summary>
	internal class LBR : UBR
	{
		private readonly int m_saltLength, m_keyLength;

		private System.Security.Cryptography.ICryptoTransform m_cipher;

		private Security.Cryptography.IHashTransform m_mac;

		private byte[] m_password;

		protected override int HeaderLength => m_saltLength + 2;

		protected override int FooterLength => 10;

		internal LBR(System.IO.Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, long length, bool leaveInnerOpen)
			: base(inner, mode, length, leaveInnerOpen)
		{
			switch (algorithm)
			{
			case EncryptionAlgorithm.Aes128:
				m_keyLength = 16;
				break;
			case EncryptionAlgorithm.Aes192:
				m_keyLength = 24;
				break;
			case EncryptionAlgorithm.Aes256:
				m_keyLength = 32;
				break;
			default:
				throw QS.YY("algorithm", algorithm, "Invalid encryption algorithm.");
			}
			// The salt length must be set before the length check because HeaderLength depends on
			// it; for AES-256 the header is 16+2 = 18 bytes, so at least 28 bytes are required.
			m_saltLength = m_keyLength / 2;
			if (length < HeaderLength + FooterLength)
			{
				throw new System.Security.Cryptography.CryptographicException("Encrypted data is too short.");
			}
			// The password must be stored before ReadChunk, which in Read mode reads and verifies
			// the header at once, so a wrong password fails here rather than on the first Read.
			m_password = password;
			if (base.CanRead)
			{
				int num = ReadChunk(null, 0, 0);
			}
		}

		protected override void Transform(byte[] from, int fromOffset, int count, byte[] to, int toOffset)
		{
			// The MAC covers the ciphertext and is updated before decryption, matching QBR, which
			// hashes its encrypted output.
			m_mac.Process(from, fromOffset, count);
			if (m_cipher.TransformBlock(from, fromOffset, count, to, toOffset) != count)
			{
				throw new System.Security.Cryptography.CryptographicException("Decryption failed.");
			}
		}

		protected override void CheckHeader(byte[] header, int offset, int count)
		{
			if (count != HeaderLength)
			{
				throw new InvalidOperationException("Header data has invalid length.");
			}
			byte[] array = new byte[m_saltLength];
			Array.Copy(header, 0, array, 0, m_saltLength);
			// The derivation order is fixed: cipher key, then MAC key, then two check bytes, all
			// taken from one PBKDF2 stream run with 1000 iterations.
			System.Security.Cryptography.Rfc2898DeriveBytes rfc2898DeriveBytes = new System.Security.Cryptography.Rfc2898DeriveBytes(m_password, array, 1000);
			byte[] bytes = rfc2898DeriveBytes.GetBytes(m_keyLength);
			byte[] bytes2 = rfc2898DeriveBytes.GetBytes(m_keyLength);
			byte[] bytes3 = rfc2898DeriveBytes.GetBytes(2);
			if (header[m_saltLength] != bytes3[0] || header[m_saltLength + 1] != bytes3[1])
			{
				throw new System.Security.Cryptography.CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
			}
			Security.Cryptography.HashingAlgorithm hashingAlgorithm = new Security.Cryptography.HashingAlgorithm(Security.Cryptography.HashingAlgorithmId.SHA1);
			hashingAlgorithm.KeyMode = Security.Cryptography.HashingAlgorithmKeyMode.HMAC;
			hashingAlgorithm.SetKey(bytes2);
			m_mac = hashingAlgorithm.CreateTransform();
			m_cipher = new OER(bytes, 16);
			// The password reference is dropped once the keys exist, since the header is checked
			// only once.
			m_password = null;
		}

		protected override void CheckFooter(byte[] footer, int offset, int count)
		{
			if (count != FooterLength)
			{
				throw new InvalidOperationException("Footer data has invalid length.");
			}
			byte[] hash = m_mac.GetHash();
			if (hash.Length < 10)
			{
				throw new System.Security.Cryptography.CryptographicException("Cannot retrieve MAC.");
			}
			for (int i = 0; i < 10; i++)
			{
				if (hash[i] != footer[i])
				{
					throw new System.Security.Cryptography.CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
				}
			}
		}

		protected override void ZW()
		{
			// m_cipher is non-null only after the header has been checked, and m_mac is assigned
			// just before it.
			if (m_cipher != null)
			{
				m_cipher.Dispose();
				m_mac.Dispose();
			}
			base.ZW();
		}
	}
}
