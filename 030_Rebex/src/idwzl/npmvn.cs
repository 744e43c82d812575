/*
 * Holds one YMODEM packet at a time in a 1029-byte buffer: header byte, packet number, its
 * complement, up to 1024 data bytes and two check bytes. It parses packets that arrive in pieces
 * and builds packets to send. On receive, dxarz is called repeatedly and caches data length and
 * packet number in itxne and qxcxd so parsing resumes where it stopped; glrfj then drops the
 * packet and resets both to -1. On send, uinio, iaswb, vzxzj or xumsb fill the buffer and ydsej
 * writes it out. A retry counter turns the eleventh failure without a good packet into a
 * TerminalException.
 */
using System;
using System.IO;
using System.Text;
using Rebex;
using Rebex.TerminalEmulation;

namespace idwzl
{
	internal class npmvn
	{
		private const byte MaxRetries = 10; // max invalid packet receipt attempts count
		internal const byte iopym = 0x01; // SOH
		internal const byte rxktn = 0x02; // STX
		internal const byte yrlzz = 0x04; // EOT
		internal const byte qztro = 0x06; // ACK
		internal const byte lmkmn = 0x07; // BEL
		internal const byte ucafw = 0x08; // BSP
		internal const byte tnnir = 0x15; // NAK
		internal const byte anmxe = 0x18; // CAN
		internal const byte irmjf = 0x1A; // SUB/EOF (CPM/Ctrl-Z, fill char)
		internal const byte sqshy = 0x7F; // DEL
		private readonly xqgvf crc;
		private readonly byte[] buffer;
		private int bufferLength;
		private int retries;
		/// <summary>
		/// qxcxd and itxne are -1 while not yet read from the current packet.
		/// </summary>
		private int packetNumberValue;
		private int dataLengthValue;
		private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		private static readonly Encoding HeaderEncoding = EncodingTools.GetEncoding("windows-1252");

		public int qxcxd
		{
			get { return packetNumberValue; }
			private set { packetNumberValue = value; }
		}

		public int itxne
		{
			get { return dataLengthValue; }
			private set { dataLengthValue = value; }
		}

		/// <summary>
		/// Offset of the data within the packet: 3 for a block with data, 0 for a bodiless EOT or
		/// CAN, -1 while the header is unread.
		/// </summary>
		public int jfnna
		{
			get
			{
				if (itxne < 0)
					return -1;
				return (itxne == 0) ? 0 : (1 + 2);
			}
		}

		/// <summary>
		/// Total packet length: 128 data bytes give 3 + 128 + 2 = 133, and a bodiless EOT or CAN
		/// takes 1.
		/// </summary>
		public int qtqgj
		{
			get
			{
				if (itxne < 0)
					return -1;
				return (itxne == 0) ? 1 : (itxne + 3 + 2);
			}
		}

		/// <summary>
		/// True when the buffer already holds bytes beyond the current packet, or any byte while
		/// the header is unread.
		/// </summary>
		public bool umanj
		{
			get
			{
				if (itxne < 0)
					return bufferLength > 0;
				return bufferLength > qtqgj;
			}
		}

		public bool gixhu
		{
			get { return buffer[0] == yrlzz; }
		}

		public bool pjmcb
		{
			get { return buffer[0] == anmxe; }
		}

		/// <summary>
		/// Block 0 whose first data byte is zero, which is a header with an empty file name as
		/// xkycj reads it.
		/// </summary>
		public bool obrhr
		{
			get
			{
				return itxne > 0 && qxcxd == 0 && buffer[3] == 0;
			}
		}

		public npmvn()
		{
			buffer = new byte[1 + 1 + 1 + 1024 + 2];
			crc = new xqgvf();
			glrfj();
		}

		public bool huwee()
		{
			// Post-increment lets ten failures pass (counts 0 to 9) and fails on the eleventh;
			// dxarz resets the count after each good packet.
			return retries++ < MaxRetries;
		}

		public void glrfj()
		{
			// Bytes after the current packet move to the front to start the next one; with the
			// length unknown or nothing beyond the packet the buffer is emptied. In the
			// constructor itxne is still 0, so qtqgj is 1 and the empty buffer stays empty.
			if (qtqgj < 0 || qtqgj >= bufferLength)
			{
				bufferLength = 0;
			}
			else
			{
				bufferLength -= qtqgj;
				Buffer.BlockCopy(buffer, qtqgj, buffer, 0, bufferLength);
			}

			itxne = -1;
			qxcxd = -1;
		}

