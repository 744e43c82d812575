/*
 * Splits a payload into TLS records of at most 16384 bytes each and writes them back to back into
 * one pooled buffer. Each record is either plain or AEAD-sealed, and a sealed record's outer
 * header always reads application data. Each pass of EncryptCore threads one chunk through four
 * cached steps: cut a fragment, choose its padding, write the record, and slice off what was
 * consumed. The write state's sequence number advances once per written record, and its change
 * across the call becomes the record count in CipherTextRecord. The instance disposes the
 * transport it was given.
 */
using System;
using Rebex;
using System.Buffers;
using System.Runtime.CompilerServices;

namespace Conformance.Security.Cryptography;

internal class Tls13KeyComposer
    : ITlsRecordEncryptor, IDisposable
{

    /// <summary>
    /// Upper bound handed to the transport when it chooses padding for an empty application-data
    /// fragment.
    /// </summary>
    private const uint MaxPaddingLength = 4096;

    private readonly TlsTransport _transport;

    /// <summary>
    /// The step functions sit in static delegates, so every loop pass reuses the same instances
    /// instead of allocating new ones.
    /// </summary>
    private static readonly Func<ArrayView<byte>, TlsContentType, TlsRecordVersion, Result<TlsPlaintextFragment>> CreateFragmentFunc =
        new Func<ArrayView<byte>, TlsContentType, TlsRecordVersion, Result<TlsPlaintextFragment>>(CreateFragment);

    private static readonly Func<TlsPlaintextFragment, TlsTransport, Result<TlsPaddedFragment>> AddPaddingFunc =
        new Func<TlsPlaintextFragment, TlsTransport, Result<TlsPaddedFragment>>(AddPadding);

    private static readonly Func<TlsPaddedFragment, Optional<TlsWriteCipher>, TlsWriteState, BufferWriter, Result<TlsPaddedFragment>> WriteRecordFunc =
        new Func<TlsPaddedFragment, Optional<TlsWriteCipher>, TlsWriteState, BufferWriter, Result<TlsPaddedFragment>>(WriteRecord);

    private static readonly Func<TlsPaddedFragment, ArrayView<byte>, Result<ArrayView<byte>>> GetRemainingDataFunc =
        new Func<TlsPaddedFragment, ArrayView<byte>, Result<ArrayView<byte>>>(GetRemainingData);

    public Tls13KeyComposer(TlsTransport transport)
    {
        if (transport is null)
        {
            throw new ArgumentNullException("transport");
        }

        _transport = transport;
    }

    public Result<CipherTextRecord> Encrypt(
        ArrayView<byte> data,
        TlsContentType contentType,
        Optional<TlsWriteCipher> cipher,
        TlsWriteState state)
        => Encrypt(data, contentType, TlsRecordVersion.Tls12, cipher, state);

    /// <summary>
    /// Any exception, including an overflow in the checked buffer-size sum, is returned as a failed
    /// Result instead of escaping to the caller.
    /// </summary>
    public Result<CipherTextRecord> Encrypt(
        ArrayView<byte> data,
        TlsContentType contentType,
        TlsRecordVersion version,
        Optional<TlsWriteCipher> cipher,
        TlsWriteState state)
    {
        try
        {
            return EncryptCore(data, contentType, cipher, state, version);
        }
        catch (Exception e)
        {
            return (Result<CipherTextRecord>)Failures.FromError((Optional<Exception>)e);
        }
    }

    protected virtual Result<CipherTextRecord> EncryptCore(
        ArrayView<byte> data,
        TlsContentType contentType,
        Optional<TlsWriteCipher> cipher,
        TlsWriteState state,
        TlsRecordVersion version)
    {
        // The buffer estimate adds five header bytes and a 256-byte allowance per record to the
        // data length. For 20000 bytes, recordCount is (20000>>14)+1 = 2 and bufferLength is
        // 20000+512+10 = 20522. Empty data is sized as 4096 bytes, giving 4096+256+5 = 4357.
        // Encrypted writes still raise the writer's capacity if this estimate falls short.
        int recordCount = (data.Count >> 14) + 1;
        int dataLength = data.Count == 0 ? 4096 : data.Count;
        int bufferLength = checked(dataLength + (recordCount << 8) + recordCount * 5);
        byte[] buffer = ArrayPool<byte>.Shared.Rent(bufferLength);

        using (BufferWriter writer = BufferWriterFactory.Default.Create((ArrayView<byte>)buffer))
        {
            Result<ArrayView<byte>> remaining = Results.Success(data);
            ulong startSequenceNumber = state.SequenceNumber;

            // The do-while runs at least once, so empty input still yields a single record.
            do
            {
                ArrayView<byte> current = remaining.Value;
                Result<TlsPaddedFragment> padded = Results.Bind(CreateFragmentFunc(current, contentType, version), AddPaddingFunc, _transport);
                Result<TlsPaddedFragment> written = Results.Bind(padded, WriteRecordFunc, cipher, state, writer);
                // Each Bind passes a failure straight through, so a failed step skips the later
                // ones and surfaces in this result.
                remaining = Results.Bind(written, GetRemainingDataFunc, current);

                if (!remaining.IsSuccess)
                {
                    break;
                }

                // The number is incremented only after a record was written successfully. The next
                // record therefore gets the next sequence number, and the final count excludes a
                // failed attempt.
                state.IncrementSequenceNumber();
            }
            while (!remaining.Value.IsEmpty);

            return remaining.IsSuccess
                ? (Result<CipherTextRecord>)CreateResult(state, writer, bufferLength, buffer, startSequenceNumber)
                : new Result<CipherTextRecord>(remaining.Error);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Result<ArrayView<byte>> GetRemainingData(TlsPaddedFragment fragment, ArrayView<byte> data)
    {
        return (Result<ArrayView<byte>>)data.Slice((int)fragment.Fragment.Length);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void WriteHeader(BufferWriter writer, TlsContentType contentType, TlsRecordVersion version)
    {
        // Writes the first three bytes of the five-byte record header; callers add the two-byte
        // length.
        writer.WriteByte((byte)contentType);
        writer.WriteUInt16((ushort)version);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static CipherTextRecord CreateResult(TlsWriteState state, BufferWriter writer, int bufferLength, byte[] buffer, ulong startSequenceNumber)
    {
        ArrayView<byte> written = writer.GetWrittenBytes();
        ulong recordCount = state.SequenceNumber - startSequenceNumber;
        return new CipherTextRecord(written, recordCount);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Result<TlsPaddedFragment> WriteRecord(TlsPaddedFragment fragment, Optional<TlsWriteCipher> cipher, TlsWriteState state, BufferWriter writer)
    {
        if (cipher.HasValue)
        {
            WriteEncryptedRecord(fragment, cipher.GetValue(), state, writer);
        }
        else
        {
            // Plain records keep the fragment's own content type and version, and no padding is
            // written.
            WritePlaintextRecord(fragment.Fragment, writer);
        }

        return (Result<TlsPaddedFragment>)fragment;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void WritePlaintextRecord(TlsPlaintextFragment fragment, BufferWriter writer)
    {
        WriteHeader(writer, fragment.ContentType, fragment.Version);
        writer.WriteUInt16(fragment.Length);
        BufferWriterExtensions.WriteBytes(writer, fragment.Data);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void WriteEncryptedRecord(TlsPaddedFragment fragment, IAeadCipher cipher, TlsSequenceState state, BufferWriter writer)
    {
        // The inner plaintext is the fragment plus one content-type byte. For example, 100 bytes
        // with no padding and a 16-byte tag give plaintextLength 101, recordLength 117, and 122
        // bytes once the header is included. Capacity is raised first so the segments taken below
        // have room.
        int plaintextLength = fragment.Length + 1;
        int recordLength = plaintextLength + (int)cipher.TagSize;
        int requiredCapacity = writer.Position + 5 + recordLength;

        if (writer.Capacity < requiredCapacity)
        {
            writer.MinimumCapacity = requiredCapacity;
        }

        // The outer header always says application data and TLS 1.2; the real content type travels
        // inside the encrypted part.
        WriteHeader(writer, TlsContentType.ApplicationData, TlsRecordVersion.Tls12);
        writer.WriteUInt16((ushort)recordLength);

        // The segment is taken before the plaintext is written, so it covers the bytes written
        // next and can be encrypted in place.
        ArrayView<byte> plaintext = BufferWriterSegments.GetSegment(writer, 0, plaintextLength);
        BufferWriterExtensions.WriteBytes(writer, fragment.Data);
        writer.WriteByte((byte)fragment.ContentType);
        writer.WriteZeros(fragment.PaddingLength);

        // The nonce is computed from the IV and this record's sequence number, which is why the
        // loop increments that number after every record.
        TlsNonce.Compute(cipher.Iv, cipher.Nonce, state.SequenceNumber);
        TlsAdditionalData additionalData = TlsAdditionalDataBuilder.Create(recordLength, TlsContentType.ApplicationData, cipher.GetRecordVersion());

        // The tag is filled in through this segment rather than through the writer, so the
        // position is advanced by hand afterwards to keep the tag in the output.
        ArrayView<byte> tag = BufferWriterSegments.GetSegment(writer, 0, (int)cipher.TagSize);
        cipher.Encrypt(plaintext, plaintext, cipher.Nonce, tag, (ArrayView<byte>)additionalData);

        writer.Position += (int)cipher.TagSize;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Result<TlsPaddedFragment> AddPadding(TlsPlaintextFragment fragment, TlsTransport transport)
    {
        ArrayView<byte> data = fragment.Data;
        int paddingLength = 0;

        // Only an empty application-data fragment gets padding; every other fragment has zero.
        if (data.IsEmpty && fragment.ContentType == TlsContentType.ApplicationData)
        {
            paddingLength = (int)transport.GetPaddingLength(MaxPaddingLength);
        }

        return (Result<TlsPaddedFragment>)new TlsPaddedFragment(fragment, paddingLength);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Result<TlsPlaintextFragment> CreateFragment(ArrayView<byte> data, TlsContentType contentType, TlsRecordVersion version)
    {
        // Caps each fragment at 16384 bytes, the TLS limit for a plaintext fragment;
        // GetRemainingData later slices off exactly this many bytes.
        int length = Math.Min(data.Count, 16384);
        return (Result<TlsPlaintextFragment>)new TlsPlaintextFragment(contentType, data.Slice(0, length), version);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The composer owns the transport and disposes it along with itself.
            _transport.Dispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
    }
}

/// <summary>
/// Result of EncryptCore: the bytes of all written records and how many records they hold.
/// </summary>
internal struct CipherTextRecord
{
    [Preserved]
    private ArrayView<byte> _data;

    [Preserved]
    private ulong _recordCount;

    public CipherTextRecord(ArrayView<byte> data, ulong recordCount)
    {
        _data = data;
        _recordCount = recordCount;
    }

    public ArrayView<byte> Data => _data;

    public ulong RecordCount => _recordCount;
}
