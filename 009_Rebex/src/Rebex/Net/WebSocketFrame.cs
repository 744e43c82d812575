/*
 * Builds and parses the header of a WebSocket frame. The first two bytes carry the final flag, a
 * compression bit, the opcode, the mask flag and a 7-bit size indicator. They are followed by an
 * optional 2- or 8-byte extended length and an optional 4-byte masking key. For sending, the
 * constructor works out the indicator and header length, and PrepareHeader writes them. For
 * receiving, ParseHeader validates the first two bytes and works out the header length; once that
 * many bytes are present, AdjustLength reads the real payload length and key.
 */
using System;
using Rebex;
using SWebSocketOpcode = xaaom.FrameOpcode;
using NetworkByteOrder = Rebex.ByteArrayHelper;
using ProtocolException = Rebex.Net.WebSocketCloseException;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a WebSocket frame header.
	/// </summary>
	internal struct WebSocketFrame
	{
		/// <summary>
		/// Length of the fixed part of the frame header.
		/// </summary>
		public const int HeaderPayloadOffset = 2;

		/// <summary>
		/// Byte count of the largest possible WebSocket frame header.
		/// </summary>
		public const int MaxHeaderPart1Size = 14;

		// flag masks within the first byte
		private const byte FlagReserved1  = 0x00;
		private const byte FlagFinal      = 0x80;
		private const byte FlagReserved2  = 0x00;
		/// <summary>
		/// Covers the three bits after the final flag. Only the 0x40 bit may be set, and only for
		/// compressed frames.
		/// </summary>
		private const byte FlagDataType   = 0x70;
		private const byte FlagCompressed = 0x40;
		private const byte FlagReserved3  = 0x00;
		private const byte FlagOpcode     = 0x0F;

		// flag masks within the second byte
		private const byte Flag2Reserved1 = 0x01;
		private const byte Flag2Mask      = 0x80;
		private const byte Flag2Reserved2 = 0x01;
		private const byte Flag2Payload   = 0x7F;

		/// <summary>
		/// Indicator values 126 and 127 in the 7-bit field announce a 2-byte or an 8-byte extended
		/// length after the fixed part.
		/// </summary>
		private const byte PayloadMaxLength2 = 126;
		private const byte PayloadMaxLength3 = 127;

		/// <summary>
		/// The largest payload length that fits into the fixed part of the header.
		/// </summary>
		public const int PayloadMaxLength1 = 125;

		private bool m_IsFinal;
		private bool m_IsCompressed;

		private SWebSocketOpcode m_Opcode;

		private bool m_HasMaskingKey;
		private uint m_MaskingKeyNumber;

		/// <summary>
		/// Raw 7-bit field value: the length itself for 0–125, or 126 or 127 as a marker for an
		/// extended length.
		/// </summary>
		private byte m_PayloadSizeIndicator;
		private int m_HeaderLength;
		private int m_PayloadLength;

		/// <summary>
		/// Checks whether this frame is the final fragment of the message.
		/// A message may consist of multiple frames.
		/// </summary>
		/// <value><c>true</c> if this frame is final; otherwise, <c>false</c>.</value>
		public bool IsFinal => m_IsFinal;

		/// <summary>
		/// Checks whether this frame is compressed.
		/// </summary>
		/// <value><c>true</c> if this frame is compressed; otherwise, <c>false</c>.</value>
		public bool IsCompressed => m_IsCompressed;

		/// <summary>
		/// Gets the message opcode.
		/// </summary>
		public SWebSocketOpcode Opcode => m_Opcode;

		/// <summary>
		/// Gets the masking key number.
		/// </summary>
		public uint MaskingKeyNumber => m_MaskingKeyNumber;

		/// <summary>
		/// Gets the length of the header.
		/// </summary>
		public int HeaderLength => m_HeaderLength;

		/// <summary>
		/// Gets the length of the payload.
		/// </summary>
		public int PayloadLength => m_PayloadLength;

		/// <summary>
		/// Initializes a new instance of the <see cref="WebSocketFrame"/> struct.
		/// </summary>
		/// <param name="opcode">The opcode of the frame.</param>
		/// <param name="isFinal">Specifies whether this is the final fragment of the message.</param>
		/// <param name="isCompressed">Specifies whether this frame is compressed.</param>
		/// <param name="payloadLength">Length of the frame's payload.</param>
		/// <param name="maskingKeyNumber">The masking key number, or <c>null</c> for an unmasked frame.</param>
		public WebSocketFrame(SWebSocketOpcode opcode, bool isFinal, bool isCompressed, int payloadLength, uint? maskingKeyNumber)
		{
			m_IsFinal = isFinal;
			m_Opcode = opcode;
			m_IsCompressed = isCompressed;

			// The header length grows with the length encoding and the key. Example: a 300-byte
			// masked payload gets indicator 126 and a header of 2 + 2 + 4 = 8 bytes. A 70000-byte
			// unmasked payload gets 127 and 2 + 8 = 10. The largest header, 14 bytes, has an
			// 8-byte length plus a key.
			m_HeaderLength = HeaderPayloadOffset;
			m_PayloadLength = payloadLength;
			if (m_PayloadLength <= PayloadMaxLength1)
			{
				m_PayloadSizeIndicator = (byte)payloadLength;
			}
			else if (m_PayloadLength <= 65535)
			{
				m_PayloadSizeIndicator = PayloadMaxLength2;
				m_HeaderLength += 2;
			}
			else
			{
				m_PayloadSizeIndicator = PayloadMaxLength3;
				m_HeaderLength += 8;
			}

			// A null key number yields an unmasked frame; the stored number is then 0 and is never
			// written.
			m_HasMaskingKey = maskingKeyNumber != null;
			m_MaskingKeyNumber = maskingKeyNumber ?? 0;
			if (m_HasMaskingKey) m_HeaderLength += 4;
		}

		public void PrepareHeader(byte[] header)
		{
			// Byte 0 is zeroed first because SetBits only ORs new bits in. Byte 1 needs no reset,
			// since the mask bit and the 7-bit field together overwrite all of it.
			header[0] = FlagReserved1;
			SetBits(header, 0, FlagOpcode, (byte)m_Opcode);
			SetBits(header, 0, FlagDataType, m_IsCompressed ? FlagCompressed : FlagReserved2);
			SetBit(header, 0, FlagFinal, m_IsFinal);
			SetBit(header, 1, Flag2Mask, m_HasMaskingKey);
			SetBits(header, 1, Flag2Payload, m_PayloadSizeIndicator);
			// Indicators 0–125 match no case, so nothing extra is written. The key always goes
			// into the last four header bytes, after any extended length.
			switch (m_PayloadSizeIndicator)
			{
				case PayloadMaxLength3:
					NetworkByteOrder.WriteInt64(header, 2, (long)m_PayloadLength);
					break;

				case PayloadMaxLength2:
					// The double cast keeps values 32768–65535 as their bit pattern in the 16-bit
					// field.
					NetworkByteOrder.WriteInt16(header, 2, (short)(ushort)m_PayloadLength);
					break;
			}
			if (m_HasMaskingKey) NetworkByteOrder.WriteInt32(header, m_HeaderLength - 4, (int)m_MaskingKeyNumber);
		}

		/// <summary>
		/// Reads only header[0] and header[1], so the caller needs just HeaderPayloadOffset bytes
		/// at index 0. m_IsCompressed is only ever set to true here, so the frame must start from
		/// its default value.
		/// </summary>
		public void ParseHeader(byte[] header, bool allowCompression)
		{
			m_IsFinal = GetBit(header, 0, FlagFinal);
			m_Opcode = (SWebSocketOpcode)GetBits(header, 0, FlagOpcode);

			// reserved bits must be zero, unless compression is allowed

			var v = GetBits(header, 0, FlagDataType);
			if (v != FlagReserved1)
			{
				if (allowCompression && v == FlagCompressed)
					m_IsCompressed = true;
				else
					throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received frame with unsupported header flags: 0x" + v.ToString("X"));
			}

			m_HasMaskingKey = GetBit(header, 1, Flag2Mask);
			m_PayloadSizeIndicator = GetBits(header, 1, Flag2Payload);

			switch (m_Opcode)
			{
				case SWebSocketOpcode.Ping:
				case SWebSocketOpcode.Close:
				case SWebSocketOpcode.Pong:
				{
					// control frames must not be fragmented
					if (!m_IsFinal)
					{
						throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received invalid fragmented control frame.");
					}

					// control frames can only have a small payload

					if (m_PayloadSizeIndicator > PayloadMaxLength1)
					{
						throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received oversized control frame.");
					}

					// control frames must not be compressed

					if (m_IsCompressed)
					{
						throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received invalid compressed control frame.");
					}

					break;
				}

				case SWebSocketOpcode.Binary:
				case SWebSocketOpcode.Text:
				case SWebSocketOpcode.Continuation:
					break;

				default:
					throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received frame with unsupported opcode.");
			}

			// Only the 7-bit indicator and the mask bit decide the header length here. The
			// extended length and key themselves are read later in AdjustLength, once HeaderLength
			// bytes are present.
			switch (m_PayloadSizeIndicator)
			{
				case PayloadMaxLength3:
					m_HeaderLength = HeaderPayloadOffset + 8;
					break;

				case PayloadMaxLength2:
					m_HeaderLength = HeaderPayloadOffset + 2;
					break;

				default:
					m_HeaderLength = HeaderPayloadOffset;
					break;
			}

			if (m_HasMaskingKey)
				m_HeaderLength += 4;
		}

		public void AdjustLength(byte[] header)
		{
			switch (m_PayloadSizeIndicator)
			{
				case PayloadMaxLength3:
				{
					// The payload length is kept as an int, so 8-byte values that are negative or
					// above int.MaxValue are refused rather than truncated.
					long payloadLength = NetworkByteOrder.ReadInt64(header, HeaderPayloadOffset);
					if (payloadLength < 0 || payloadLength > int.MaxValue)
						throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received frame with unsupported payload length.");
					m_PayloadLength = (int)payloadLength;
					break;
				}

				case PayloadMaxLength2:
					// The ushort cast maps the 16-bit value to 0–65535 rather than to a negative
					// number.
					m_PayloadLength = (ushort)NetworkByteOrder.ReadInt16(header, HeaderPayloadOffset);
					break;

				default:
					m_PayloadLength = m_PayloadSizeIndicator;
					break;
			}

			if (m_HasMaskingKey)
				m_MaskingKeyNumber = (uint)NetworkByteOrder.ReadInt32(header, m_HeaderLength - 4);
		}

		/// <summary>
		/// Describes the frame for logging purposes.
		/// </summary>
		public string ToString(string dbg)
		{
			string opcodeName;
			switch (Opcode)
			{
				case SWebSocketOpcode.Binary: opcodeName = "Binary"; break;
				case SWebSocketOpcode.Text: opcodeName = "Text"; break;
				case SWebSocketOpcode.Continuation: opcodeName = "Continuation"; break;
				case SWebSocketOpcode.Ping: opcodeName = "Ping"; break;
				case SWebSocketOpcode.Pong: opcodeName = "Pong"; break;
				case SWebSocketOpcode.Close: opcodeName = "Close"; break;
				default: opcodeName = string.Format("Unknown (0x{0:X2})", (uint)Opcode); break;
			}
			// Example output: "Received 'Text' frame (2+5 bytes, not-masked, not-compressed,
			// final)."
			return string.Format("{0} '{1}' frame ({2}+{3} bytes, {4}masked, {5}compressed, {6}final).", dbg, opcodeName, HeaderLength, PayloadLength, m_HasMaskingKey ? "" : "not-", IsCompressed ? "" : "not-", IsFinal ? "" : "not-");
		}

		/// <summary>
		/// Returns the selected bits in their original position, not shifted down.
		/// </summary>
		private static byte GetBits(byte[] buffer, int index, byte mask)
		{
			return (byte)(buffer[index] & mask);
		}

		private static void SetBits(byte[] buffer, int index, byte mask, byte value)
		{
			// value is ORed without being masked, so it must already lie within the bits of mask.
			buffer[index] = (byte)((buffer[index] & ~mask) | value);
		}

		private static bool GetBit(byte[] buffer, int index, byte mask)
		{
			return GetBits(buffer, index, mask) != 0;
		}

		private static void SetBit(byte[] buffer, int index, byte mask, bool value)
		{
			// FlagReserved1 is zero, so a false value clears the bits.
			SetBits(buffer, index, mask, value ? mask : FlagReserved1);
		}
	}
}
