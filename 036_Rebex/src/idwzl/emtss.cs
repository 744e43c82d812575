/*
 * Produces the AES-encrypted form of zip entry data: a start tag of random salt plus two
 * verification bytes, then the data transformed by reefo, then a 10-byte HMAC-SHA1 end tag. The
 * constructor picks the key length and draws a salt. It derives the cipher key, HMAC key and
 * verification bytes through gmawh.zkgmj and, in write mode, writes the start tag at once. The
 * ikftn base sets the order: wofuv supplies the start tag, hljtj handles each data chunk, and
 * walfn supplies the end tag when the stream is closed.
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
	/// Represents an AES encrypting stream (zip).
	/// </summary>
	internal class emtss : ikftn
	{
		private readonly ICryptoTransform encryptor;
		private readonly IHashTransform mac;
		private readonly byte[] startTag;

		/// <summary>
		/// Initializes a new instance of the <see cref="emtss"/> class.
		/// </summary>
		/// <param name="inner">The underlying stream.</param>
		/// <param name="mode">A value indicating whether to open the stream for reading or for writing.</param>
		/// <param name="algorithm">The encryption algorithm to use.</param>
		/// <param name="password">User password as a byte array.</param>
		/// <param name="ownsInner"><b>true</b> to indicate that the <see cref="gmawh"/> object owns the
		/// underlying stream, so closing it will also close the inner stream; otherwise, <b>false</b>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="inner"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="mode"/> is invalid.</exception>
		/// <exception cref="ArgumentException"><paramref name="algorithm"/> is invalid.</exception>
		internal emtss(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, bool ownsInner)
		: base(inner, mode, ownsInner)
		{
			// Key length in bytes: 16, 24 or 32 for AES-128, AES-192 and AES-256.
			int keyLength;
			switch (algorithm)
			{
				case EncryptionAlgorithm.Aes128:
					keyLength = 128 / 8;
					break;

				case EncryptionAlgorithm.Aes192:
					keyLength = 192 / 8;
					break;

				case EncryptionAlgorithm.Aes256:
					keyLength = 256 / 8;
					break;

				default:
					throw zezvl.qwuoi(nameof(algorithm), algorithm, "Invalid encryption algorithm.");
			}

			// The salt is half the key length, so 8, 12 or 16 bytes, and a fresh random salt is
			// drawn for every instance.
			int saltLength = keyLength / 2;
			var salt = Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(saltLength);

			byte[] cryptoKey, hashkey;
			byte[] parameterVerification;
			gmawh.zkgmj(password, keyLength, salt, out cryptoKey, out hashkey, out parameterVerification);

			// The MAC is HMAC-SHA1 keyed with the derived hashkey. The transform accumulates
			// everything passed to Process until walfn reads the hash.
			var hashAlgorithm = new HashingAlgorithm(HashingAlgorithmId.SHA1);
			hashAlgorithm.KeyMode = HashingAlgorithmKeyMode.HMAC;
			hashAlgorithm.SetKey(hashkey);
			this.mac = hashAlgorithm.CreateTransform();

			this.encryptor = new reefo(cryptoKey, 16, true);

			// Prepare static portion for start tag.
			// Format: salt [variable, dependent on key length] || paramVer [2 bytes]
			this.startTag = new byte[saltLength + 2];
			// startTag must be filled before the uvxoq call below, because the base fetches it
			// through wofuv on its first StartTag step and caches it. Example for AES-256: 16 salt
			// bytes at 0..15 and verification at 16..17, 18 bytes in all.
			Array.Copy(salt, 0, this.startTag, 0, saltLength);
			Array.Copy(parameterVerification, 0, this.startTag, saltLength, 2);

			// write start tag to underlying stream
			if (this.CanWrite)
				this.uvxoq(null, 0, 0);
		}

		/// <summary>
		/// Encrypts <paramref name="inputCount"/> bytes from <paramref name="inputBuffer"/> beginning at
		/// <paramref name="inputOffset"/> and destination is <paramref name="outputBuffer"/> starting at
		/// <paramref name="outputOffset"/>.
		/// </summary>
		/// <param name="inputBuffer">The input for which to encrypt.</param>
		/// <param name="inputOffset">The offset in the input from which to begin encryption.</param>
		/// <param name="inputCount">The number of bytes to encrypt from the input.</param>
		/// <param name="outputBuffer">The output to which to write the encrypted data.</param>
		/// <param name="outputOffset">The offset in the output at which to begin writing the encrypted data.</param>
		/// <exception cref="CryptographicException">The encryption has failed.</exception>
		protected override void hljtj(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// Each chunk must be transformed in full. A transform that held bytes back would
			// return less than inputCount, and that is treated as a failure rather than buffered.
			int bytesTransformed = this.encryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);

			if (inputCount != bytesTransformed)
				throw new CryptographicException("Encryption failed.");

			// MAC is computed *after* encryption
			this.mac.Process(outputBuffer, outputOffset, inputCount);
		}

		/// <summary>
		/// Gets a header data - random salt of apropriate size is generated in the constructor based on chosen encryption
		/// algorithm. First part is salt buffer with apropriate length, second part is parameter verification.
		/// </summary>
		/// <returns>Salt and parameter verification buffer.</returns>
		protected override byte[] wofuv()
		{
			return this.startTag;
		}

		/// <summary>
		/// Gets a footer data - contains the message authentication code (MAC).
		/// </summary>
		/// <returns>Message authentication code (MAC).</returns>
		/// <exception cref="CryptographicException">The MAC cannot be retrieved.</exception>
		protected override byte[] walfn()
		{
			// Called once by the base, when the end tag is first needed after all data went
			// through hljtj. Only the first 10 bytes of the 20-byte HMAC-SHA1 result form the tag.
			var hash = this.mac.GetHash();
			if (hash.Length < 10)
				throw new CryptographicException("Cannot retrieve MAC.");

			byte[] macBytes = new byte[10];
			Array.Copy(hash, 0, macBytes, 0, 10);

			return macBytes;
		}

		/// <summary>
		/// Closes the current stream and releases any resources (such as sockets and file handles) associated with the current stream.
		/// </summary>
		protected override void jemsa()
		{
			// base.jemsa runs first because it writes the end tag, which calls walfn and needs the
			// MAC intact. Only after that are the transform disposed and the MAC reset.
			base.jemsa();

			if (this.encryptor != null)
			{
				this.encryptor.Dispose();
				this.mac.Reset();
			}
		}
	}
}
