/*
 * Splits outgoing bytes into TLS records, encrypting each one when traffic keys are given, and
 * defines the value types that carry secrets and hashes through the key schedule. Encode wraps
 * EncodeCore and turns any exception into a failed Result. EncodeCore walks the input in fragments
 * of at most 16384 bytes, chaining CreateFragment, AddPadding, WriteRecord and GetRemainingData
 * through Result.Bind, and writes every record into one pooled buffer. The caller's
 * RecordSequenceCounter advances once per written record, and its advance becomes the count in the
 * returned RecordsChunk. Each secret struct pairs a key with a hash size, refuses a key whose
 * length differs from that size, and converts back to Secret or raw bytes only after an
 * initialization check.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;

namespace Rebex.Security.Cryptography.Tls13
{
	/// <summary>
	/// The only instance state is the random source used for padding lengths, which this class
	/// disposes.
	/// </summary>
	internal class Tls13RecordLayer : Tls12.Tls12RecordLayer, IDisposable
	{
		/// <summary>
		/// Bound of 4096 passed to the random generator when it picks a padding length for an empty
		/// application-data record.
		/// </summary>
		private const uint s_maximumRecordSize = (1 << 12);

		/// <summary>
		/// Held in static fields so the encoding loop hands the same delegate instances to
		/// Result.Bind for every record.
		/// </summary>
		private static readonly Func<ReadOnlyMemory<byte>, ContentType, ProtocolVersion, Result<PlaintextFragment>> s_createFragment = CreateFragment;

		private static readonly Func<PlaintextFragment, IRandomBytesGenerator, Result<PaddedFragment>> s_addPadding = AddPadding;

		private static readonly Func<PaddedFragment, Optional<TrafficKeys>, RecordSequenceCounter, BufferWriter, Result<PaddedFragment>> s_writeRecord = WriteRecord;

		private static readonly Func<PaddedFragment, ReadOnlyMemory<byte>, Result<ReadOnlyMemory<byte>>> s_getRemainingData = GetRemainingData;

		private readonly IRandomBytesGenerator _randomBytesGenerator;

		public Tls13RecordLayer(IRandomBytesGenerator randomBytesGenerator)
		{
			if (randomBytesGenerator == null)
			{
				throw new ArgumentNullException(nameof(randomBytesGenerator));
			}

			_randomBytesGenerator = randomBytesGenerator;
		}

		/// <summary>
		/// Uses ProtocolVersion.Tls12 as the record version.
		/// </summary>
		public Result<RecordsChunk> Encode(
			ReadOnlyMemory<byte> plainText,
			ContentType contentType,
			Optional<TrafficKeys> trafficKeys,
			RecordSequenceCounter sequence)
		{
			return Encode(plainText, contentType, ProtocolVersion.Tls12, trafficKeys, sequence);
		}

		public Result<RecordsChunk> Encode(
			ReadOnlyMemory<byte> plainText,
			ContentType contentType,
			ProtocolVersion protocolVersion,
			Optional<TrafficKeys> trafficKeys,
			RecordSequenceCounter sequence)
		{
			// Any exception, including an OverflowException from the checked size computation,
			// comes back as a failed Result instead of propagating.
			try
			{
				return EncodeCore(plainText, contentType, trafficKeys, sequence, protocolVersion);
			}
			catch (Exception ex)
			{
				return (Result<RecordsChunk>)Failure.From(ex);
			}
		}

		protected virtual Result<RecordsChunk> EncodeCore(
			ReadOnlyMemory<byte> plainText,
			ContentType contentType,
			Optional<TrafficKeys> trafficKeys,
			RecordSequenceCounter sequence,
			ProtocolVersion protocolVersion)
		{
			// Estimates the buffer size as one record per full 16384 bytes plus one, so 20000
			// bytes gives 2 records. Each record gets 256 bytes of slack plus a 5-byte header, so
			// that case needs 20000 + 512 + 10 = 20522 bytes. Empty input reserves 4096 bytes, the
			// padding bound. WriteProtectedRecord raises capacity if this estimate falls short.
			int records = (plainText.Length >> 14) + 1;
			int dataSize = plainText.Length == 0 ? 4096 : plainText.Length;
			int recordsMaxSize = checked(dataSize + (records << 8) + records * 5);

			byte[] rentedMemory = ArrayPool<byte>.Shared.Rent(recordsMaxSize);
			using (BufferWriter recordsWriter = BufferWriterFactory.Default.Create((ReadOnlyMemory<byte>)rentedMemory))
			{
				Result<ReadOnlyMemory<byte>> remaining = Result.Success<ReadOnlyMemory<byte>>(plainText);
				// Saved so CreateChunk can count the records as the counter's advance during this
				// call.
				ulong initialSequence = sequence.SequenceNumber;
				// A do-while loop, so empty input still produces exactly one record: its fragment
				// is empty and slicing by 0 leaves nothing.
				do
				{
					// Takes the next fragment of at most 16384 bytes from what remains, then
					// decides its padding.
					Result<PaddedFragment> fragment = Result.Bind(s_createFragment(remaining.Value, contentType, protocolVersion), s_addPadding, _randomBytesGenerator);
					Result<PaddedFragment> written = Result.Bind(fragment, s_writeRecord, trafficKeys, sequence, recordsWriter);
					// Slices off the written fragment's length. A 20000-byte input leaves 3616
					// bytes after the first pass and none after the second.
					remaining = Result.Bind(written, s_getRemainingData, remaining.Value);

					// The counter moves only after a record was written successfully, so the
					// number of records in the buffer matches the counter's advance.
					if (remaining.IsSuccess)
					{
						sequence.Increment();
					}

					if (!remaining.IsSuccess)
					{
						break;
					}
				}
				while (!remaining.Value.IsEmpty);

				// On failure only the error is returned, not the partly written bytes.
				return remaining.IsSuccess
					? (Result<RecordsChunk>)CreateChunk(sequence, recordsWriter, recordsMaxSize, rentedMemory, initialSequence)
					: new Result<RecordsChunk>(remaining.Error);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static Result<ReadOnlyMemory<byte>> GetRemainingData(PaddedFragment record, ReadOnlyMemory<byte> data)
		{
			return (Result<ReadOnlyMemory<byte>>)data.Slice((int)record.Fragment.Length);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void WriteRecordHeader(BufferWriter destinationBuffer, ContentType contentType, ProtocolVersion protocolVersion)
		{
			destinationBuffer.WriteByte((byte)contentType);
			destinationBuffer.WriteUInt16((ushort)protocolVersion);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static RecordsChunk CreateChunk(
			RecordSequenceCounter sequence,
			BufferWriter recordsWriter,
			int recordsMaxSize,
			byte[] rentedMemory,
			ulong initialSequence)
		{
			ReadOnlyMemory<byte> records = recordsWriter.GetWrittenMemory();
			ulong recordsCount = sequence.SequenceNumber - initialSequence;
			return new RecordsChunk(records, recordsCount);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static Result<PaddedFragment> WriteRecord(
			PaddedFragment record,
			Optional<TrafficKeys> trafficKeys,
			RecordSequenceCounter sequence,
			BufferWriter destinationBuffer)
		{
			if (trafficKeys.HasValue)
			{
				WriteProtectedRecord(record, trafficKeys.GetValue(), sequence, destinationBuffer);
			}
			else
			{
				WritePlaintextRecord(record.Fragment, destinationBuffer);
			}

			return (Result<PaddedFragment>)record;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void WritePlaintextRecord(PlaintextFragment fragment, BufferWriter destinationBuffer)
		{
			WriteRecordHeader(destinationBuffer, fragment.ContentType, fragment.ProtocolVersion);
			destinationBuffer.WriteUInt16(fragment.Length);
			WriterHelpers.WriteBytes(destinationBuffer, fragment.Data);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void WriteProtectedRecord(
			PaddedFragment record,
			RecordProtection protection,
			RecordSequence sequence,
			BufferWriter destinationBuffer)
		{
			int innerLength = record.Length + 1;
			int recordLength = innerLength + (int)protection.TagSize;
			int requiredCapacity = destinationBuffer.Position + 5 + recordLength;
			if (destinationBuffer.Capacity < requiredCapacity)
			{
				destinationBuffer.MinimumCapacity = requiredCapacity;
			}

			// The outer header always says ApplicationData and Tls12; the record's real content
			// type is written inside the part that gets encrypted.
			WriteRecordHeader(destinationBuffer, ContentType.ApplicationData, ProtocolVersion.Tls12);
			destinationBuffer.WriteUInt16((ushort)recordLength);

			// Captured before the data, type byte and zero padding are written. The same view then
			// serves as both input and output of Encrypt, so encryption happens in place.
			ReadOnlyMemory<byte> innerPlainText = WriterMemory.Peek(destinationBuffer, 0, innerLength);
			WriterHelpers.WriteBytes(destinationBuffer, record.Data);
			destinationBuffer.WriteByte((byte)record.ContentType);
			destinationBuffer.WriteZeros(record.PaddingLength);

			// Fills protection.Nonce from the write IV and this record's sequence number, so the
			// nonce changes with every record.
			NonceHelpers.Compute(protection.WriteIv, protection.Nonce, sequence.SequenceNumber);
			// Built from the same length, type and version the outer header carries, so those
			// header values feed the authentication.
			var associatedData = AdditionalData.Create(recordLength, ContentType.ApplicationData, protection.GetRecordVersion());

			// The tag space follows the inner plaintext. Encrypt fills it through this view, and
			// the tag never passes through the writer, so the position is moved past it by hand
			// afterwards.
			ReadOnlyMemory<byte> authTag = WriterMemory.Peek(destinationBuffer, 0, (int)protection.TagSize);

			protection.Encrypt(innerPlainText, innerPlainText, protection.Nonce, authTag, (ReadOnlyMemory<byte>)associatedData);

			destinationBuffer.Position += (int)protection.TagSize;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static Result<PaddedFragment> AddPadding(PlaintextFragment fragment, IRandomBytesGenerator randomBytesGenerator)
		{
			ReadOnlyMemory<byte> data = fragment.Data;
			int paddingLength = data.IsEmpty && fragment.ContentType == ContentType.ApplicationData
				? (int)randomBytesGenerator.GetRandomUInt32(s_maximumRecordSize)
				: 0;

			return (Result<PaddedFragment>)new PaddedFragment(fragment, paddingLength);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static Result<PlaintextFragment> CreateFragment(ReadOnlyMemory<byte> data, ContentType contentType, ProtocolVersion protocolVersion)
		{
			int length = Math.Min(data.Length, 16384);
			return (Result<PlaintextFragment>)new PlaintextFragment(contentType, data.Slice(0, length), protocolVersion);
		}

		/// <summary>
		/// Disposes the generator passed to the constructor, so whoever creates this layer hands
		/// that generator over to it.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_randomBytesGenerator.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}
	}

	/// <summary>
	/// Pairs the encoded record bytes with the number of records they contain.
	/// </summary>
	internal readonly struct RecordsChunk
	{
		[NonSerialized]
		private readonly ReadOnlyMemory<byte> _records;

		[NonSerialized]
		private readonly ulong _recordsCount;

		public RecordsChunk(ReadOnlyMemory<byte> records, ulong recordsCount)
		{
			_records = records;
			_recordsCount = recordsCount;
		}

		public ReadOnlyMemory<byte> Records => _records;

		public ulong RecordsCount => _recordsCount;
	}

	/// <summary>
	/// Wraps a pseudo-random key that must be exactly the given hash size. A default instance fails
	/// the initialization check in every conversion.
	/// </summary>
	internal readonly struct MasterSecret : IEquatable<MasterSecret>
	{
		[NonSerialized]
		private readonly PseudoRandomKey _key;

		[NonSerialized]
		private readonly HashSize _hashSize;

		[NonSerialized]
		private readonly bool _initialized;

		public MasterSecret(PseudoRandomKey pseudoRandomKey, HashSize hashSizeInBytes)
		{
			// Checks the key and the hash size before comparing lengths. A 48-byte key with a hash
			// size of 32 throws ArgumentException.
			pseudoRandomKey.ThrowIfNotInitialized();

			hashSizeInBytes.Validate();

			_key = pseudoRandomKey;
			_hashSize = hashSizeInBytes;

			ReadOnlyMemory<byte> key = pseudoRandomKey.Key;
			if (key.Length != (int)hashSizeInBytes)
			{
				throw new ArgumentException("Secret is not the expected size.");
			}

			_initialized = true;
		}

		public bool IsInitialized => _initialized;

		public void ThrowIfNotInitialized()
		{
			if (!IsInitialized)
			{
				Must.NotHappen<MasterSecret>();
			}
		}

		public ReadOnlyMemory<byte> Key
		{
			get { return _key.Key; }
		}

		public HashSize HashSize
		{
			get { return _hashSize; }
		}

		public bool Equals(MasterSecret other)
		{
			return _key.Equals(other._key) && _hashSize.Equals(other._hashSize);
		}

		public override bool Equals(object? obj)
		{
			return !ReferenceEquals(null, obj)
				&& (obj is MasterSecret && Equals((MasterSecret)obj));
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Combines both hashes by multiplying by 397 and XOR-ing; unchecked lets the
				// product wrap instead of throwing.
				return _key.GetHashCode() * 397 ^ _hashSize.GetHashCode();
			}
		}

		public override string ToString()
		{
			return $"{_hashSize}, {_key}";
		}

		public static implicit operator PseudoRandomKey(MasterSecret baseSecret)
		{
			baseSecret.ThrowIfNotInitialized();
			return baseSecret._key;
		}

		public static implicit operator ReadOnlyMemory<byte>(MasterSecret baseSecret)
		{
			baseSecret.ThrowIfNotInitialized();
			return baseSecret.Key;
		}

		public static implicit operator Secret(MasterSecret baseSecret)
		{
			baseSecret.ThrowIfNotInitialized();
			return (Secret)baseSecret._key;
		}
	}

	/// <summary>
	/// Same rules as MasterSecret, but it wraps a Secret: the key length must equal the hash size,
	/// and conversions require initialization.
	/// </summary>
	internal readonly struct BinderSecret : IEquatable<BinderSecret>
	{
		[NonSerialized]
		private readonly Secret _secret;

		[NonSerialized]
		private readonly HashSize _hashSize;

		[NonSerialized]
		private readonly bool _initialized;

		public BinderSecret(Secret secret, HashSize hashSizeInBytes)
		{
			secret.ThrowIfNotInitialized();

			hashSizeInBytes.Validate();

			_secret = secret;
			_hashSize = hashSizeInBytes;

			ReadOnlyMemory<byte> key = secret.Key;
			if (key.Length != (int)hashSizeInBytes)
			{
				throw new ArgumentException("Secret is not the expected size.");
			}

			_initialized = true;
		}

		public bool IsInitialized => _initialized;

		public void ThrowIfNotInitialized()
		{
			if (!IsInitialized)
			{
				Must.NotHappen<BinderSecret>();
			}
		}

		public ReadOnlyMemory<byte> Key => _secret.Key;

		public HashSize HashSize => _hashSize;

		public bool Equals(BinderSecret other)
		{
			return _secret.Equals(other._secret) && _hashSize.Equals(other._hashSize);
		}

		public override bool Equals(object? obj)
		{
			return !ReferenceEquals(null, obj)
				&& (obj is BinderSecret && Equals((BinderSecret)obj));
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return _secret.GetHashCode() * 397 ^ _hashSize.GetHashCode();
			}
		}

		public override string ToString()
		{
			return $"{_hashSize}, {_secret}";
		}

		public static implicit operator Secret(BinderSecret binderSecret)
		{
			binderSecret.ThrowIfNotInitialized();
			return binderSecret._secret;
		}

		public static implicit operator ReadOnlyMemory<byte>(BinderSecret binderSecret)
		{
			binderSecret.ThrowIfNotInitialized();
			return binderSecret.Key;
		}
	}

	/// <summary>
	/// Same size and initialization rules as BinderSecret, kept as a separate type so the two
	/// secrets cannot be swapped by accident at call sites.
	/// </summary>
	internal readonly struct ClientSecret : IEquatable<ClientSecret>
	{
		[NonSerialized]
		private readonly Secret _secret;

		[NonSerialized]
		private readonly HashSize _hashSize;

		[NonSerialized]
		private readonly bool _initialized;

		public ClientSecret(Secret secret, HashSize hashSizeInBytes)
		{
			secret.ThrowIfNotInitialized();

			hashSizeInBytes.Validate();

			_secret = secret;
			_hashSize = hashSizeInBytes;

			ReadOnlyMemory<byte> key = secret.Key;
			if (key.Length != (int)hashSizeInBytes)
			{
				throw new ArgumentException("Secret is not the expected size.");
			}

			_initialized = true;
		}

		public bool IsInitialized => _initialized;

		public void ThrowIfNotInitialized()
		{
			if (!IsInitialized)
			{
				Must.NotHappen<ClientSecret>();
			}
		}

		public ReadOnlyMemory<byte> Key => _secret.Key;

		public HashSize HashSize => _hashSize;

		public bool Equals(ClientSecret other)
		{
			return _secret.Equals(other._secret) && _hashSize.Equals(other._hashSize);
		}

		public override bool Equals(object? obj)
		{
			return !ReferenceEquals(null, obj)
				&& (obj is ClientSecret && Equals((ClientSecret)obj));
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return _secret.GetHashCode() * 397 ^ _hashSize.GetHashCode();
			}
		}

		public override string ToString()
		{
			return $"{_hashSize}, {_secret}";
		}

		public static implicit operator Secret(ClientSecret clientSecret)
		{
			clientSecret.ThrowIfNotInitialized();
			return clientSecret._secret;
		}

		public static implicit operator ReadOnlyMemory<byte>(ClientSecret clientSecret)
		{
			clientSecret.ThrowIfNotInitialized();
			return clientSecret.Key;
		}
	}

	/// <summary>
	/// A transcript hash whose length must equal the algorithm's hash size. Equality and hashing
	/// look only at the hash memory, not at the algorithm.
	/// </summary>
	internal readonly struct MessagesHash : IEquatable<MessagesHash>
	{
		[NonSerialized]
		private readonly ReadOnlyMemory<byte> _hash;

		[NonSerialized]
		private readonly HashingAlgorithmId _hashingAlgorithmId;

		[NonSerialized]
		private readonly bool _initialized;

		public MessagesHash(ReadOnlyMemory<byte> hash, HashingAlgorithmId hashingAlgorithmId)
		{
			if (hash.Length != (int)hashingAlgorithmId.GetHashSize())
			{
				throw new ArgumentException("Hash is not the expected size.");
			}

			_hash = hash;
			_hashingAlgorithmId = hashingAlgorithmId;

			_initialized = true;
		}

		public ReadOnlyMemory<byte> Hash => _hash;

		public int HashSize => _hash.Length;

		public bool IsInitialized => _initialized;

		public HashingAlgorithmId HashingAlgorithmId => _hashingAlgorithmId;

		public void ThrowIfNotInitialized()
		{
			if (!IsInitialized)
			{
				Must.NotHappen<Context>();
			}
		}

		public bool Equals(MessagesHash other)
		{
			return _hash.Equals(other._hash);
		}

		public override bool Equals(object? obj)
		{
			return !ReferenceEquals(null, obj)
				&& (obj is MessagesHash && Equals((MessagesHash)obj));
		}

		public override int GetHashCode()
		{
			return _hash.GetHashCode();
		}

		public static implicit operator ReadOnlyMemory<byte>(MessagesHash messagesHash)
		{
			messagesHash.ThrowIfNotInitialized();
			return messagesHash._hash;
		}

		/// <summary>
		/// Lets a transcript hash be passed directly as a derivation context, as Tls13.DeriveSecret
		/// does.
		/// </summary>
		public static implicit operator Context(MessagesHash messagesHash)
		{
			messagesHash.ThrowIfNotInitialized();
			return new Context(messagesHash._hash);
		}
	}

	/// <summary>
	/// Same size and initialization rules as the other Secret wrappers in this file.
	/// </summary>
	internal readonly struct PreBaseSecret : IEquatable<PreBaseSecret>
	{
		[NonSerialized]
		private readonly Secret _secret;

		[NonSerialized]
		private readonly HashSize _hashSize;

		[NonSerialized]
		private readonly bool _initialized;

		public PreBaseSecret(Secret secret, HashSize hashSizeInBytes)
		{
			secret.ThrowIfNotInitialized();

			hashSizeInBytes.Validate();

			_secret = secret;
			_hashSize = hashSizeInBytes;

			ReadOnlyMemory<byte> key = secret.Key;
			if (key.Length != (int)hashSizeInBytes)
			{
				throw new ArgumentException("Secret is not the expected size.");
			}

			_initialized = true;
		}

		public bool IsInitialized => _initialized;

		public void ThrowIfNotInitialized()
		{
			if (!IsInitialized)
			{
				Must.NotHappen<PreBaseSecret>();
			}
		}

		public ReadOnlyMemory<byte> Key => _secret.Key;

		public HashSize HashSize => _hashSize;

		public bool Equals(PreBaseSecret other)
		{
			return _secret.Equals(other._secret) && _hashSize.Equals(other._hashSize);
		}

		public override bool Equals(object? obj)
		{
			return !ReferenceEquals(null, obj)
				&& (obj is PreBaseSecret && Equals((PreBaseSecret)obj));
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return _secret.GetHashCode() * 397 ^ _hashSize.GetHashCode();
			}
		}

		public override string ToString()
		{
			return $"{_hashSize}, {_secret}";
		}

		public static implicit operator Secret(PreBaseSecret preBaseSecret)
		{
			preBaseSecret.ThrowIfNotInitialized();
			return preBaseSecret._secret;
		}

		public static implicit operator ReadOnlyMemory<byte>(PreBaseSecret preBaseSecret)
		{
			preBaseSecret.ThrowIfNotInitialized();
			return preBaseSecret.Key;
		}

		/// <summary>
		/// Builds the starting secret from the algorithm's CreateZeroNullSalt value, sized to the
		/// algorithm's hash size.
		/// </summary>
		public static PreBaseSecret Create(HashingAlgorithmId hashingAlgorithmId)
		{
			return new PreBaseSecret(new Secret(hashingAlgorithmId.CreateZeroNullSalt()), hashingAlgorithmId.GetHashSize());
		}
	}

	/// <summary>
	/// Same size and initialization rules as the other Secret wrappers; a key whose length differs
	/// from the hash size throws ArgumentException.
	/// </summary>
	internal readonly struct ResumptionSecret : IEquatable<ResumptionSecret>
	{
		[NonSerialized]
		private readonly Secret _secret;

		[NonSerialized]
		private readonly HashSize _hashSize;

		[NonSerialized]
		private readonly bool _initialized;

		public ResumptionSecret(Secret secret, HashSize hasSizeInBytes)
		{
			secret.ThrowIfNotInitialized();

			hasSizeInBytes.Validate();

			_secret = secret;
			_hashSize = hasSizeInBytes;

			ReadOnlyMemory<byte> key = secret.Key;

			if (key.Length != (int)hasSizeInBytes)
			{
				throw new ArgumentException("Secret is not the expected size.");
			}

			_initialized = true;
		}

		public bool IsInitialized => _initialized;

		public void ThrowIfNotInitialized()
		{
			if (!IsInitialized)
			{
				Must.NotHappen<ResumptionSecret>();
			}
		}

		public ReadOnlyMemory<byte> Key => _secret.Key;

		public HashSize HashSize => _hashSize;

		public bool Equals(ResumptionSecret other)
		{
			return _secret.Equals(other._secret) && _hashSize.Equals(other._hashSize);
		}

		public override bool Equals(object? obj)
		{
			return !ReferenceEquals(null, obj)
				&& (obj is ResumptionSecret && Equals((ResumptionSecret)obj));
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return _secret.GetHashCode() * 397 ^ _hashSize.GetHashCode();
			}
		}

		public override string ToString()
		{
			return $"{_hashSize}, {_secret}";
		}

		public static implicit operator Secret(ResumptionSecret resumptionSecret)
		{
			resumptionSecret.ThrowIfNotInitialized();
			return resumptionSecret._secret;
		}

		public static implicit operator ReadOnlyMemory<byte>(ResumptionSecret resumptionSecret)
		{
			resumptionSecret.ThrowIfNotInitialized();
			return resumptionSecret.Key;
		}
	}

	/// <summary>
	/// The base byte wrapper that every other secret type here converts to. Empty memory is refused
	/// with ArgumentNullException, so an initialized Secret always holds at least one byte.
	/// </summary>
	internal readonly struct Secret : IEquatable<Secret>
	{
		[NonSerialized]
		private readonly ReadOnlyMemory<byte> _key;

		[NonSerialized]
		private readonly bool _initialized;

		public Secret(ReadOnlyMemory<byte> secret)
		{
			if (secret.IsEmpty)
			{
				throw new ArgumentNullException(nameof(secret));
			}

			_key = secret;
			_initialized = true;
		}

		public bool IsInitialized
		{
			get { return _initialized; }
		}

		public ReadOnlyMemory<byte> Key
		{
			get { return _key; }
		}

		public void ThrowIfNotInitialized()
		{
			if (!IsInitialized)
			{
				Must.NotHappen<Secret>();
			}
		}

		/// <summary>
		/// Compares with ReadOnlyMemory&lt;byte&gt;.Equals, meaning the same array, offset and
		/// length, not equal contents.
		/// </summary>
		public bool Equals(Secret other)
		{
			return Key.Equals(other.Key);
		}

		public override bool Equals(object? obj)
		{
			return !ReferenceEquals(null, obj)
				&& (obj is Secret && Equals((Secret)obj));
		}

		public override int GetHashCode()
		{
			return Key.GetHashCode();
		}

		public static implicit operator ReadOnlyMemory<byte>(Secret secret)
		{
			secret.ThrowIfNotInitialized();

			return secret.Key;
		}

		public static implicit operator PseudoRandomKey(Secret secret)
		{
			secret.ThrowIfNotInitialized();

			return new PseudoRandomKey(secret.Key);
		}

		/// <summary>
		/// Conversions from PseudoRandomKey and OutputKeyingMaterial go through the constructor, so
		/// empty key material throws there.
		/// </summary>
		public static implicit operator Secret(PseudoRandomKey pseudoRandomKey)
		{
			return new Secret(pseudoRandomKey.Key);
		}

		public static implicit operator Secret(OutputKeyingMaterial outputKeyingMaterial)
		{
			return new Secret(outputKeyingMaterial.Value);
		}

		public override string ToString()
		{
			return $"{_key}";
		}
	}
}
