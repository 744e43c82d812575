/*
 * Decrypts data through the native call invoked via xqdjj, either into a buffer the caller
 * supplies or into a new array sized by a first call. Input and output buffers are pinned with
 * jtwqo, and each pin is released in a finally block.
 */
using System;
using crypt32 = oflwg.coxuk;

namespace oflwg
{
	// Decrypts data using the CNG algorithm handle retrieved by
	// BCryptOpenAlgorithmProvider
	internal class AsymmetricDecryptor : drgjl
	{
		public AsymmetricDecryptor(AsymmetricAlgorithmInfo providerInfo)
			: base(providerInfo)
		{
		}

		protected override int nqkmw(
			byte[] inputBuffer, int inputOffset, int inputCount,
			byte[] outputBuffer, int outputOffset)
		{
			return Decrypt(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
		}

		protected override byte[] wksqr(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			// Two native calls are made here: the first only measures the output, and Decrypt then
			// fills an array of exactly that size.
			int size = GetOutputSize(inputBuffer, inputOffset, inputCount);
			var result = new byte[size];
			Decrypt(inputBuffer, inputOffset, inputCount, result, 0);
			return result;
		}

		/// <summary>
		/// Calculate the size of the buffer needed for the decrypted output
		/// </summary>
		private int GetOutputSize(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			var inputBufferPin = new jtwqo(inputBuffer, inputOffset, inputCount);
			int resultSize;

			try
			{
				// No output pointer and a length of 0 are passed, so the call only reports the
				// required size in resultSize.
				uint ret = xqdjj.Invoke(wdtgk,
					inputBufferPin.gcnsj(), inputBufferPin.efpyi,
					new crypt32.xrhrl(IntPtr.Zero),
					ymgfw,
					ivSize(),
					IntPtr.Zero, 0,
					out resultSize, 0);
				crypt32.hdneh(ret);
			}
			finally
			{
				// The pin is released in finally, so an error thrown by hdneh still unpins the
				// input.
				inputBufferPin.npwit();
			}

			return resultSize;
		}

		private int Decrypt(
			byte[] inputBuffer, int inputOffset, int inputCount,
			byte[] outputBuffer, int outputOffset)
		{
			if (lirdu.skrgq(inputBuffer, outputBuffer)) return 0;

			// loocf can return a different array and offset from the caller's. In that case the
			// decrypted bytes are copied into outputBuffer at outputOffset after the call.
			var outputBuffer_ = loocf(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
			var outputArray_ = outputBuffer_.gmnbb;
			var adjustedOffset_ = outputBuffer_.rjdvx;

			int resultSize;

			var inputBufferPin = new jtwqo(inputBuffer, inputOffset, inputCount);
			var outputBufferPin = new jtwqo(outputArray_, adjustedOffset_);


			try
			{
				uint ret = xqdjj.Invoke(wdtgk,
					inputBufferPin.gcnsj(), inputBufferPin.efpyi,
					vrtkw.yzuqv,
					ymgfw,
					ivSize(),
					outputBufferPin.gcnsj(), outputBufferPin.efpyi,
					out resultSize, 0);
				crypt32.hdneh(ret);

				if (!ReferenceEquals(outputArray_, outputBuffer))
					Array.Copy(outputArray_, 0, outputBuffer, outputOffset, resultSize);
			}
			finally
			{
				inputBufferPin.npwit();
				outputBufferPin.npwit();
			}

			return resultSize;
		}

		private int ivSize()
		{
			// When ymgfw is null, the IV length passed is 0.
			return (ymgfw != null) ? ymgfw.Length : 0;
		}
	}
}