		private int ReadDataLength()
		{
			switch (buffer[0])
			{
				case iopym:
					// SOH (demands 128 bytes)
					return 128;
				case rxktn:
					// STX (demands 1024 bytes)
					return 1024;
				case yrlzz:
					// EOT (demands no body)
					return 0;
				case anmxe:
					// CAN
					return 0;
				default:
					if (!huwee())
						throw new TerminalException(TerminalExceptionStatus.ProcessingError, buqhy.hzwmp("Invalid packet header received (0x{0:X2}).", buffer[0]));
					return -1;
			}
		}

		private int ReadPacketNumber()
		{
			byte number = buffer[1];
			// The third byte must be the ones' complement of the second, so 0x05 pairs with 0xFA.
			if (number == (255 - buffer[2]))
				return number;

			if (!huwee())
				throw new TerminalException(TerminalExceptionStatus.ProcessingError, buqhy.nltqp("Invalid packet number received (0x{0:X2} 0x{1:X2}).", buffer[1], buffer[2]));

			return -1;
		}

		private bool VerifyChecksum()
		{
			crc.yavph();
			crc.zgnnf(buffer, 3, itxne);

			// Check bytes follow the data high byte first: 0x12 then 0x34 give 0x1234.
			ushort received = (ushort)((buffer[itxne + 3] << 8) ^ buffer[itxne + 4]);
			if (received == crc.mkgkf)
				return true;

			if (!huwee())
				throw new TerminalException(TerminalExceptionStatus.ProcessingError, buqhy.iywkt("Invalid packet checksum received."));

			return false;
		}

		public bool dxarz(uuark input, byte? skipByte, out bool invalid)
		{
			invalid = false;

			// Input is read only while the buffer has room and input.vdbzn(1) is positive.
			if (buffer.Length - bufferLength > 0)
			{
				if (input.vdbzn(1) > 0)
				{
					bufferLength += input.ztpgh(buffer, bufferLength, buffer.Length - bufferLength);
				}
			}

			if (bufferLength == 0)
				return false;

			if (skipByte.HasValue)
			{
				int skipped;
				for (skipped = 0; skipped < bufferLength; skipped++)
				{
					if (buffer[skipped] != skipByte.Value)
						break;
				}

				bufferLength -= skipped;

				if (bufferLength == 0)
					return false;

				Buffer.BlockCopy(buffer, skipped, buffer, 0, bufferLength);
			}

			// Each step is parsed once and cached, so a call that returned false for lack of bytes
			// resumes here next time.
			if (itxne < 0)
			{
				itxne = ReadDataLength();
				if (itxne < 0)
				{
					invalid = true;
					return true;
				}
			}

			// CAN gets length 0 above but is reported as invalid rather than as a complete packet.
			if (pjmcb)
			{
				invalid = true;
				return true;
			}

			if (itxne == 0)
			{
				retries = 0;
				return true;
			}

			if (bufferLength < 3)
				return false;

			if (qxcxd < 0)
			{
				qxcxd = ReadPacketNumber();
				if (qxcxd < 0)
				{
					invalid = true;
					return true;
				}
			}

			if (bufferLength < qtqgj)
				return false;

			// The packet stays in the buffer whether valid or not; the caller drops it with glrfj.
			if (!VerifyChecksum())
			{
				invalid = true;
				return true;
			}

			retries = 0;
			return true;
		}

		/// <summary>
		/// Trailing SUB fill is not written: a 128-byte block ending in 28 SUB bytes writes 100,
		/// and a block of only SUB writes nothing and returns 0.
		/// </summary>
		public int bjnkv(Stream output, int offset, int count)
		{
			int end = offset + count;
			while (count > 0 && buffer[--end] == irmjf)
			{
				count--;
			}

			if (count == 0)
				return 0;

			output.Write(buffer, offset, count);
			return count;
		}

