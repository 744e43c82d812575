/*
 * Builds and parses the header of a WebSocket frame. For sending, the constructor derives the
 * length code and header size from the payload length and the optional mask key, and Write lays
 * them out in a byte array. For receiving, ParseStart decodes the first two bytes and works out
 * the full header length, so the caller can read the remaining header bytes before ParseRest
 * decodes the extended length and mask key.
 */
using System.Collections.Generic;
using System.Security;
using System.Security.Authentication;
namespace oflwg
{
    struct FrameHeader
{
    public guojj Opcode
    {
        get
        {
            return opcode;
        }
    }
    public bool IsFinal
    {
        get
        {
            return isFinal;
        }
    }

    public uint MaskKey
    {
        get
        {
            return maskKey;
        }
    }
    public int HeaderLength
    {
        get
        {
            return headerLength;
        }
    }
    public int PayloadLength
    {
        get
        {
            return payloadLength;
        }
    }

    public const int MinHeaderLength = 2;

    private const int FinalByteIndex = 0;
    private const int FinalMask = 0x80;
    private const int ReservedByteIndex = 0;
    /// <summary>
    /// These are bits 4 to 6 of the first byte; ParseStart rejects any header where they are set.
    /// </summary>
    private const int ReservedMask = 0x70;
    private const int OpcodeByteIndex = 0;
    private const int OpcodeMask = 0x0f;
    private const int MaskedByteIndex = 1;
    private const int MaskedMask = 0x80;
    private const int LengthByteIndex = 1;
    private const int LengthMask = 0x7F;
    private const int Length16Marker = 126;
    private const int Length64Marker = 127;
    public const int MaxShortLength = 125;
    private bool isFinal;
    private guojj opcode;
    private bool isMasked;
    private uint maskKey;
    private byte lengthCode;
    private int headerLength;
    private int payloadLength;

    /// <summary>
    /// The length code and header size follow the payload size. For example, 100 bytes unmasked
    /// gives code 100 and a 2-byte header; 300 bytes masked gives code 126 and 2 + 2 + 4 = 8 bytes;
    /// 70000 bytes masked gives code 127 and 2 + 8 + 4 = 14 bytes.
    /// </summary>
    public FrameHeader(guojj opcode, bool isFinal, int payloadLength, uint? maskKey)
    {
        this.opcode = opcode;
        this.isFinal = isFinal;
        this.payloadLength = payloadLength;
        headerLength = 2;
        if (this.payloadLength <= MaxShortLength)
        {
            lengthCode = (byte)this.payloadLength;
        }
        else if (this.payloadLength <= 65535)
        {
            lengthCode = Length16Marker;
            headerLength += 2;
        }
        else
        {
            lengthCode = 127;
            headerLength += 8;
        }
        isMasked = maskKey.HasValue;
        this.maskKey = maskKey.GetValueOrDefault();
        if (isMasked)
        {
            headerLength += 4;
        }
    }

    public void Write(byte[] buffer)
    {
        // Byte 0 is cleared first because SetBits leaves bits outside its mask untouched and the
        // reserved bits are never set. Byte 1 needs no clearing, since the masked flag and the
        // length code together cover all eight bits.
        buffer[0] = 0;
        SetBits(buffer, OpcodeByteIndex, OpcodeMask, (byte)(uint)opcode);
        SetFlag(buffer, FinalByteIndex, FinalMask, isFinal);
        SetFlag(buffer, MaskedByteIndex, MaskedMask, isMasked);
        SetBits(buffer, LengthByteIndex, LengthMask, lengthCode);
        // Extended lengths start at offset 2, right after the two fixed bytes.
        switch (lengthCode)
        {
            case Length64Marker:
                mmhdc.wjbdc(buffer, 2, (long)payloadLength);
                break;
            case Length16Marker:
                mmhdc.xavqe(buffer, 2, (short)(ushort)payloadLength);
                break;
        }
        if (isMasked)
        {
            // The mask key takes the last four header bytes, after any extended length.
            mmhdc.sqgvr(buffer, headerLength - 4, (int)maskKey);
        }
    }

