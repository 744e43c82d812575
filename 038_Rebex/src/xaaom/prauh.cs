using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Threading;

using Rebex.Security.Cryptography;

namespace xaaom
{
	internal abstract class prauh :
		atarx,
		IDisposable,
        pbwyn,
		nucny
    {
		public const int hhhsz = 16;
		public const int ofyxf = 32;
		public const int ylyzj = 12;
		public const string fpdqj = "Authentication tag check failed.";
		public const string tqygt = "Authentication tag must be exactly 16 bytes long.";

		private const string FinalizedMessage = "Encryption has already been finalized";

		protected byte[] vyzfo;
		protected readonly Memory<byte> ukgfr;

		private readonly vbmsi transformMode;

		private byte[] secretKey;
		private ewjvd authenticator;
		private rvgwy cipher;
		private byte[] associatedData;
		private long processedLength;
		private byte[] currentNonce;
		private bool resetPending;
		private Memory<byte> authenticatorKey;
		private byte[] authenticatorKeyBuffer;
		private bool disposed;

		protected prauh(byte[] key, vbmsi mode)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			if (key.Length != ofyxf)
			{
				throw new ArgumentException("Key must have 32 bytes.");
			}

			CryptoHelper.wprgi("ChaCha20Poly1305");

			transformMode = mode;

			secretKey = (byte[])key.Clone();
			resetPending = true;

			authenticatorKeyBuffer = ugbja<byte>.wlxkt.Rent(32);
			authenticatorKey = authenticatorKeyBuffer.AsMemory(0, 32);

			vyzfo = ugbja<byte>.wlxkt.Rent(16);
			ukgfr = vyzfo.AsMemory(0, 16);

			disposed = false;
		}

		public bool zapua => true;

        public bool tlbzu => true;

        public int InputBlockSize => 64;

		public int vajzm => 64;

		/// <summary>
		/// Disposes the transform.
		/// </summary>
		public void Dispose()
		{
			sufww(true);
		}

		/// <summary>
		/// Gets the authentication tag (only for encryption).
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		public byte[] sqwfe()
		{
			return authenticator.GetHash();
		}

		/// <summary>
		/// Gets the authentication tag (only for encryption).
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		public void hildr(Span<byte> destination)
		{
			authenticator.gtqtu(destination);
		}

		/// <summary>
		/// Resets the transform to be reusable with the same key and nonce.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		public void lgdtv()
		{
			if (resetPending)
			{
				return;
			}

			processedLength = 0;

			resetPending = true;
		}

		/// <summary>
		/// Sets the additional authenticated data.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		public void fusek(byte[] additionalAuthenticatedData)
		{
			associatedData = additionalAuthenticatedData;
			lgdtv();
		}

		/// <summary>
		/// Sets the nonce.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		public void nvdgc(byte[] nonce)
		{
			if (nonce == null)
			{
				throw new ArgumentNullException("nonce");
			}

			if (nonce.Length != 12)
			{
				throw new ArgumentException("Nonce must have 12 bytes.", "nonce");
			}

			currentNonce = nonce;
			lgdtv();
		}

		/// <summary>
		/// Encrypts/decrypts the data, outputs <tt>bytesToProcess</tt> bytes into an output array
		/// allocated on the fly.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		public byte[] ltbgn(byte[] buffer, int offset, int count)
		{
			var output = new byte[count];
			uhdmw(buffer, offset, count, output, 0);
			return output;
		}

