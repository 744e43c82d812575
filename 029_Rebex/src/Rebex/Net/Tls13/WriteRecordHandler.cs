using System;
using System.Runtime.CompilerServices;

namespace Rebex.Net.Tls13
{
	/// <summary> Manages writing of a record data on the producer end of the data.</summary>
	internal class WriteRecordHandler : RecordProvider, IWritableTrafficStateConsumer, IWriteRecordHandler, IRecordProtector, IDisposable, IRecordEncryptor
	{
		private readonly AeadEncryptor _aeadEncryptor;

		/// <summary>Creates a new instance of the <see cref="WriteRecordHandler"/> class.</summary>
		/// <param name="aeadEncryptor">The encryptor used for records.</param>
		public WriteRecordHandler(AeadEncryptor aeadEncryptor)
		{
			// No null check here, so a null encryptor fails only on Encrypt or Dispose.
			_aeadEncryptor = aeadEncryptor;
		}

		/// <inheritdoc/>
		public void ConsumeKeyMaterial(TrafficKey key)
		{
			SetKeyMaterial((BufferView<byte>)key);
		}

		/// <inheritdoc/>
		public void ConsumeKeyMaterial(SecretKey key)
		{
			SetKeyMaterial((BufferView<byte>)key);
		}

		/// <summary>Computes the nonce for the record described by <paramref name="writeRecordStatistics"/>.</summary>
		/// <param name="writeRecordStatistics">The record to compute the nonce for.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void PrepareNonce(WriteRecordStatistics writeRecordStatistics)
		{
			ValidateWriteRecordStatistics(writeRecordStatistics);

			// Same nonce derivation as on the read side; both ends must agree on the sequence
			// number for decryption to succeed.
			NonceHelper.ComputeNonce(WriteKey, Iv, writeRecordStatistics.SequenceNumber);
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public int Encrypt(BufferView<byte> nonce, BufferView<byte> additionalData, BufferView<byte> input, BufferView<byte> tag, BufferView<byte> output)
		{
			return _aeadEncryptor.Encrypt(nonce, additionalData, input, tag, output);
		}

		/// <inheritdoc/>
		protected override void Dispose(bool disposing)
		{
			// Ownership of the encryptor passes to this handler, which disposes it with itself.
			if (disposing)
			{
				((IDisposable)_aeadEncryptor).Dispose();
			}

			base.Dispose(disposing);
		}

		private static void ValidateWriteRecordStatistics(WriteRecordStatistics writeRecordStatistics)
		{
			if (writeRecordStatistics == null)
			{
				throw new ArgumentNullException(nameof(writeRecordStatistics));
			}
		}
	}
}
