/*
 * Encodes and decodes the fixed part of a WebSocket frame header: the flags, opcode, payload
 * length and optional mask key. To send, the constructor works out the length code and total
 * header size, and Write then fills the header bytes. To receive, ReadHeader must run first, on a
 * buffer holding at least bytes 0 and 1. It validates flags and opcode and sets HeaderLength, so
 * the caller knows how many bytes to read before calling ReadExtended. ReadExtended then decodes
 * the true payload length and the mask key from those header bytes.
 */
using System;
using Rebex.Net;

namespace xaaom
{
    // WebSocket frame header (RFC 6455, 5.2. Base Framing Protocol)
    //
    //  0                   1                   2                   3
    //  0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1
    // +-+-+-+-+-------+-+-------------+-------------------------------+
    // |F|R|R|R| opcode|M| Payload len |    Extended payload length    |
    // |I|S|S|S|  (4)  |A|     (7)     |             (16/64)           |
    // |N|V|V|V|       |S|             |   (if payload len==126/127)   |
    // | |1|2|3|       |K|             |                               |
    // +-+-+-+-+-------+-+-------------+ - - - - - - - - - - - - - - - +
    // |     Extended payload length continued, if payload len == 127  |
    // + - - - - - - - - - - - - - - - +-------------------------------+
    // |                               |Masking-key, if MASK set to 1  |
    // +-------------------------------+-------------------------------+
    // | Masking-key (continued)       |          Payload Data         |
    // +-------------------------------- - - - - - - - - - - - - - - - +
    // :                     Payload Data continued ...                :
    // + - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - +
    // |                     Payload Data continued ...                |
    // +---------------------------------------------------------------+
    internal struct WebSocketFrameHeader
    {
        private const int FinalByte = 0;            // FIN (final) byte
        private const int FinalBit = 128;           // FIN (final) (1)
        private const int ReservedByte = 0;         // RSV byte
        private const int ReservedBits = 112;       // RSV1-RSV3 (3)
        private const int CompressedBit = 64;       // RSV1 (set)
        private const int OpcodeByte = 0;           // Opcode byte
        private const int OpcodeBits = 15;          // Opcode (4)
        private const int MaskedByte = 1;           // Mask byte
        private const int MaskedBit = 128;          // Mask (1)
        private const int PayloadLengthByte = 1;    // Payload length byte
        private const int PayloadLengthBits = 127;  // Payload length (7)
        private const int PayloadLength16 = 126;    // Followed by two bytes
        private const int PayloadLength64 = 127;    // Followed by eight bytes
        public const int MaxControlPayloadLength = 125;          // The maximum for control frames
        public const int ExtendedPayloadLengthOffset = 2;        // Offset to extended payload length
        /// <summary>
        /// Evaluates to 2 + 8 + 4 = 14: the two base bytes, the 64-bit extended length and the
        /// four-byte mask key.
        /// </summary>
        public const int MaxHeaderLength = ExtendedPayloadLengthOffset + 8 + 4; // Maximum header length

        private bool isFinal;         // Final
        private bool isCompressed;    // Compressed
        private njnbd opcode;         // Opcode
        private bool isMasked;        // Masked
        private uint mask;            // Mask
        private byte lengthCode;      // Payload length
        /// <summary>
        /// Bytes before the payload: 2, plus 2 or 8 for an extended length, plus 4 if masked.
        /// </summary>
        private int headerLength;     // Header length
        /// <summary>
        /// Unlike lengthCode, this holds the real length even when the 7-bit field only carries 126
        /// or 127.
        /// </summary>
        private int payloadLength;    // True payload length

        public bool IsFinal { get { return isFinal; } }
        public bool IsCompressed { get { return isCompressed; } }
        public njnbd Opcode { get { return opcode; } }
        public uint Mask { get { return mask; } }
        public int HeaderLength { get { return headerLength; } }
        public int PayloadLength { get { return payloadLength; } }

