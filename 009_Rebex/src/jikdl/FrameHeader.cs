/*
 * Encodes and decodes the fixed part of a websocket frame header: the final flag, reserved bits,
 * opcode, mask flag, length code, extended payload length and masking key. When sending, the
 * constructor works out the length code and header length from the payload size, and Write then
 * lays the header into a buffer. When receiving, ParseStart reads the first two bytes and works
 * out how long the whole header is, and ParseRest, called once that many bytes are present, fills
 * in the payload length and key. Describe turns a header into one log line.
 */
using System;

namespace jikdl {

    /// <content locale="en">
    /// <para>
    /// Represents a decoded websocket frame header, which precedes any frame
    /// and specifies its type and extents.
    /// </para>
    /// </content>
    internal struct FrameHeader {

        /// <summary>
        /// The minimum possible length of a frame header.
        /// </summary>
        public const int MinLength = 2;

        /// <summary>
        /// Each field is given as a byte index and a bit mask: the final flag, reserved bits (0x70)
        /// and opcode (0x0F) live in byte 0, and the mask flag (0x80) and 7-bit length code (0x7F)
        /// live in byte 1.
        /// </summary>
        private const int FinalByte = 0x00;
        private const int FinalMask = 1 << 7;
        private const int ReservedByte = 0x00;
        private const int ReservedMask = 0x7 << 4;
        private const int OpcodeByte = 0x00;
        private const int OpcodeMask = 0xF;
        private const int MaskedByte = 1 << 0;
        private const int MaskedMask = 1 << 7;
        private const int LengthByte = 1 << 0;
        private const int LengthMask = 0x7F;
        /// <summary>
        /// Length codes 126 and 127 mean the real payload length follows byte 1 as a 2-byte or
        /// 8-byte field, which is why they can never be used as literal short lengths.
        /// </summary>
        private const int Length16 = 126;
        private const int Length64 = 127;

        /// <summary>
        /// The maximum payload size that can be stored in a frame header.
        /// </summary>
        public const int MaxShortLength = 125;

        private bool isFinal;
        private zcebd opcode;
        private bool isMasked;
        private uint maskingKey;
        /// <summary>
        /// Either the literal payload length (0..125) or one of the two escape codes; Write and
        /// ParseRest both switch on it.
        /// </summary>
        private byte lengthCode;
        /// <summary>
        /// Total header size in bytes: 2, 4 or 10 depending on the length code, plus 4 when a
        /// masking key is present.
        /// </summary>
        private int headerLength;
        private int payloadLength;

        public zcebd Opcode {
            get { return this.opcode; }
        }

        public bool IsFinal {
            get { return this.isFinal; }
        }

        public uint MaskingKey {
            get { return this.maskingKey; }
        }

        public int HeaderLength {
            get { return this.headerLength; }
        }

