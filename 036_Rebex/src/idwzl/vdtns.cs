/*
 * Turns AES-encrypted zip data back into plain data for the jkmyv base: a header of salt plus two
 * verification bytes, the encrypted data, then a 10-byte HMAC-SHA1 footer. The constructor only
 * checks the length and keeps the password. The keys are derived in emogm once the salt is known
 * from the header, and emogm also creates the MAC and the reefo transform. Each data chunk is
 * added to the MAC as ciphertext before decryption, and orgxf compares the MAC with the footer
 * after the last chunk. In read mode the header is processed in the constructor.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;
using Rebex.Security.Cryptography;

namespace idwzl
{
	/// <summary>
	/// Represents an AES decrypting stream (zip).
	/// </summary>
	internal class vdtns : jkmyv
	{
		/// <summary>
		/// saltLength is half of keyLength. It must be set before rrude is used, both for the
		/// length check and for the header read the constructor triggers.
		/// </summary>
		private readonly int saltLength;
		private readonly int keyLength;

		/// <summary>
		/// The decryptor and mac stay null until emogm processes the header; in write mode that
		/// happens only after enough header bytes were written.
		/// </summary>
		private ICryptoTransform decryptor;

		private IHashTransform mac;
		/// <summary>
		/// Held only until the header is processed, then set to null.
		/// </summary>
		private byte[] password;

		/// <summary>
		/// Initializes a new instance of the <see cref="vdtns"/> class.
		/// </summary>
		/// <param name="inner">The underlying stream.</param>
		/// <param name="mode">A value indicating whether to open the stream for reading or for writing.</param>
		/// <param name="algorithm">The encryption algorithm to use.</param>
		/// <param name="password">User password as a byte array.</param>
		/// <param name="length">If the zip container supports to store encrypted stream length, this value will
		/// represent actual length of the encrypted stream.</param>
		/// <param name="ownsInner"><b>true</b> to indicate that the <see cref="gmawh"/> object owns the
		/// underlying stream, so closing it will also close the inner stream; otherwise, <b>false</b>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="inner"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="mode"/> is invalid.</exception>
		/// <exception cref="ArgumentException"><paramref name="algorithm"/> is invalid.</exception>
		internal vdtns(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, long length, bool ownsInner)
		: base(inner, mode, length, ownsInner)
		{
			switch (algorithm)
			{
				case EncryptionAlgorithm.Aes128:
					this.keyLength = 16;
					break;

				case EncryptionAlgorithm.Aes192:
					this.keyLength = 24;
					break;

				case EncryptionAlgorithm.Aes256:
					this.keyLength = 32;
					break;

				default:
					throw zezvl.qwuoi(nameof(algorithm), algorithm, "Invalid encryption algorithm.");
			}

			// The salt is 8, 12 or 16 bytes, so the header is 10, 14 or 18 bytes and the footer
			// 10. For AES-192 the shortest accepted length is 14 + 10 = 24 bytes.
			this.saltLength = this.keyLength / 2;

			if (length < this.rrude + this.vldai)
				throw new CryptographicException("Encrypted data is too short.");

			this.password = password;

			// read start tag from underlying stream
			if (this.CanRead)
				this.kqhpq(null, 0, 0);
		}

		/// <summary>
		/// Gets a length of a header - size of salt + 2 bytes of password verification.
		/// </summary>
		protected override int rrude
		{
			get { return this.saltLength + 2; }
		}

		/// <summary>
		/// Gets a length of a footer - size of MAC.
		/// </summary>
		protected override int vldai
		{
			get { return 10; }
		}

		/// <summary>
		/// Decrypts <paramref name="inputCount"/> bytes from <paramref name="inputBuffer"/> beginning at
		/// <paramref name="inputOffset"/> and destination is <paramref name="outputBuffer"/> starting at
		/// <paramref name="outputOffset"/>.
		/// </summary>
		/// <param name="inputBuffer">The input to decrypt.</param>
		/// <param name="inputOffset">The offset in the input from which to begin decryption.</param>
		/// <param name="inputCount">The number of bytes to decrypt from the input</param>
		/// <param name="outputBuffer">The output to which to write the decrypted data.</param>
		/// <param name="outputOffset">The offset in the output at which to begin writing the decrypted data.</param>
		/// <exception cref="CryptographicException">The decryption failed.</exception>
		protected override void zwylp(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// MAC is computed from the encrypted data
			this.mac.Process(inputBuffer, inputOffset, inputCount);

			// Process runs before TransformBlock so the MAC still sees ciphertext even if input
			// and output were the same buffer.
			int bytesTransformed = this.decryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);

			if (inputCount != bytesTransformed)
				throw new CryptographicException("Decryption failed.");
		}

		/// <summary>
		/// Processes a header (start tag): derives the keys and checks the password verification.
		/// </summary>
		/// <param name="header">The header data.</param>
		/// <param name="offset">The location in <paramref name="header"/> where the data begins.</param>
		/// <param name="count">The length of the header data.</param>
		/// <exception cref="InvalidOperationException">The header data has inappropriate size.</exception>
		/// <exception cref="CryptographicException">The decryption failed - most likely because of incorrect password.</exception>
		protected override void emogm(byte[] header, int offset, int count)
		{
			// check for appropriate size of the data
			if (count != this.rrude)
				throw new InvalidOperationException("Header data has invalid length.");

			// read the salt
			byte[] salt = new byte[this.saltLength];
			// The salt is taken from index 0, not offset; jkmyv always passes 0.
			Array.Copy(header, 0, salt, 0, this.saltLength);

			byte[] encryptionKey, authKey, passwordVerifier;
			// The same gmawh.zkgmj call as in emtss, made with the salt read from the header.
			gmawh.zkgmj(this.password, this.keyLength, salt, out encryptionKey, out authKey, out passwordVerifier);

			// Both verification bytes must match before any data is decrypted; on a mismatch no
			// MAC or transform is created.
			if (header[this.saltLength] != passwordVerifier[0] || header[this.saltLength + 1] != passwordVerifier[1])
				throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");

			var hashAlgorithm = new HashingAlgorithm(HashingAlgorithmId.SHA1);
			hashAlgorithm.KeyMode = HashingAlgorithmKeyMode.HMAC;
			hashAlgorithm.SetKey(authKey);
			this.mac = hashAlgorithm.CreateTransform();

			this.decryptor = new reefo(encryptionKey, 16, false);
			// emogm runs once per stream because the state leaves Header after it, so the password
			// isn't needed again.
			this.password = null;
		}

		/// <summary>
		/// Processes a footer (end tag) and checks the MAC.
		/// </summary>
		/// <param name="footer">The footer data.</param>
		/// <param name="offset">The location in <paramref name="footer"/> where the data begins.</param>
		/// <param name="count">The length of the footer data.</param>
		/// <exception cref="CryptographicException">The decryption failed - most likely because of incorrect password.</exception>
		protected override void orgxf(byte[] footer, int offset, int count)
		{
			// check for appropriate size of the data
			if (count != this.vldai)
				throw new InvalidOperationException("Footer data has invalid length.");

			// compute the MAC (calculated from encrypted data) and compare it to read data
			byte[] hash = this.mac.GetHash();
			// hash is the HMAC-SHA1 over all ciphertext, and only its first 10 bytes are compared,
			// the 10 that emtss writes. footer is indexed from 0, and jkmyv always passes offset
			// 0.
			if (hash.Length < 10)
				throw new CryptographicException("Cannot retrieve MAC.");

			for (int i = 0; i < 10; i++)
			{
				if (hash[i] != footer[i])
					throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
			}
		}

		/// <summary>
		/// Closes the current stream and releases any resources (such as sockets and file handles) associated with the current stream.
		/// </summary>
		protected override void jemsa()
		{
			// The decryptor and mac are created together in emogm, so a null decryptor means
			// neither exists, as when a write-mode stream is closed before its header arrived.
			if (this.decryptor != null)
			{
				this.decryptor.Dispose();
				this.mac.Dispose();
			}

			base.jemsa();
		}
	}
}
