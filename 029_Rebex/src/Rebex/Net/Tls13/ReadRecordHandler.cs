using System;
using System.Runtime.CompilerServices;

namespace Rebex.Net.Tls13
{
	/// <summary> Manages reading of a record data on the consumer end of the data.</summary>
	internal class ReadRecordHandler : RecordProvider, IReadableTrafficStateConsumer, IReadRecordHandler, IRecordProtector, IDisposable, IRecordDecryptor
	{
		private readonly AeadDecryptor _aeadDecryptor;

		/// <summary>Creates a new instance of the <see cref="ReadRecordHandler"/> class.</summary>
		/// <param name="aeadDecryptor">The decryptor used for records.</param>
		/// <exception cref="ArgumentNullException"><paramref name="aeadDecryptor"/> is <see langword="null"/>.</exception>
		public ReadRecordHandler(AeadDecryptor aeadDecryptor)
		{
			if (aeadDecryptor == null)
			{
				throw new ArgumentNullException(nameof(aeadDecryptor));
			}

			_aeadDecryptor = aeadDecryptor;
		}

		/// <summary>Computes the nonce for the record described by <paramref name="readRecordStatistics"/>.</summary>
		/// <param name="readRecordStatistics">The record to compute the nonce for.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void PrepareNonce(ReadRecordStatistics readRecordStatistics)
		{
			ValidateReadRecordStatistics(readRecordStatistics);

			// The nonce is built from the record sequence number, so each record gets a different
			// nonce under the same key.
			NonceHelper.ComputeNonce(WriteKey, Iv, readRecordStatistics.SequenceNumber);
		}

		/// <inheritdoc/>
		public void ConsumeKeyMaterial(SecretKey key)
		{
			SetKeyMaterial((BufferView<byte>)key);
		}

		/// <inheritdoc/>
		public void ConsumeKeyMaterial(TrafficKey key)
		{
			SetKeyMaterial((BufferView<byte>)key);
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public int Decrypt(BufferView<byte> nonce, BufferView<byte> additionalData, BufferView<byte> input, BufferView<byte> tag, BufferView<byte> output)
		{
			return _aeadDecryptor.Decrypt(nonce, additionalData, input, tag, output);
		}

		/// <inheritdoc/>
		protected override void Dispose(bool disposing)
		{
			// The decryptor is owned by this handler and is disposed before the pooled header
			// buffer is returned.
			if (disposing)
			{
				((IDisposable)_aeadDecryptor).Dispose();
			}

			base.Dispose(disposing);
		}

		private static void ValidateReadRecordStatistics(ReadRecordStatistics readRecordStatistics)
		{
			if (readRecordStatistics == null)
			{
				throw new ArgumentNullException(nameof(readRecordStatistics));
			}
		}
	}
}
