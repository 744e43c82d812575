using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Security.Cryptography;

namespace idwzl
{
	/// <summary>
	/// Implements the AEAD_CHACHA20_POLY1305 construction proposed in RFC8439.
	/// </summary>
	internal abstract class ChaCha20Poly1305TransformBase : fgwre, aetzk, pazhs, IDisposable
	{
		public const int AuthTagSize = 16;

		public const int KeySize = 32;

		public const int NonceSize = 12;

		public const string AuthTagMismatch = "Authentication tag check failed.";

		public const string AuthTagInvalidLength = "Authentication tag must be exactly 16 bytes long.";

		const string OperationAlreadyFinalized = "Encryption has already been finalized";

		protected byte[] tagBuffer;
		protected readonly supgy<byte> computedTag;

		readonly TransformDirection direction;
		byte[] cipherKey;
		dcyvw mac;
		eoafa cipher;
		byte[] authDataBuffer;
		long processedLength;
		byte[] nonceBuffer;
		bool needsInit;
		supgy<byte> macKey;
		byte[] macKeyBuffer;
		jdauv macKeyHandle;
		bool disposed;

		protected ChaCha20Poly1305TransformBase(byte[] key, TransformDirection dir)
		{
			if (key == null)
				throw new ArgumentNullException(nameof(key));

			if (key.Length != KeySize)
				throw new ArgumentException("Key must have 32 bytes.");

			CryptoHelper.advnp("ChaCha20Poly1305");

			direction = dir;
			cipherKey = (byte[])key.Clone();

			needsInit = true;

			// Holds the one-time Poly1305 key, passed to the cipher in EnsureInitialized and then
			// used to key the MAC.
			macKeyBuffer = ypeop<byte>.nzlwx.Rent(KeySize);

			macKey = lpujd.xyymf<byte>(macKeyBuffer, 0, KeySize);
			// The handle stays open for the object's lifetime; Dispose calls fcdox on it before
			// clearing the buffer.
			macKeyHandle = (jdauv)macKey;

			tagBuffer = ypeop<byte>.nzlwx.Rent(AuthTagSize);
			computedTag = lpujd.xyymf<byte>(tagBuffer, 0, AuthTagSize);

			disposed = false;
		}

		/// <summary>
		/// Gets whether this transformation can be reused.
		/// </summary>
		public bool rzgdn => true;

		/// <summary>
		/// Gets whether multiple transformation blocks can be processed
		/// in a single call.
		/// </summary>
		public bool jxlbh => true;

		/// <summary>
		/// Gets size of a single cipher block in bytes.
		/// </summary>
		/// <remarks>
		/// ChaCha20 natively processes 512 bit blocks = 64 bytes.
		/// </remarks>
		public int InputBlockSize => 64;

		/// <summary>
		/// Gets size of an output block in bytes.
		/// </summary>
		/// <remarks>
		/// ChaCha20 natively outputs 512 bit blocks = 64 bytes.
		/// </remarks>
		public int isyov => 64;

		/// <summary>
		/// Releases internal resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Gets the computed authentication tag.
		/// </summary>
		public byte[] qmwtj()
		{
			return mac.GetHash();
		}

		/// <summary>
		/// Writes the computed authentication tag into the given buffer.
		/// </summary>
		public void rypdc(supgy<byte> buffer)
		{
			mac.mnoyc(buffer);
		}

		/// <summary>
		/// Asks the cipher to forget its internal state except for the key.
		/// </summary>
		public void qqtql()
		{
			// Repeated calls before the next transform do nothing; the re-keying itself waits for
			// EnsureInitialized.
			if (needsInit)
				return;

			processedLength = 0;
			needsInit = true;
		}

		/// <summary>
		/// Sets the additional authenticated data (AAD).
		/// </summary>
		public void pswqp(byte[] data)
		{
			// The array is referenced, not copied; its content is read at the next
			// EnsureInitialized.
			authDataBuffer = data;
			qqtql();
		}