		/// <summary>
		/// Block 0 data holds a NUL-terminated name, then a decimal length and octal seconds since
		/// 1970 UTC separated by a space; "12 17" gives length 12 and a time 15 seconds after the
		/// epoch.
		/// </summary>
		public void xkycj(out string fileName, out long? length, out DateTime? lastWriteTime)
		{
			fileName = null;
			length = null;
			lastWriteTime = null;

			int position = 3;

			fileName = ReadString(ref position);
			length = ReadNumber(ref position, 10);

			long? seconds = ReadNumber(ref position, 8);
			if (seconds.HasValue)
			{
				lastWriteTime = UnixEpoch.AddSeconds(seconds.Value);
			}
		}

		private string ReadString(ref int position)
		{
			// itxne + 3 is the absolute end of the data; a name without NUL runs to that end, and
			// an empty field yields null.
			if (position >= itxne + 3) // CAREFUL: absolute index for single 0-byte!
				return null;

			int start = position;

			int end = Array.IndexOf(buffer, (byte)0, position, itxne + 3 - position);
			if (end < 0)
				end = itxne + 3;

			position = end + 1;

			if (end > start)
				return HeaderEncoding.GetString(buffer, start, end - start);
			else
				return null;
		}

		private long? ReadNumber(ref int position, int radix)
		{
			bool found = false;
			long value = 0;
			while (position < itxne + 3)
			{
				int digit = buffer[position++];
				// NUL or space ends the field and is consumed; any other non-digit, or a digit not
				// below radix such as 8 in octal, makes the whole field null.
				if (digit == 0 || digit == 32)
					break;

				digit -= '0';

				if (digit < 0 || digit > radix - 1)
					return null;

				value *= radix;
				value += digit;
				found = true;
			}

			if (found)
				return value;
			else
				return null;
		}

		public byte[] ucsvg()
		{
			if (bufferLength == 0)
				return new byte[0];

			// Copies the whole current packet, or all buffered bytes while the length is unknown.
			byte[] result = new byte[itxne < 0 ? bufferLength : qtqgj];

			Buffer.BlockCopy(buffer, 0, result, 0, result.Length);
			return result;
		}

		/// <summary>
		/// Discards each complete valid packet buffered or readable and stops at the first invalid
		/// or incomplete one. It then hands what is left to input.ocleg and returns its byte count.
		/// </summary>
		public int oxmen(uuark input)
		{
			bool invalid;
			while (dxarz(input, null, out invalid))
			{
				if (invalid)
					break;

				glrfj();
			}

			if (bufferLength > 0)
			{
				input.ocleg(buffer, 0, bufferLength);
			}

			return bufferLength;
		}

		public int uinio(Stream input, byte packetNumber, bool largePacket, out bool isLast)
		{
			isLast = false;
			itxne = largePacket ? 1024 : 128;

			// Data is read straight into the data area after the three header bytes.
			int read = yaalf.qibuh(input, buffer, 1 + 1 + 1, itxne);
			if (read < itxne)
			{
				// A short read ends the file. Up to 128 bytes switch to a 128-byte block, a larger
				// read keeps 1024, and the rest is SUB padding: with largePacket, 300 bytes give
				// 724 SUB and 50 bytes give a 128-byte block with 78 SUB. A read that fills the
				// block is not marked last, so the next call reads 0 and sends a SUB-only block
				// marked last.
				if (read <= 128)
					itxne = 128; // NOTE: only 128-bytes packets allowed for last packet

				if (read <= itxne)
				{
					yaalf.ckyya(buffer, 3 + read, itxne - read, irmjf);
					isLast = true;
				}
			}

			bufferLength = 3 + itxne + 2;

			crc.yavph();
			crc.zgnnf(buffer, 3, itxne);

			buffer[0] = (itxne == 128) ? iopym : rxktn;
			buffer[1] = packetNumber;
			buffer[2] = (byte)~packetNumber;
			buffer[bufferLength - 2] = (byte)(crc.mkgkf >> 8);
			buffer[bufferLength - 1] = (byte)(crc.mkgkf & 0xFF);

			// A negative read count is reported as 0.
			return Math.Max(0, read);
		}

