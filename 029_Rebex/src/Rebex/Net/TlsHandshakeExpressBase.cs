/*
 * Looks up extensions in a handshake message's stored payload. The payload is read as a run of
 * entries, each a two-byte big-endian id, a two-byte length and that many data bytes.
 * GetSignatureAlgorithms builds on GetExtension and also checks that the returned data's own
 * two-byte list length matches its size.
 */
namespace Rebex.Net;

#pragma warning disable CS1591

/// <summary>
/// handshake message that keeps its raw payload
/// </summary>
internal abstract class TlsHandshakeExpressBase(HandshakeType type) : TlsHandshake(type)
{
    /// <summary>
    /// Raw payload bytes; while this is null, every lookup returns an empty view.
    /// </summary>
    protected byte[] payload;

    public byte[] Buffer => payload;

    public ArrayView<byte> GetSignatureAlgorithms()
    {
        var view = GetExtension(TlsExtensionType.SignatureAlgorithms, false);

        if (view.IsEmpty)
            return view;

        // check for data
        if ((view.Length & 1) == 0 && ((view[0] << 8) + view[1] + 2) == view.Length)
            return view;

        // Reached when the length is odd or the leading count differs. For a 6-byte view the first
        // two bytes must read 00 04, since 4 + 2 = 6.
        throw new TlsProtocolException(TlsAlertCode.DecodeError, "Handshake data length mismatch!");
    }

    public ArrayView<byte> GetExtension(TlsExtensionType type, bool includeLength = false)
    {
        if (payload is null)
            return ArrayView<byte>.Empty;

        var reader = new ByteArrayReader(payload);

        // The loop runs while at least two unread bytes remain, and a payload with no matching id
        // falls through to Empty.
        var endReader = reader.WriteIndex - 1;
        while (reader.ReadIndex < endReader)
        {
            var nextId = reader.ReadUInt16();
            var nextLength = ArrayView<byte>.Empty;

            if (includeLength)
            {
                nextLength = new ArrayView<byte>(reader.ReadBytes(2));
                // Rewinding lets the following ReadUInt16 read the same two bytes as the size, so
                // the captured copy is only used for the returned result.
                reader.ReadIndex -= 2;
            }

            int nextSize = reader.ReadUInt16();

            if (nextId == (int)type)
            {
                byte[] nextResult = reader.ReadBytes(nextSize);

                if (!includeLength)
                    return (ArrayView<byte>)nextResult;

                return new ArrayView<byte>(nextResult).InverseCombine(nextLength);
            }

            reader.SkipBytes(nextSize);
        }

        return ArrayView<byte>.Empty;
    }
}