		/// <summary>
		/// Sets the public nonce.
		/// </summary>
		/// <exception cref="ArgumentException">Nonce has a wrong size.</exception>
		public void rvzlu(byte[] nonce)
		{
			if (nonce == null)
				throw new ArgumentNullException(nameof(nonce));

			if (nonce.Length != NonceSize)
				throw new ArgumentException("Nonce must have 12 bytes.", nameof(nonce));

			nonceBuffer = nonce;
			qqtql();
		}

		/// <summary>
		/// Encrypts or decrypts a block.
		/// </summary>
		public byte[] anceb(byte[] buffer, int offset, int count)
		{
			var output = new byte[count];

			ppkyk(buffer, offset, count, output, 0);
			return output;
		}

		public int ppkyk(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			int result = TransformCore(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);

			// Null AAD counts as zero bytes in the length block.
			ulong authDataLength = (ulong)(authDataBuffer != null ? authDataBuffer.Length : 0);
			// Each call closes the MAC with the length block, so one call carries a whole message.
			mac.ntqiz(authDataLength, (ulong)processedLength);

			OnTransformFinished();

			return result;
		}

		/// <summary>
		/// Encrypts a block, then computes the authentication tag.
		/// </summary>
		public int idnnq(supgy<byte> plaintext, supgy<byte> ciphertext, supgy<byte> nonce, supgy<byte> authTag, supgy<byte> authData)
		{
			nonceBuffer = CopySegment(nonce.ayntb, nonce.mlwpx, nonce.ncwsp);
			authDataBuffer = CopySegment(authData.ayntb, authData.mlwpx, authData.ncwsp);
			qqtql();

			EnsureInitialized();

			byte[] srcBuffer = plaintext.ayntb;
			int count = plaintext.gecka;
			int offset = plaintext.mlwpx;

			byte[] dstBuffer = ciphertext.ayntb;
			int dstOffset = ciphertext.mlwpx;

			int result = cipher.yntsa(srcBuffer, offset, count, dstBuffer, dstOffset);
			// The MAC covers the ciphertext, so it is fed after encryption.
			mac.rjvrf(dstBuffer, dstOffset, count, true);

			mac.ntqiz((ulong)authData.ncwsp, (ulong)result);
			mac.mnoyc(authTag);

			return result;
		}

		/// <summary>
		/// Decrypts a block then verifies the authentication tag.
		/// </summary>
		/// <returns>The length of the decrypted data.</returns>
		public int bzpxu(supgy<byte> ciphertext, supgy<byte> plaintext, supgy<byte> nonce, supgy<byte> authTag, supgy<byte> authData)
		{
			nonceBuffer = CopySegment(nonce.ayntb, nonce.mlwpx, nonce.ncwsp);
			authDataBuffer = CopySegment(authData.ayntb, authData.mlwpx, authData.ncwsp);
			qqtql();
			EnsureInitialized();

			byte[] srcBuffer = ciphertext.ayntb;
			int count = ciphertext.gecka;
			int offset = ciphertext.mlwpx;

			// The ciphertext goes into the MAC before decryption, which keeps the tag right when
			// plaintext and ciphertext share storage.
			mac.rjvrf(srcBuffer, offset, count, true);

			int result = cipher.yntsa(srcBuffer, offset, count, plaintext.ayntb, plaintext.mlwpx);

			mac.ntqiz((ulong)authData.ncwsp, (ulong)result);
			mac.mnoyc(computedTag.snrgm);

			// On a mismatch the plaintext has already been written to the output and must be
			// discarded by the caller.
			if (!qhuzd.bmqne(computedTag.snrgm, authTag))
				throw new CryptographicException(AuthTagMismatch);

			return result;
		}

		/// <summary>
		/// Called when a transformation including the length block has been processed.
		/// </summary>
		protected virtual void OnTransformFinished()
		{
		}

		/// <summary>
		/// Releases internal resources.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				// Set first so a repeated Dispose returns early.
				disposed = true;