        // To send
        public WebSocketFrameHeader(njnbd frameOpcode, bool final, bool compressed, int length, System.Nullable<uint> maskKey)
        {
            // Worked sizes: length 100 gives code 100 and header 2; length 300 gives code 126 and
            // header 4; length 70000 gives code 127 and header 10. A mask key adds 4 to each.
            isCompressed = compressed;
            opcode = frameOpcode;
            isFinal = final;
            payloadLength = length;
            headerLength = ExtendedPayloadLengthOffset;

            // Payload length
            if (payloadLength <= MaxControlPayloadLength)
            {
                // For 0 to 125 the length fits directly in the 7-bit field, so no extended bytes
                // follow.
                lengthCode = (byte)payloadLength;
            }
            else if (payloadLength <= 65535)
            {
                lengthCode = PayloadLength16;
                headerLength += 2;
            }
            else
            {
                lengthCode = 127;
                headerLength += 8;
            }

            // A null maskKey means an unmasked frame with mask 0 and no key bytes in the header.
            isMasked = maskKey.HasValue;
            mask = maskKey.GetValueOrDefault();
            if (isMasked)
                headerLength += 4;
        }

        /// <summary>
        /// Writes only the header, so buffer must hold at least HeaderLength bytes; payload bytes
        /// are left untouched. Between them, the flag and field setters cover every bit of bytes 0
        /// and 1.
        /// </summary>
        public void Write(byte[] buffer)
        {
            buffer[0] = 0;
            SetBits(buffer, 0, OpcodeBits, (byte)((uint)opcode));
            // Only RSV1 is ever set, and only for compressed frames; RSV2 and RSV3 stay zero.
            SetBits(buffer, 0, ReservedBits, (byte)(isCompressed ? CompressedBit : 0));
            SetFlag(buffer, 0, 128, isFinal);
            SetFlag(buffer, 1, 128, isMasked);
            SetBits(buffer, 1, 127, lengthCode);
            // The length code picks the extended field written at offset 2: two bytes after code
            // 126, eight bytes after code 127, and none otherwise.
            byte code = lengthCode;
            if (code != PayloadLength16)
            {
                if (code == 127)
                {
                    mdpdo.bzujk(buffer, 2, (long)payloadLength);
                }
            }
            else
            {
                mdpdo.eybfq(buffer, 2, (short)((ushort)payloadLength));
            }

            // The key takes the last four header bytes, after any extended length; with code 126
            // that is offset 4.
            if (isMasked)
                mdpdo.clswj(buffer, headerLength - 4, (int)mask);
        }

