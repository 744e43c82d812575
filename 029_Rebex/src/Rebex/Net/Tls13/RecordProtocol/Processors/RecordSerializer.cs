/*
 * Turns a payload into one or more TLS records written back-to-back into a single pooled buffer.
 * The payload is cut into chunks of at most 16384 bytes. Each chunk is wrapped either as a
 * plaintext record or, when an encryptor is given, as an ApplicationData record whose body is the
 * content, the real content type, zero padding and an AEAD tag. The write counter advances after
 * every record written and also feeds each record's nonce. The result holds the written bytes and
 * the number of records produced by this call.
 */
using System.Buffers;
using System;
using Rebex.IO;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.Utils;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.RecordProtocol.Processors
{
	internal class RecordSerializer : IRecordSerializer, IDisposable
	{
		private static readonly Func<ArrayView<byte>, ContentType, ProtocolVersion, Tls13Result<TLSPlainText>> _createPlainTextFunc = createPlainText;
		private static readonly Func<TLSPlainText, IRandomBytesGenerator, Tls13Result<TlsInnerPlainText>> _createInnerPlainTextFunc = createInnerPlainText;
		private static readonly Func<TlsInnerPlainText, Optional<TlsAeadEncryptor>, IWriteRecordCounter, PacketStream, Tls13Result<TlsInnerPlainText>> _serializeRecordFunc = serializeRecord;
		private static readonly Func<TlsInnerPlainText, ArrayView<byte>, Tls13Result<ArrayView<byte>>> _getRemainingRawDataFunc = getRemainingRawData;
		private const uint MAX_ZERO_PADDING_VALUE = 4096U;
		private readonly IRandomBytesGenerator _randomBytesGenerator;


		public RecordSerializer(IRandomBytesGenerator randomBytesGenerator)
		{
			if (randomBytesGenerator == null)
			{
				throw new ArgumentNullException(nameof(randomBytesGenerator));
			}

			_randomBytesGenerator = randomBytesGenerator;
		}


		public Tls13Result<SerializeRecordResult> Serialize(ArrayView<byte> rawData, ContentType contentType, Optional<TlsAeadEncryptor> encryptor, IWriteRecordCounter writeRecordCounter)
		{
			// Records written through this overload carry the Tls12 version in their header.
			return Serialize(rawData, contentType, ProtocolVersion.Tls12, encryptor, writeRecordCounter);
		}


		public Tls13Result<SerializeRecordResult> Serialize(ArrayView<byte> rawData, ContentType contentType, ProtocolVersion protocolVersionForRecords, Optional<TlsAeadEncryptor> encryptor, IWriteRecordCounter writeRecordCounter)
		{
			try
			{
				return DoSerialize(rawData, contentType, encryptor, writeRecordCounter, protocolVersionForRecords);
			}
			catch (Exception exp)
			{
				// Exceptions, including the checked overflow in the size estimate, become an
				// internal error alert.
				return Tls13Error.CreateInternalServerErrorAlert(exp);
			}
		}


		protected virtual Tls13Result<SerializeRecordResult> DoSerialize(ArrayView<byte> rawData, ContentType contentType, Optional<TlsAeadEncryptor> encryptor, IWriteRecordCounter writeRecordCounter, ProtocolVersion protocolVersionForRecords)
		{
			/*
			TLSCiphertext.length The length (in bytes) of the
			following TLSCiphertext.fragment.  The length MUST NOT exceed
			2^14 + 256 bytes.  An endpoint that receives a record that
			exceeds this length MUST terminate the connection with a
			"record_overflow" alert.
			*/
			int numberOfFragmentsMaxEstimate = (rawData.Count >> 14) + 1;

			// Capacity estimate: payload bytes (4096 for an empty payload) plus 256 bytes of
			// expansion and 5 header bytes per possible record. For example, 40000 bytes gives
			// (40000 >> 14) + 1 = 3 records and 40000 + 768 + 15 = 40783 bytes.
			int maxNeededBytesEstimate = checked((rawData.Count == 0 ? (int)MAX_ZERO_PADDING_VALUE : rawData.Count) + (numberOfFragmentsMaxEstimate << 8) + numberOfFragmentsMaxEstimate * 5);
			byte[] recordBuffer = ArrayPool<byte>.Shared.Rent(maxNeededBytesEstimate);

			using (PacketStream recordStream = PacketStreamPool.Default.Rent(recordBuffer))
			{
				Tls13Result<ArrayView<byte>> remainingRawData = rawData.ToTls13Result();

				// Records produced by this call are counted as the difference from this starting
				// value.
				ulong startRecordCount = writeRecordCounter.WriteRecordsCount;

				do
				{
					// One pass takes up to 16384 bytes, adds optional padding, writes one record
					// to recordStream, then slices off the consumed bytes. An empty payload still
					// goes through once and produces one empty record.
					remainingRawData = _createPlainTextFunc.Invoke(remainingRawData.Value, contentType, protocolVersionForRecords).Bind(_createInnerPlainTextFunc, _randomBytesGenerator).Bind(_serializeRecordFunc, encryptor, writeRecordCounter, recordStream).Bind(_getRemainingRawDataFunc, remainingRawData.Value);


					if (remainingRawData.HasValue)
					{
						//update write record counter
						writeRecordCounter.IncrementWriteRecordsCount();
					}
				} while (remainingRawData.HasValue && !remainingRawData.Value.IsEmpty);

				return remainingRawData.HasValue ? createSerializeRecordResult(writeRecordCounter, recordStream, maxNeededBytesEstimate, recordBuffer, startRecordCount) : new Tls13Result<SerializeRecordResult>(remainingRawData.Error);
			}
		}


		private static Tls13Result<ArrayView<byte>> getRemainingRawData(TlsInnerPlainText innerPlainText, ArrayView<byte> usedRawData)
		{
			// Drops the bytes that went into the record just written; the rest feeds the next
			// pass.
			return usedRawData.Slice(innerPlainText.PlainText.Length);
		}

		private static void WriteHeader(PacketStream recordStream, ContentType contentType, ProtocolVersion recordVersion)
		{
			// Writes only the type and version; callers write the length next.
			recordStream.Write((byte)contentType);
			recordStream.Write((ushort)recordVersion);
		}


		private static SerializeRecordResult createSerializeRecordResult(IWriteRecordCounter writeRecordCounter, PacketStream recordStream, int maxNeededBytesEstimate, byte[] recordBuffer, ulong startRecordCount)
		{
			// All records written in this call occupy the buffer from its start to the current
			// position.
			ArrayView<byte> serializedRawDataBlock = recordStream.GetBufferFromStartToPosition();
			ulong writeRecordCount = writeRecordCounter.WriteRecordsCount - startRecordCount;

			return new SerializeRecordResult(serializedRawDataBlock, writeRecordCount);
		}


		private static Tls13Result<TlsInnerPlainText> serializeRecord(TlsInnerPlainText tlsInnerPlainText, Optional<TlsAeadEncryptor> encryptor, IWriteRecordCounter writeRecordCounter, PacketStream packetStream)
		{
			if (encryptor.IsSome)
			{
				serializeInnerPlainTextRecord(tlsInnerPlainText, encryptor.UnsafeGetValue(), writeRecordCounter, packetStream);
			}
			else
			{
				serializePlainTextRecord(tlsInnerPlainText.PlainText, packetStream);
			}

			return tlsInnerPlainText;
		}

		private static void serializePlainTextRecord(TLSPlainText tlsPlainText, PacketStream packetStream)
		{
			WriteHeader(packetStream, tlsPlainText.Type, tlsPlainText.LegacyRecordVersion);
			packetStream.Write(tlsPlainText.Length);
			packetStream.WriteArrayView(tlsPlainText.Fragment);
		}

		private static void serializeInnerPlainTextRecord(TlsInnerPlainText tlsInnerPlainText, ITlsAeadEncryptor tlsAeadEncryptor, IWriteRecordStatistics writeRecordCounter, PacketStream packetStream)
		{
			// Example: 100 content bytes with no padding plus one type byte give dataLength 101;
			// with a 16-byte tag the length field is 117, and the record needs Position + 5 + 117
			// bytes.
			int dataLength = tlsInnerPlainText.ContentWithPaddingSize + 1;
			int dataWithAuthTagLength = dataLength + (int)tlsAeadEncryptor.AuthTagSize;

			int neededStreamCapacity = packetStream.Position + 5 + dataWithAuthTagLength;

			if (packetStream.Capacity < neededStreamCapacity)
			{
				// Grows the stream when the pooled buffer is too small, for example when padding
				// or tags exceed the estimate.
				packetStream.Length = neededStreamCapacity;
			}

			// Encrypted records always show ApplicationData with version Tls12 outside; the real
			// type is hidden inside the encrypted body.
			WriteHeader(packetStream, ContentType.ApplicationData, ProtocolVersion.Tls12);
			packetStream.Write((ushort)dataWithAuthTagLength);

			// Captured before writing, this view covers exactly the content, type byte and
			// padding, so encryption can run in place over them.
			ArrayView<byte> innerPlainTextArrayView = packetStream.ToArrayViewFromCurrentPosition(0, dataLength);

			packetStream.WriteArrayView(tlsInnerPlainText.Content);
			packetStream.Write((byte)tlsInnerPlainText.Type);
			packetStream.WriteZeros(tlsInnerPlainText.ZeroesCount);

			AeadCipherHelper.TransformIv(tlsAeadEncryptor.CurrentStaticIv, tlsAeadEncryptor.Iv, writeRecordCounter.WriteRecordsCount);
			// The additional data uses the record length including the tag, matching the length
			// field already written.
			var aad = AeadAdditionalDataUtils.CreateAeadAdditionalData(dataWithAuthTagLength, ContentType.ApplicationData, tlsAeadEncryptor.GetAuthDataWriter());

			// The tag is written right after the padding; the position is advanced past it only
			// after Encrypt has filled it.
			ArrayView<byte> authTagBuffer = packetStream.ToArrayViewFromCurrentPosition(0, (int)tlsAeadEncryptor.AuthTagSize);

			tlsAeadEncryptor.Encrypt(innerPlainTextArrayView, innerPlainTextArrayView, tlsAeadEncryptor.Iv, authTagBuffer, aad);

			packetStream.Position += (int)tlsAeadEncryptor.AuthTagSize;
		}


		private static Tls13Result<TlsInnerPlainText> createInnerPlainText(TLSPlainText tlsPlainText, IRandomBytesGenerator _randomBytesGenerator)
		{
			// Random padding from the generator is added only to empty ApplicationData fragments;
			// every other record gets no padding.
			uint zeroPaddingMaxCipherValue = (uint)(tlsPlainText.Fragment.IsEmpty && tlsPlainText.Type == ContentType.ApplicationData ? (int)_randomBytesGenerator.GetRandomUint(MAX_ZERO_PADDING_VALUE) : 0);

			return new TlsInnerPlainText(tlsPlainText, (int)zeroPaddingMaxCipherValue);
		}


		private static Tls13Result<TLSPlainText> createPlainText(ArrayView<byte> rawData, ContentType contentType, ProtocolVersion protocolVersionForRecords)
		{
			/*
			TLSCiphertext.length The length (in bytes) of the
			following TLSCiphertext.fragment.  The length MUST NOT exceed
			2^14 + 256 bytes.  An endpoint that receives a record that
			exceeds this length MUST terminate the connection with a
			"record_overflow" alert.
			*/
			int singlePassMaxBytes = Math.Min(rawData.Count, 16384);

			return new TLSPlainText(contentType, rawData.Slice(0, singlePassMaxBytes), protocolVersionForRecords);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The serializer owns the generator passed to its constructor and disposes it.
				_randomBytesGenerator.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}
	}
}