        public int PayloadLength {
            get { return this.payloadLength; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameHeader"/> struct.
        /// </summary>
        public FrameHeader(zcebd opcode, bool isFinal, int payloadLength, uint? maskingKey) {
            this.opcode = opcode;
            this.isFinal = isFinal;
            this.payloadLength = payloadLength;
            // For example, a payload of 200 gives code 126 and a header of 4 bytes, or 8 with a
            // key; 70000 gives code 127 and a header of 10, or 14 with a key; 125 still fits in
            // the 2-byte header.
            this.headerLength = 2;
            if (this.payloadLength <= FrameHeader.MaxShortLength) {
                this.lengthCode = (byte)this.payloadLength;
            }
            else if (this.payloadLength <= ushort.MaxValue) {
                this.lengthCode = FrameHeader.Length16;
                this.headerLength += 2;
            }
            else {
                this.lengthCode = FrameHeader.Length64;
                this.headerLength += 8;
            }
            // A null key means an unmasked frame, and the stored key is then 0.
            this.isMasked = maskingKey != null;
            this.maskingKey = maskingKey ?? 0;
            if (this.isMasked == true)
                this.headerLength += 4;
        }

        /// <content locale="en">
        /// Writes the header bytes to the given
        /// array.
        /// </content>
        public void Write(byte[] buffer) {
            // Byte 0 is cleared first because SetBits merges into the existing byte; byte 1 needs
            // no clearing because the mask flag and length code together cover all eight of its
            // bits.
            buffer[0] = 0;
            FrameHeader.SetBits(buffer, FrameHeader.OpcodeByte, FrameHeader.OpcodeMask, (byte)this.opcode);
            FrameHeader.SetFlag(buffer, FrameHeader.FinalByte, FrameHeader.FinalMask, this.isFinal);
            FrameHeader.SetFlag(buffer, FrameHeader.MaskedByte, FrameHeader.MaskedMask, this.isMasked);
            FrameHeader.SetBits(buffer, FrameHeader.LengthByte, FrameHeader.LengthMask, this.lengthCode);
            // The extended length is written at offset 2, right after the two fixed bytes; short
            // codes write nothing more. The buffer must hold at least HeaderLength bytes.
            switch (this.lengthCode) {
                case FrameHeader.Length64:
                    pibut.dzmvm(buffer, 2, (long)this.payloadLength);
                    break;
                case FrameHeader.Length16:
                    pibut.cmqxs(buffer, 2, (short)(ushort)this.payloadLength);
                    break;
            }
            // The key always occupies the last four header bytes, after any extended length.
            if (this.isMasked == true)
                pibut.tiepi(buffer, this.headerLength - 4, (int)this.maskingKey);
        }

        /// <content locale="en">
        /// Parses the first two bytes of the header from the given byte
        /// array and determines the header length.
        /// </content>
        /// <exception cref="prrey">The specified data are invalid.</exception>
        public void ParseStart(byte[] data) {
            bool final = FrameHeader.GetFlag(data, FrameHeader.FinalByte, FrameHeader.FinalMask);
            this.isFinal = final;
            this.opcode = (zcebd)FrameHeader.GetBits(data, FrameHeader.OpcodeByte, FrameHeader.OpcodeMask);
            // Any reserved bit set is a protocol error, because no extension that would define
            // these bits is handled.
            int reserved = FrameHeader.GetBits(data, FrameHeader.ReservedByte, FrameHeader.ReservedMask);
            if (reserved != 0) {
                Rebex.Net.WebSocketCloseStatus status = Rebex.Net.WebSocketCloseStatus.ProtocolError;
                String format = "Unsupported received frame header flags: 0x{0:X}";
                Object[] args = new Object[1] { reserved };
                throw new prrey(status,
                    wzqcp.bgyir(format, args));
            }
            this.isMasked = FrameHeader.GetFlag(data, FrameHeader.MaskedByte, FrameHeader.MaskedMask);
            this.lengthCode = FrameHeader.GetBits(data, FrameHeader.LengthByte, FrameHeader.LengthMask);
            // Control opcodes must be final and must carry a literal length of 125 or less, so a
            // length code of 126 or 127 is rejected here. Data and continuation opcodes pass, and
            // every other opcode is refused.
            switch (this.opcode) {
                case zcebd.jiswp:
                case zcebd.nvtfu:
                case zcebd.limtp:
                    if (this.isFinal != true)
                        throw new prrey(Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received invalid fragmented control frame.");
                    if (this.lengthCode > FrameHeader.MaxShortLength)
                        throw new prrey(Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received oversized control frame.");
                    break;
                case zcebd.fikkc:
                case zcebd.xsvxj:
                case zcebd.yghbx:
                    break;
                default:
                    throw new prrey(Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received frame with unsupported opcode.");
            }
            // Only the header size is known at this point; the extended length bytes have not been
            // read, so the caller must supply HeaderLength bytes before calling ParseRest.
            switch (this.lengthCode) {
                case FrameHeader.Length64:
                    this.headerLength = 10;
                    break;
                case FrameHeader.Length16:
                    this.headerLength = 4;
                    break;
                default:
                    this.headerLength = FrameHeader.MinLength;
                    break;
            }
            if (this.isMasked == true)
                this.headerLength += 4;
        }

        /// <content locale="en">
        /// Parses the payload length and the masking key from the given byte
        /// array.
        /// </content>
        /// <exception cref="prrey">The specified data are invalid.</exception>
        public void ParseRest(byte[] data) {
            // Relies on the length code and header length that ParseStart set, so the two must be
            // called in that order on the same value.
            switch (this.lengthCode) {
                case FrameHeader.Length64:
                    long length = (long)pibut.qmogy(data, 2);
                    // Payload lengths are held as int, so an 8-byte length that comes out negative
                    // or larger than int.MaxValue is rejected rather than truncated.
                    if (length < 0 || length > int.MaxValue)
                        throw new prrey(Rebex.Net.WebSocketCloseStatus.ProtocolError, "Received frame with unsupported payload length.");
                    this.payloadLength = (int)length;
                    break;
                case FrameHeader.Length16:
                    // The ushort cast mirrors the (short)(ushort) cast in Write, so codes for
                    // lengths such as 40000 come back as positive values.
                    this.payloadLength = (ushort)pibut.zoyuz(data, 2);
                    break;
                default:
                    this.payloadLength = this.lengthCode;
                    break;
            }
            // Reads the key from the same trailing four bytes that Write fills.
            if (this.isMasked == true)
                this.maskingKey = (uint)pibut.deeru(data, this.headerLength - 4);
        }

        /// <summary>
        /// The mask is applied without shifting, so multi-bit fields such as the reserved bits come
        /// back in place (0x70, not 0x07) and are only ever compared with zero.
        /// </summary>
        private static byte GetBits(byte[] data, int index, byte mask) {
            return (byte)(data[index] & mask);
        }

        /// <summary>
        /// The bits under the mask are cleared and value is ORed in unshifted, so value must
        /// already sit inside the mask's bit positions.
        /// </summary>
        private static void SetBits(byte[] data, int index, byte mask, byte value) {
            data[index] = (byte)((data[index] & ~mask) | value);
        }

        private static bool GetFlag(byte[] data, int index, byte mask) {
            return FrameHeader.GetBits(data, index, mask) != 0;
        }

        /// <summary>
        /// When the flag is set, the mask itself is the value to write, which sets exactly that one
        /// bit.
        /// </summary>
        private static void SetFlag(byte[] data, int index, byte mask, bool value) {
            FrameHeader.SetBits(data, index, mask, value == true ? mask : (byte)0);
        }

        /// <summary>
        /// Returns a human-readable text representation of the websocket header.
        /// </summary>
        /// <param name="operation">Representation of the related operation ("Received" or "Sending").</param>
        /// <returns>Human-readable text representation of the websocket header.</returns>
        public String Describe(String operation) {
            // Exactly one of these ends up non-null; which one decides between the data format,
            // which reports whether the frame is final, and the shorter control format.
            String dataKind = null;
            String controlKind = null;
            switch (this.Opcode) {
                case zcebd.yghbx:
                    dataKind = "binary";
                    break;
                case zcebd.xsvxj:
                    dataKind = "text";
                    break;
                case zcebd.fikkc:
                    dataKind = "continuation";
                    break;
                case zcebd.nvtfu:
                    controlKind = "ping";
                    break;
                case zcebd.limtp:
                    controlKind = "pong";
                    break;
                case zcebd.jiswp:
                    controlKind = "close";
                    break;
                // Only reachable for headers built by the constructor, because ParseStart throws
                // on unknown opcodes before a header can be described.
                default:
                    String unknownFormat = "unknown (0x{0:X2})";
                    Object[] unknownArgs = new Object[1] { this.Opcode };
                    controlKind = wzqcp.bgyir(unknownFormat, unknownArgs);
                    break;
            }
            if (dataKind != null) {
                String dataFormat = "{0} {1} frame ({2} bytes, {3}final).";
                Object[] dataArgs = new Object[] {
                    operation, dataKind,
                    this.PayloadLength,
                    this.IsFinal == true ? "" : "non-" };
                return wzqcp.bgyir(dataFormat, dataArgs);
            }
            String controlFormat = "{0} {1} frame ({2} bytes).";
            Object[] controlArgs = new Object[] { operation, controlKind, this.PayloadLength };
            return wzqcp.bgyir(controlFormat, controlArgs);
        }

    }
}