        /// <summary>
        /// allowCompression decides whether RSV1 is accepted as the compressed flag; otherwise any
        /// reserved bit is an error.
        /// </summary>
        public void ReadHeader(byte[] buffer, bool allowCompression)
        {
            isFinal = GetFlag(buffer, 0, 128);
            opcode = (njnbd)GetBits(buffer, 0, OpcodeBits);
            {
                // flags keep their bit positions. Exactly 0x40 with compression allowed marks the
                // frame compressed; 0x60, 0x20, or 0x40 without allowCompression throws.
                int flags = GetBits(buffer, 0, ReservedBits);
                if (flags != 0)
                {
                    if (allowCompression && flags == CompressedBit)
                    {
                        isCompressed = true;
                    }
                    else throw new Rebex.Net.ProtocolException(Rebex.Net.WebSocketCloseStatus.ProtocolError, qugru.pvzkw("Received frame with unsupported header flags: 0x{0:X}", flags));
                }
            }
            isMasked = GetFlag(buffer, 1, 128);
            lengthCode = GetBits(buffer, 1, 127);
            {
                njnbd frameOpcode = opcode;
                // Opcodes 0 to 2 pass without further checks. The subtraction wraps values below 8
                // to large unsigned numbers, so only 8, 9 and 10 count as control frames, and 3 to
                // 7 or 11 to 15 throw. For example, 5 becomes 0xFFFFFFFD and is rejected.
                if ((uint)(frameOpcode) > 2u)
                {
                    if ((uint)((int)(uint)frameOpcode - 8) <= 2u)
                    {
                        if (!isFinal)
                        {
                            throw new Rebex.Net.ProtocolException(Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received invalid fragmented control frame.");
                        }

                        // A code above 125 means 126 or 127, i.e. an extended length, which
                        // control frames may not use.
                        if (lengthCode > MaxControlPayloadLength)
                        {
                            throw new Rebex.Net.ProtocolException(Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received oversized control frame.");
                        }

                        if (isCompressed)
                        {
                            throw new Rebex.Net.ProtocolException(Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received invalid compressed control frame.");
                        }
                    }
                    else throw new Rebex.Net.ProtocolException(Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received frame with unsupported opcode.");
                }
            }
            {
                // At this point only the length code is known. The header size is 2 base bytes
                // plus 2 or 8 extended bytes, with the real length still unread.
                byte code = lengthCode;
                if (code == PayloadLength16)
                {
                    headerLength = 4;
                }
                else if (code == 127)
                {
                    headerLength = 10;
                }
                else
                {
                    headerLength = 2;
                }
            }

            if (isMasked)
                headerLength += 4;
        }

        /// <summary>
        /// Must follow ReadHeader, because it relies on the lengthCode and headerLength set there,
        /// and buffer must already hold HeaderLength bytes.
        /// </summary>
        public void ReadExtended(byte[] buffer)
        {
            {
                byte code = lengthCode;
                if (code == PayloadLength16)
                {
                    payloadLength = (ushort)mdpdo.whwsw(buffer, 2);
                }
                else if (code == 127)
                {
                    long length = (long)mdpdo.zkdgs(buffer, 2);
                    // payloadLength is an int, so a 64-bit length with the top bit set (negative
                    // here) or above int.MaxValue is rejected rather than truncated.
                    if (length < 0 || length > int.MaxValue)
                    {
                        throw new Rebex.Net.ProtocolException(Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received frame with unsupported payload length.");
                    }
                    payloadLength = (int)length;
                }
                else
                {
                    payloadLength = (int)lengthCode;
                }
            }

            // The same position Write uses: the final four bytes of the header, whatever the
            // extended length size.
            if (isMasked)
                mask = (uint)mdpdo.bxhjy(buffer, (int)(headerLength - 4));
        }

        /// <summary>
        /// Returns the masked bits in place, without shifting. This is why the opcode, in the low
        /// nibble, reads as its value, and why reserved flags are compared against 0x40.
        /// </summary>
        private static byte GetBits(byte[] buffer, int index, byte bits)
        {
            return (byte)(buffer[index] & bits);
        }
        private static void SetBits(byte[] buffer, int index, byte bits, byte value)
        {
            // Clears the field, then ORs in value unmasked, so callers must pass a value that fits
            // within bits.
            buffer[index] = (byte)((buffer[index] & ~bits) | value);
        }
        private static bool GetFlag(byte[] buffer, int index, byte bit)
        {
            return GetBits(buffer, index, bit) != 0;
        }
        private static void SetFlag(byte[] buffer, int index, byte bit, bool value)
        {
            SetBits(buffer, index, bit, value ? bit : (byte)0);
        }

        /// <summary>
        /// Builds a one-line diagnostic from the public properties, for example "Sent 'Ping' frame
        /// (2+0 bytes, not-masked, not-compressed, final)." with prefix "Sent".
        /// </summary>
        public string Describe(string prefix)
        {
            string name;
            switch (Opcode)
            {
                case njnbd.kjqgm:
                    name = "Binary";
                    break;
                case njnbd.oqugh:
                    name = "Text";
                    break;
                case njnbd.fqsyb:
                    name = "Continuation";
                    break;
                case njnbd.wuhjd:
                    name = "Ping";
                    break;
                case njnbd.ttlbz:
                    name = "Pong";
                    break;
                case njnbd.ueyib:
                    name = "Close";
                    break;
                default:
                    // Opcodes without a name appear as two hex digits, e.g. "Unknown (0x0B)".
                    name = qugru.pvzkw("Unknown (0x{0:X2})", (uint)Opcode);
                    break;
            }
            // Each flag adds either an empty string or "not-" in front of its word, giving masked
            // or not-masked.
            return qugru.eifgz("{0} '{1}' frame ({2}+{3} bytes, {4}masked, {5}compressed, {6}final).", new object[] { prefix, name, HeaderLength, PayloadLength, isMasked ? "" : "not-", IsCompressed ? "" : "not-", IsFinal ? "" : "not-" });
        }
    }
}
