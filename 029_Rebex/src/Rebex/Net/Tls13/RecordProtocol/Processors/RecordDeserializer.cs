/*
 * Parses a single TLS record from the front of a byte buffer and returns a DeserializeRecordResult
 * describing it. When fewer bytes arrive than the record needs, the result is a Fragment that
 * keeps the unconsumed input for the next call. Otherwise the header is read, or the header from
 * an earlier call is reused, and the content type and length are checked. The body is decrypted
 * when a decryptor is given, and the inner content type is recovered from the padded plaintext.
 * The steps are chained with Bind, so the first error stops the chain. The read-record counter
 * supplies the per-record nonce and advances after each parsed record except ChangeCipherSpec.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.Utils;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.RecordProtocol.Processors
{
	internal class DeserializeRecordResult
	{
		static DeserializeRecordResult()
		{
			// The shared Empty result is returned for empty input; it has no header, no protection
			// flag and an ApplicationData content type.
			Empty = new DeserializeRecordResult(DeserializeResultType.Empty, ArrayView<byte>.Empty, ArrayView<byte>.Empty, ArrayView<byte>.Empty, ContentType.ApplicationData, null, Optional<RecordHeader>.None);
		}


		public DeserializeRecordResult(DeserializeResultType type, ArrayView<byte> rawRecord, ArrayView<byte> recordContent, ArrayView<byte> fragmentStart, ContentType contentType, bool? isProtectedRecord, Optional<RecordHeader> recordHeader, int missingBytesForFullRecord = 0)
		{
			// Unknown is rejected, so every result carries a concrete result type.
			if (type == DeserializeResultType.Unknown)
			{
				throw new ArgumentNullException(nameof(type));
			}

			Type = type;
			RawRecord = rawRecord;
			RecordContent = recordContent;
			FragmentStart = fragmentStart;
			ContentType = contentType;
			IsProtectedRecord = isProtectedRecord;
			MissingBytesForFullRecord = missingBytesForFullRecord;
			Header = recordHeader;
		}


		public Optional<RecordHeader> Header { get; private set; }
		public int MissingBytesForFullRecord { get; private set; }
		public bool? IsProtectedRecord { get; private set; }
		/// <summary>
		/// The constructor never sets this flag; only MarkAsFragmentedHandshakeRecord turns it on.
		/// </summary>
		public bool IsKnownFragmentedHandshakeRecord { get; private set; }
		public DeserializeResultType Type { get; private set; }
		public ArrayView<byte> RawRecord { get; private set; }
		public ContentType ContentType { get; private set; }
		public ArrayView<byte> RecordContent { get; private set; }
		public ArrayView<byte> FragmentStart { get; private set; }
		public static DeserializeRecordResult Empty { get; private set; }


		/// <summary>
		/// Mark as handshake record with multiple fragments (record with type = handshake)!
		/// </summary>
		public DeserializeRecordResult MarkAsFragmentedHandshakeRecord()
		{
			// Only handshake records may be marked; the method returns the same instance so the
			// call can be chained.
			if (ContentType != ContentType.Handshake)
			{
				throw new InvalidOperationException();
			}

			IsKnownFragmentedHandshakeRecord = true;
			return this;
		}


		public override string ToString()
		{
			return StringUtil.Format("DeserializeRecordResult - ContentType: {0}, FragmentStart: {1}, IsKnownFragmentedHandshakeRecord: {2}, Type: {3}", ContentType, FragmentStart, IsKnownFragmentedHandshakeRecord, Type);
		}

		/// <summary>
		/// Wraps leftover bytes as FragmentStart of an Empty result with Invalid content type and
		/// no header.
		/// </summary>
		public static DeserializeRecordResult CreateEmptyDeserializeRecordResultWithFragment(ArrayView<byte> fragment)
		{
			return new DeserializeRecordResult(DeserializeResultType.Empty, ArrayView<byte>.Empty, ArrayView<byte>.Empty, fragment, ContentType.Invalid, null, Optional<RecordHeader>.None);
		}
	}

	internal class RecordDeserializer : IRecordDeserializer
	{
		/// <summary>
		/// Carries the record content after decryption, the real (inner) content type, and whether
		/// decryption actually ran.
		/// </summary>
		protected struct ArrayViewContentTypePair
		{
			[ReadOnlyField]
			public ArrayView<byte> ArrayView;
			[ReadOnlyField]
			public ContentType ContentType;
			[ReadOnlyField]
			public bool WasContentEncrypted;


			public ArrayViewContentTypePair(ArrayView<byte> arrayView, ContentType contentType, bool wasContentEncrypted)
			{
				ArrayView = arrayView;
				ContentType = contentType;
				WasContentEncrypted = wasContentEncrypted;
			}
		}


		/// <summary>
		/// The static fields hold delegates, so each Bind in parseRecords reuses one delegate
		/// instance instead of creating one per record.
		/// </summary>
		private static readonly Tls13ResultFunc2<ArrayViewContentTypePair, Tls13Result<ArrayViewContentTypePair>> _checkMaxPlainTextSizeFunc = checkMaxPlainTextSize;
		private static readonly Tls13ResultFunc2<ArrayViewContentTypePair, Tls13Result<ArrayViewContentTypePair>> _checkContentTypeAndContentRulesFunc = checkContentTypeAndContentRules;
		private static readonly Func<ArrayViewContentTypePair, RecordHeader, ArrayView<byte>, ArrayView<byte>, Tls13Result<DeserializeRecordResult>> _createFullRecordResultFunc = createFullRecordResult;

		public const string CIPHER_RECORD_SIZE_OVERFLOW_ERROR = "TLS cipher text max size exceeded. The length MUST NOT exceed 2 ^ 14 + 256 bytes.";
		public const string PLAIN_TEXT_SIZE_OVERFLOW_ERROR = "TLS plain text max size exceeded. The length MUST NOT exceed 16384 bytes.";
		public const string INNER_PLAIN_TEXT_SIZE_OVERFLOW_ERROR = "TLS inner plain text max size exceeded. The length MUST NOT exceed  2 ^ 14 + 1  bytes.";
		public const string INVALID_CLEAR_TEXT_ERROR = "Clear text contains only zero bytes (padding).";
		public const string UNKNOWN_RECORD_CONTENT_TYPE_ERROR = "Unknown record content type.";
		public const string CONTENT_TYPE_DOES_NOT_ALLOW_EMPTY_RECORD_ERROR = "Handshake and alert protocols does not allow empty record.";
		/// <summary>
		/// This is an instance delegate bound in the constructor because DecryptContent is virtual,
		/// so a subclass override is what the pipeline calls.
		/// </summary>
		private readonly Func<ArrayView<byte>, Optional<TlsAeadDecryptor>, IReadRecordCounter, ContentType, Tls13Result<ArrayViewContentTypePair>> _decryptContentFunc;
		private readonly IBigEndianReaderPool _bigEndianReaderPool;


		public RecordDeserializer(IBigEndianReaderPool bigEndianReaderPool)
		{
			if (bigEndianReaderPool == null)
			{
				throw new ArgumentNullException(nameof(bigEndianReaderPool));
			}

			_decryptContentFunc = DecryptContent;
			_bigEndianReaderPool = bigEndianReaderPool;
		}


		public Tls13Result<DeserializeRecordResult> Deserialize(ArrayView<byte> rawData, Optional<RecordHeader> recordHeader, Optional<TlsAeadDecryptor> decryptor, IReadRecordCounter readRecordCounter)
		{
			try
			{
				// Empty input yields the shared Empty result without parsing; any exception thrown
				// while parsing is turned into an internal error alert.
				return rawData.IsEmpty ? DeserializeRecordResult.Empty : parseRecords(rawData, recordHeader, decryptor, readRecordCounter);
			}
			catch (Exception exp)
			{
				return Tls13Error.CreateInternalServerErrorAlert(exp);
			}
		}


		/// <summary>
		/// Decrypt record payload if is encrypted.
		/// </summary>
		/// <returns>Decrypted payload data and concrete content type, error in Error</returns>
		protected virtual Tls13Result<ArrayViewContentTypePair> DecryptContent(ArrayView<byte> rawData, Optional<TlsAeadDecryptor> decryptor, IReadRecordCounter recordCounter, ContentType outerContentType)
		{
			// Without a decryptor, the body passes through unchanged with the outer content type
			// and WasContentEncrypted set to false.
			return decryptor.IsSome ? DecryptRecord(rawData, decryptor.UnsafeGetValue(), recordCounter, outerContentType) : new ArrayViewContentTypePair(rawData, outerContentType, false);
		}


		/// <summary>
		/// Decrypts in place: the last AuthTagSize bytes are the tag and the rest is ciphertext.
		/// After decryption, trailing zero padding is stripped and the last non-zero byte becomes
		/// the content type. For example, a 100-byte body with a 16-byte tag gives 84 bytes of
		/// ciphertext. If its plaintext ends in 0x17 followed by 0x00 0x00, the content is the
		/// first 81 bytes.
		/// </summary>
		protected virtual Tls13Result<ArrayViewContentTypePair> DecryptRecord(ArrayView<byte> cipherData, ITlsAeadDecryptor decryptor, IReadRecordCounter recordCounter, ContentType outerContentType)
		{
			//Workaround for unencrypted alert received during handshake
			if (outerContentType == ContentType.Alert && cipherData.Count == 2)
			{
				// A 2-byte alert is returned as plaintext even though a decryptor is present.
				return new ArrayViewContentTypePair(cipherData, outerContentType, false);
			}

			//change cipher spec records are never encrypted
			if (outerContentType == ContentType.ChangeCipherSpec)
			{
				return new ArrayViewContentTypePair(cipherData, outerContentType, false);
			}

			// The additional data is built from the full body length, including the tag, and the
			// outer content type, so it matches what the sender authenticated.
			var aad = AeadAdditionalDataUtils.CreateAeadAdditionalData(cipherData.Count, outerContentType, decryptor.GetAuthDataWriter());
			var authTag = new AuthTag(cipherData.Slice(cipherData.Count - (int)decryptor.AuthTagSize), decryptor.AuthTagSize);

			// The nonce is derived from the static IV and the current read count, so the counter
			// must match the sender's record sequence or decryption fails.
			AeadCipherHelper.TransformIv(decryptor.CurrentStaticIv, decryptor.Iv, recordCounter.ReadRecordsCount);

			ArrayView<byte> cipherTextRawData = cipherData.Slice(0, cipherData.Count - (int)decryptor.AuthTagSize).Coalesce();

			//record buffer includes block with decrypted payload + inner content type + optional zero padding
			try
			{
				// The same view is passed as input and output, so the plaintext overwrites the
				// ciphertext inside the caller's buffer.
				decryptor.Decrypt(cipherTextRawData, cipherTextRawData, decryptor.Iv, authTag, aad);
			}
			catch (Exception exp)
			{
				Tls13Tools.DebugWrite(exp);

				// Any decryption failure, including a tag mismatch, is reported as a
				// bad_record_mac alert.
				return Tls13Error.CreateBadRecordMacAlert(exp);
			}

			// 16385 allows 2^14 bytes of content plus the one content-type byte.
			if (cipherTextRawData.Count > (16384 + 1))
			{
				//The length (TLSInnerPlaintext.length) MUST NOT exceed 2^14 + 1 bytes.   RFC8446 5.4 Record Padding 
				return Tls13Error.CreateRecordOverflowAlert("RecordDeserializer/DecryptRecord - " + INNER_PLAIN_TEXT_SIZE_OVERFLOW_ERROR);
			}

			//find real content type - 'from the end of the array - first non zero byte'  RFC 5.2 Record Payload Protection
			//remove type of record and padding bytes during decryption of TLS record
			var firstNonZeroableByteIndex = cipherTextRawData.Count - 1;
			// Scans backwards past the zero padding; the loop ends at the last non-zero byte or at
			// -1.
			while (firstNonZeroableByteIndex >= 0 && cipherTextRawData[firstNonZeroableByteIndex] == 0)
			{
				firstNonZeroableByteIndex--;
			}

			//if no non zero byte exists - invalid message - no content descriptor
			if (firstNonZeroableByteIndex < 0)
			{
				// A plaintext made only of zeros, or an empty one, has no content-type byte and is
				// rejected.
				return Tls13Error.CreateUnexpectedMessageAlert("RecordDeserializer/DecryptRecord - " + INVALID_CLEAR_TEXT_ERROR);
			}

			ArrayView<byte> contentViewWithoutZeroBytes = cipherTextRawData.Slice(0, firstNonZeroableByteIndex + 1);

			// The trimmed view ends with the content-type byte, which must also be a defined
			// ContentType.
			var contentType = (ContentType)contentViewWithoutZeroBytes[contentViewWithoutZeroBytes.Count - 1];

			Tls13Result<Unit> checkContentTypeResult = CheckContentType(contentType);

			if (checkContentTypeResult.HasError)
			{
				return checkContentTypeResult.Error;
			}

			// The content-type byte is dropped from the returned content, and the pair is flagged
			// as encrypted.
			return new ArrayViewContentTypePair(contentViewWithoutZeroBytes.Slice(0, contentViewWithoutZeroBytes.Count - 1), contentType, true);
		}

		protected virtual Tls13Result<Unit> CheckMaxCipherTextLength(ushort dataLength)
		{
			// The allowed range is decided by RecordHeader.IsValidRecordLength; a length outside
			// it becomes a record_overflow alert.
			if (!RecordHeader.IsValidRecordLength(dataLength))
			{
				return Tls13Error.CreateRecordOverflowAlert("RecordDeserializer/CheckMaxCipherTextLength - " + CIPHER_RECORD_SIZE_OVERFLOW_ERROR);
			}

			return Unit.Default;
		}

		protected virtual Tls13Result<Unit> CheckContentType(Net.Tls13.RecordProtocol.ContentType headerContentType)
		{
			// Any value not defined in ContentType, from the outer header or from the decrypted
			// inner type, becomes an unexpected_message alert.
			if (Tls13EnumHelper.IsDefined(headerContentType))
			{
				return Unit.Default;
			}

			return Tls13Error.CreateUnexpectedMessageAlert("RecordDeserializer/CheckContentType - " + UNKNOWN_RECORD_CONTENT_TYPE_ERROR);
		}

		private Tls13Result<DeserializeRecordResult> parseRecords(ArrayView<byte> rawData, Optional<RecordHeader> header, Optional<TlsAeadDecryptor> decryptor, IReadRecordCounter recordCounter)
		{
			//Cannot parse header
			ArrayView<byte> unprocessedData = rawData;
			// The 5-byte header (type, version, length) cannot be read yet, so all input is
			// returned as a Fragment with no header.
			if (unprocessedData.Count < 5)
			{
				return new DeserializeRecordResult(DeserializeResultType.Fragment, ArrayView<byte>.Empty, ArrayView<byte>.Empty, unprocessedData, ContentType.Invalid, null, Optional<RecordHeader>.None);
			}

			RecordHeader recordHeader;

			// A header supplied by the caller, for example from an earlier Fragment result, is
			// reused without being checked again.
			if (header.IsNone)
			{
				ContentType headerContentType;
				ProtocolVersion headerVersion;
				ushort headerDataLength;

				using (IBigEndianDataReader bigEndianDataReader = _bigEndianReaderPool.Rent(unprocessedData))
				{
					//Content type can be checked early
					headerContentType = (ContentType)bigEndianDataReader.ReadByte();
					// The content type is checked before the version and length are read, so
					// garbage input fails on its first byte.
					Tls13Result<Unit> checkContentTypeResult = CheckContentType(headerContentType);

					if (checkContentTypeResult.HasError)
					{
						return checkContentTypeResult.Error;
					}

					headerVersion = (ProtocolVersion)bigEndianDataReader.ReadUInt16();
					headerDataLength = bigEndianDataReader.ReadUInt16();
				}

				Tls13Result<Unit> checkMaxCipherTextLengthResult = CheckMaxCipherTextLength(headerDataLength);

				if (checkMaxCipherTextLengthResult.HasError)
				{
					return checkMaxCipherTextLengthResult.Error;
				}

				recordHeader = new RecordHeader(headerContentType, headerVersion, headerDataLength);
			}
			else
			{
				recordHeader = header.UnsafeGetValue();
			}

			//then cipher data
			ArrayView<byte> cipherText = unprocessedData.Slice(5);

			if (cipherText.Count < recordHeader.Length)
			{
				//Can't parse CipherText
				int missingBytesForFullRecord = recordHeader.Length - cipherText.Count;
				// Example: header length 300 with 120 body bytes present gives
				// MissingBytesForFullRecord = 180; the whole input, including the header, is kept
				// as FragmentStart.
				return new DeserializeRecordResult(DeserializeResultType.Fragment, ArrayView<byte>.Empty, ArrayView<byte>.Empty, unprocessedData, recordHeader.Type, null, recordHeader, missingBytesForFullRecord);
			}

			// Bytes after this record belong to the next record and become FragmentStart of the
			// result.
			ArrayView<byte> restData = cipherText.Slice(recordHeader.Length); //but this data will be returned anyway in case of error

			// Order of steps: decrypt, check that the plaintext is at most 16384 bytes, reject
			// empty alert or handshake content, then build the FullRecord result.
			Tls13Result<DeserializeRecordResult> result = _decryptContentFunc.Invoke(cipherText.Slice(0, recordHeader.Length), decryptor, recordCounter, recordHeader.Type).Bind(_checkMaxPlainTextSizeFunc).Bind(_checkContentTypeAndContentRulesFunc).Bind(_createFullRecordResultFunc, recordHeader, restData, unprocessedData);

			if (result.HasValue && result.Value.ContentType != ContentType.ChangeCipherSpec)
			{
				// The counter advances for every other successfully parsed record, plain or
				// encrypted, so the next decryption uses the next nonce.
				recordCounter.IncrementReadRecordsCount();
			}

			if (result.HasError && !restData.IsEmpty)
			{
				// On error, the bytes following the record are attached to the error as custom
				// data so the caller still has them.
				result = result.Error.WithCustomData(restData);
			}

			return result;
		}


		private static Tls13Result<DeserializeRecordResult> createFullRecordResult(ArrayViewContentTypePair arrayViewContentTypePair, RecordHeader recordHeader, ArrayView<byte> remainingData, ArrayView<byte> usedRawData)
		{
			// RawRecord is the first 5 + content-length bytes of the input; FragmentStart is the
			// data after this record.
			return new DeserializeRecordResult(DeserializeResultType.FullRecord, usedRawData.Slice(0, 5 + arrayViewContentTypePair.ArrayView.Count), arrayViewContentTypePair.ArrayView, remainingData, arrayViewContentTypePair.ContentType, arrayViewContentTypePair.WasContentEncrypted, recordHeader);
		}


		private static Tls13Result<ArrayViewContentTypePair> checkContentTypeAndContentRules(ArrayViewContentTypePair content)
		{
			if (content.ArrayView.IsEmpty)
			{
				// Empty ApplicationData and ChangeCipherSpec content pass; only empty Alert and
				// Handshake content are rejected.
				if (content.ContentType == ContentType.Alert || content.ContentType == ContentType.Handshake)
				{
					return Tls13Error.CreateUnexpectedMessageAlert("RecordDeserializer/checkContentTypeAndContentRules - " + CONTENT_TYPE_DOES_NOT_ALLOW_EMPTY_RECORD_ERROR);
				}
			}

			return content;
		}


		private static Tls13Result<ArrayViewContentTypePair> checkMaxPlainTextSize(ArrayViewContentTypePair content)
		{
			// Limits the content after decryption and padding removal to 2^14 bytes.
			if (content.ArrayView.Count > 16384)
			{
				return Tls13Error.CreateRecordOverflowAlert("RecordDeserializer/checkMaxPlainTextSize - " + PLAIN_TEXT_SIZE_OVERFLOW_ERROR);
			}

			return content;
		}


		private static void throwIfRecordCounterNull(IReadRecordCounter readRecordCounter)
		{
			if (readRecordCounter == null)
				throw new ArgumentNullException(nameof(readRecordCounter));
		}
	}
}