				byte[] doCleanup1 = cipherKey;
				if (doCleanup1 != null && (doCleanup1 = Interlocked.CompareExchange(ref cipherKey, null, doCleanup1)) != null)
				{
					// value
					System.Array.Clear(doCleanup1, 0, doCleanup1.Length);
				}

				byte[] doCleanup2 = macKeyBuffer;
				if (doCleanup2 != null && (doCleanup2 = Interlocked.CompareExchange(ref macKeyBuffer, null, doCleanup2)) != null)
				{
					// value
					macKeyHandle.fcdox();
					System.Array.Clear(doCleanup2, 0, doCleanup2.Length);

					// buffer
					ypeop<byte>.nzlwx.Return(doCleanup2, false);
				}

				if (cipher != null)
				{
					cipher.Dispose();
				}

				if (mac != null)
				{
					((IDisposable)mac).Dispose();
				}

				byte[] doCleanup3 = tagBuffer;
				if (doCleanup3 != null && (doCleanup3 = Interlocked.CompareExchange(ref tagBuffer, null, doCleanup3)) != null)
				{
					// value
					System.Array.Clear(doCleanup3, 0, doCleanup3.Length);

					// buffer
					ypeop<byte>.nzlwx.Return(doCleanup3, false);
				}
			}
		}

		protected void EnsureInitialized()
		{
			if (!needsInit)
				return;

			if (cipher == null)
			{
				// The cipher is created once with the key; later only its nonce is replaced.
				cipher = eoafa.wnsre(cipherKey, nonceBuffer, 0, ymuge.hknqh);
			}
			else
			{
				cipher.dojwe(nonceBuffer, 0);
			}

			supgy<byte> poly1305Key = macKey;
			cipher.sywls(poly1305Key, macKeyHandle.ageln());

			if (mac == null)
			{
				mac = dcyvw.csncz(poly1305Key);
			}
			else
			{
				mac.lmrkn(poly1305Key);
			}

			// AAD goes in with final set, so it is zero-padded to 16 bytes before any ciphertext.
			if (authDataBuffer != null)
				mac.rjvrf(authDataBuffer, 0, authDataBuffer.Length, true);

			needsInit = false;
		}

		/// <summary>
		/// Calls compile away outside DEBUG builds, so release builds do not check disposal here.
		/// </summary>
		[Conditional("DEBUG")]
		protected void CheckDisposed()
		{
			if (disposed)
				throw new ObjectDisposedException("AeadChaCha20Poly1305TransformBase");
		}

		/// <summary>
		/// Encrypts or decrypts a block.
		/// </summary>
		int TransformCore(byte[] srcBuffer, int offset, int srcLength, byte[] dstBuffer, int dstOffset)
		{
			EnsureInitialized();

			int retSize;
			switch (direction)
			{
				case TransformDirection.DirectionDecoder:
					// Decoding feeds the MAC before decrypting, keeping in-place decryption
					// correct.
					mac.rjvrf(srcBuffer, offset, srcLength, true);
					retSize = cipher.yntsa(srcBuffer, offset, srcLength, dstBuffer, dstOffset);
					break;
				case TransformDirection.DirectionEncoder:
					retSize = cipher.yntsa(srcBuffer, offset, srcLength, dstBuffer, dstOffset);
					mac.rjvrf(dstBuffer, dstOffset, srcLength, true);
					break;
				default:
					throw new NotSupportedException();
			}

			// checked makes overflow throw instead of wrapping the length that goes into the tag.
			processedLength = checked(processedLength + srcLength);

			return retSize;
		}

		private static byte[] CopySegment(byte[] array, int offset, int count)
		{
			if (array == null || (offset == 0 && count == array.Length))
				return array;

			var copy = new byte[count];
			Buffer.BlockCopy(array, offset, copy, 0, count);
			return copy;
		}

		/// <summary>
		/// This is used to determine whether do decoding or encoding
		/// on encrypt/decrypt implementation
		/// </summary>
		protected enum TransformDirection
		{
			DirectionDecoder = 0,
			DirectionEncoder = 1
		}
	}
}