		/// <summary>
		/// Encrypts/decrypts the data, outputs <tt>bytesToProcess</tt> bytes into a preallocated
		/// array of sufficient size.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		public int uhdmw(
			byte[] inputBuffer,
			int inputOffset,
			int bytesToProcess,
			byte[] outputBuffer,
			int outputOffset)
		{
			int processed = TransformCore(inputBuffer, inputOffset, bytesToProcess, outputBuffer, outputOffset);

			ulong aadLength = (ulong)(associatedData == null ? 0 : associatedData.Length);
			ulong inputLength = (ulong)processedLength;

			authenticator.pcbcw(aadLength, inputLength);

			lakpm();
			return processed;
		}

        public int mhlon(pwmph<byte> input, pwmph<byte> output, pwmph<byte> nonce, pwmph<byte> tag, pwmph<byte> aad)
        {
			currentNonce = CopySegment(nonce.cmhcv, nonce.ypqnz, nonce.jpnxx);
			associatedData = CopySegment(aad.cmhcv, aad.ypqnz, aad.jpnxx);
			lgdtv();

			eajpy();

			var inputArray = input.cmhcv;
			var inputCount = input.hfiem;
			var inputOffset = input.ypqnz;

			var outputArray = output.cmhcv;
			var outputOffset = output.ypqnz;

			var written = cipher.vxsis(inputArray, inputOffset, inputCount, outputArray, outputOffset);
			
			authenticator.ealgq(outputArray, outputOffset, inputCount, true);
			authenticator.pcbcw((ulong)aad.jpnxx, (ulong)written);
			
			authenticator.gtqtu((Span<byte>)tag);

			return written;
        }

		public int qgfco(pwmph<byte> input, pwmph<byte> output, pwmph<byte> nonce, pwmph<byte> tag, pwmph<byte> aad)
        {
			currentNonce = CopySegment(nonce.cmhcv, nonce.ypqnz, nonce.jpnxx);
			associatedData = CopySegment(aad.cmhcv, aad.ypqnz, aad.jpnxx);
			lgdtv();

			eajpy();

			var inputArray = input.cmhcv;
            var inputCount = input.hfiem;
			var inputOffset = input.ypqnz;

            authenticator.ealgq(inputArray, inputOffset, inputCount, true);

			var written = cipher.vxsis(inputArray, inputOffset, inputCount, output.cmhcv, output.ypqnz);

			authenticator.pcbcw((ulong)aad.jpnxx, (ulong)written);
			authenticator.gtqtu(ukgfr.Span);

			if (!mdpdo.nrvtb((ReadOnlySpan<byte>)ukgfr.Span, (ReadOnlySpan<byte>)tag))
			{
				throw new CryptographicException(fpdqj);
			}

			return written;
        }

		/// <summary>
		/// Allows to hook into <see cref="uhdmw"/> to add any extra code.
		/// </summary>
		protected virtual void lakpm()
		{
		}

		/// <summary>
		/// Disposes the transform, allows to hook into <see cref="Dispose()"/>.
		/// </summary>
		/// <param name="disposing">Identifies whether this call originates from
		/// <see cref="Dispose()"/> or from the finalizer.</param>
		protected virtual void sufww(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				disposed = true;

				var secretKey = this.secretKey;
				if (secretKey != null)
				{
					if ((secretKey = Interlocked.CompareExchange(ref this.secretKey, null, secretKey)) != null)
					{
						Array.Clear(secretKey, 0, secretKey.Length);
					}
				}

				var authenticatorKeyBuffer = this.authenticatorKeyBuffer;
				if (authenticatorKeyBuffer != null)
				{
					if ((authenticatorKeyBuffer = Interlocked.CompareExchange(ref this.authenticatorKeyBuffer, null, authenticatorKeyBuffer)) != null)
					{
						Array.Clear(authenticatorKeyBuffer, 0, authenticatorKeyBuffer.Length);
						ugbja<byte>.wlxkt.Return(authenticatorKeyBuffer, false);
					}
				}

				cipher?.Dispose();
				((IDisposable)authenticator)?.Dispose();

				var vyzfo = this.vyzfo;
				if (vyzfo != null)
				{
					if ((vyzfo = Interlocked.CompareExchange(ref this.vyzfo, null, vyzfo)) != null)
					{
						Array.Clear(vyzfo, 0, vyzfo.Length);
						ugbja<byte>.wlxkt.Return(vyzfo, false);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		protected void eajpy()
		{
			if (!resetPending)
			{
				return;
			}

			if (cipher == null)
			{
				cipher = rvgwy.wwhbd(secretKey, currentNonce, 0, wbotd.ylzkx);
			}
			else
			{
				cipher.smqlo(currentNonce, 0);
			}

			var span = authenticatorKey.Span;
			cipher.rhzea(span, IntPtr.Zero);

			if (authenticator == null)
			{
				authenticator = ewjvd.qnuiv(span);
			}
			else
			{
				authenticator.tttav(span);
			}

			if (associatedData != null)
			{
				authenticator.ealgq(associatedData, 0, associatedData.Length, true);
			}

			resetPending = false;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		[Conditional("DEBUG")]
		protected void rhwew()
		{
			if (disposed)
			{
				throw new ObjectDisposedException("AeadChaCha20Poly1305TransformBase");
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private int TransformCore(
			byte[] inputBuffer,
			int inputOffset,
			int bytesToProcess,
			byte[] outputBuffer,
			int outputOffset)
		{
			eajpy();

			int processed;

			switch (transformMode)
			{
				case vbmsi.quvzu:
					authenticator.ealgq(inputBuffer, inputOffset, bytesToProcess, true);
					processed = cipher.vxsis(inputBuffer, inputOffset, bytesToProcess, outputBuffer, outputOffset);
					break;
				case vbmsi.donro:
					processed = cipher.vxsis(inputBuffer, inputOffset, bytesToProcess, outputBuffer, outputOffset);
					authenticator.ealgq(outputBuffer, outputOffset, bytesToProcess, true);
					break;
				default:
					throw new NotSupportedException();
			}

			processedLength = checked(processedLength + bytesToProcess);
			return processed;
		}

		private static byte[] CopySegment(byte[] array, int offset, int count)
			=> array == null ? null : mdpdo.nbhta(array, offset, count);

		protected enum vbmsi
        {
			quvzu,
			donro
        }
    }
}