		public void iaswb(string fileName, long? length, DateTime? lastWriteTime)
		{
			itxne = 128;
			qxcxd = 0;

			byte[] nameBytes = HeaderEncoding.GetBytes(fileName);

			// The name is cut to 128 bytes, and the NUL after it ends the name field that xkycj
			// reads.
			int position = Math.Min(nameBytes.Length, 128 - 0);
			Buffer.BlockCopy(nameBytes, 0, buffer, 3, position);
			buffer[3 + position] = 0;
			position++;

			if (length.HasValue)
			{
				string lengthText = length.ToString();
				// Each field is written only if it fits within the 128-byte data area, otherwise
				// it is left out.
				if (position + lengthText.Length < 128 - 0)
				{
					byte[] lengthBytes = HeaderEncoding.GetBytes(lengthText);
					Buffer.BlockCopy(lengthBytes, 0, buffer, 3 + position, lengthBytes.Length);
					position += lengthBytes.Length;
				}
			}

			if (lastWriteTime.HasValue)
			{
				long seconds = (long)(lastWriteTime.Value - UnixEpoch).TotalSeconds;

				// Times at or before the epoch are left out, and the octal text gets a leading
				// space only when a length was given.
				if (seconds > 0)
				{
					string timeText = Convert.ToString(seconds, 8);

					if (length.HasValue)
						timeText = ' ' + timeText;

					if (position + timeText.Length < 128 - 0)
					{
						byte[] timeBytes = HeaderEncoding.GetBytes(timeText);
						Buffer.BlockCopy(timeBytes, 0, buffer, 3 + position, timeBytes.Length);
						position += timeBytes.Length;
					}
				}
			}

			// Zeroing the rest keeps bytes of an earlier packet out of the header and its check.
			if (position < 128 - 0)
				Array.Clear(buffer, 3 + position, (128 - 0) - position);

			bufferLength = 1 + 1 + 1 + 128 + 2;

			crc.yavph();
			crc.zgnnf(buffer, 3, 128);

			buffer[0] = iopym;
			buffer[1] = 0;
			buffer[2] = 255;
			buffer[bufferLength - 2] = (byte)(crc.mkgkf >> 8);
			buffer[bufferLength - 1] = (byte)(crc.mkgkf & 0xFF);
		}

		public void vzxzj()
		{
			itxne = 128;
			qxcxd = 0;
			bufferLength = 1 + 1 + 1 + 128 + 2;
			buffer[0] = iopym;
			// Number 0 with complement 255 and zero data and check bytes form the empty-name
			// header that obrhr detects.
			Array.Clear(buffer, 1, 2 + (128 - 0) + 2); // 2b header + data + 2b checksum
			buffer[2] = 255;
		}

		public void xumsb()
		{
			itxne = 0;
			qxcxd = -1;
			// A lone EOT byte with no number, data or check.
			bufferLength = 1;
			buffer[0] = yrlzz;
		}

		public void ydsej(emvrc output)
		{
			output.weiax(buffer, 0, bufferLength);
		}

		/// <summary>
		/// Counts cancel signals; the caller carries cancelCount and bellCount across calls. CANs
		/// at the buffer start add to the previous count, a CAN found later restarts it at 1, and
		/// no CAN resets it and returns false. At 2 or more, bytes through the CAN run and any
		/// backspaces after it are dropped: 0x41 CAN CAN BS BS gives count 2 and an empty buffer.
		/// </summary>
		internal bool kmmuu(ref int cancelCount, ref int bellCount)
		{
			if (bufferLength == 0)
				return false;

			int index;
			if (buffer[0] == lmkmn)
			{
				bellCount++;
				index = 1;
				// The limit is the value of lmkmn, 7, so the eighth bell counts as a cancel.
				if (bellCount > lmkmn)
					cancelCount = 2;
			}
			else
			{
				int first = Array.IndexOf(buffer, anmxe, 0, bufferLength);
				if (first < 0)
				{
					cancelCount = 0;
					return false;
				}

				if (first == 0)
					cancelCount++;
				else
					cancelCount = 1;

				index = first;
				while (++index < bufferLength)
				{
					if (buffer[index] != anmxe)
						break;

					cancelCount++;
				}
			}

			if (cancelCount >= 2)
			{
				for (; index < bufferLength; index++)
				{
					if (buffer[index] != ucafw)
						break;
				}

				bufferLength -= index;
				if (bufferLength > 0)
				{
					Buffer.BlockCopy(buffer, index, buffer, 0, bufferLength);
				}
			}

			return true;
		}
	}
}