    /// <summary>
    /// Only the first two bytes of the buffer are needed here. Afterwards, HeaderLength tells the
    /// caller how many bytes must be present before ParseRest.
    /// </summary>
    public void ParseStart(byte[] buffer)
    {
        isFinal = HasFlag(buffer, FinalByteIndex, FinalMask);
        opcode = (guojj)GetBits(buffer, OpcodeByteIndex, OpcodeMask);
        int reserved = GetBits(buffer, ReservedByteIndex, ReservedMask);
        if (reserved != 0)
        {
            throw new mclct(global::Rebex.Net.WebSocketCloseStatus.ProtocolError, gqkfj.xoovs("Unsupported received frame header flags: 0x{0:X}", new object[] { reserved }));
        }
        isMasked = HasFlag(buffer, MaskedByteIndex, MaskedMask);
        lengthCode = GetBits(buffer, LengthByteIndex, LengthMask);
        // The three opcodes that Describe calls close, ping and pong must arrive unfragmented with
        // a length code of at most 125, so they never use an extended length. The three data
        // opcodes pass, and any other value is a protocol error.
        switch (opcode)
        {
            case guojj.svunj:
            case guojj.fxkxn:
            case guojj.ozaib:
            {
                if (!isFinal)
                {
                    throw new mclct(global::Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received invalid fragmented control frame.");
                }
                if (lengthCode > MaxShortLength)
                {
                    throw new mclct(global::Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received oversized control frame.");
                }
                break;
            }
            case guojj.edqus:
            case guojj.hskvq:
            case guojj.ezhfe:
            {
                break;
            }
            default:
            {
                throw new mclct(global::Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received frame with unsupported opcode.");
            }
        }
        switch (lengthCode)
        {
            case Length64Marker:
                headerLength = 10;
                break;
            case Length16Marker:
                headerLength = 4;
                break;
            default:
                headerLength = 2;
                break;
        }
        if (isMasked)
        {
            headerLength += 4;
        }
    }

    public void ParseRest(byte[] buffer)
    {
        switch (lengthCode)
        {
            case Length64Marker:
            {
                long length = (long)mmhdc.viwwv(buffer, 2);
                // The 64-bit length is read signed and must fit in an int; a set top bit or any
                // value above int.MaxValue is refused.
                if (length < 0 || length > int.MaxValue)
                {
                    throw new mclct(global::Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received frame with unsupported payload length.");
                }
                payloadLength = (int)length;
                break;
            }
            case Length16Marker:
                // The ushort cast keeps lengths above 32767 positive; for example, bytes FF FF
                // give 65535.
                payloadLength = (ushort)mmhdc.ehdvv(buffer, 2);
                break;
            default:
                payloadLength = lengthCode;
                break;
        }
        if (isMasked)
        {
            maskKey = (uint)mmhdc.scysj(buffer, headerLength - 4);
        }
    }

    private static byte GetBits(byte[] buffer, int index, byte mask)
    {
        return (byte)(buffer[index] & mask);
    }

    /// <summary>
    /// The value is not shifted, so it must already lie inside the mask. Flags pass the mask
    /// itself, while the opcode and length occupy the low bits.
    /// </summary>
    private static void SetBits(byte[] buffer, int index, byte mask, byte value)
    {
        buffer[index] = (byte)((buffer[index] & ~mask) | value);
    }

    private static bool HasFlag(byte[] buffer, int index, byte mask)
    {
        return GetBits(buffer, index, mask) != 0;
    }

    private static void SetFlag(byte[] buffer, int index, byte mask, bool value)
    {
        SetBits(buffer, index, mask, value ? mask : (byte)0);
    }

    public string Describe(string direction)
    {
        string dataKind = null;
        string controlKind = null;
        switch (Opcode)
        {
            case guojj.ezhfe:
                dataKind = "binary";
                break;
            case guojj.hskvq:
                dataKind = "text";
                break;
            case guojj.edqus:
                dataKind = "continuation";
                break;
            case guojj.fxkxn:
                controlKind = "ping";
                break;
            case guojj.ozaib:
                controlKind = "pong";
                break;
            case guojj.svunj:
                controlKind = "close";
                break;
            default:
                controlKind = gqkfj.xoovs("unknown (0x{0:X2})", new object[] { Opcode });
                break;
        }
        if (dataKind != null)
        {
            return gqkfj.xoovs("{0} {1} frame ({2} bytes, {3}final).", new object[] { direction, dataKind, PayloadLength, IsFinal ? "" : "non-" });
        }
        return gqkfj.xoovs("{0} {1} frame ({2} bytes).", new object[] { direction, controlKind, PayloadLength });
    }
}
}
