/*
 * Reads and writes the little-endian integers and strings of zip records through the shared
 * WorkBuffer, which starts at 8 bytes to fit the largest integer. It also searches backwards for a
 * 4-byte record signature. FindSignature enlarges WorkBuffer to 65280 bytes, and later integer
 * reads keep using that larger buffer.
 */
using System;
using System.IO;
using System.Text;

namespace Rebex.IO.Compression {

	internal class ZipDataStream : ArchiveStream {
		// number of bytes to read at once for finding EndArchiveSignature.
		private const int SignatureSearchBufferSize = 65280;

		public ZipDataStream(Stream stream, bool leaveOpen)
			: base(stream, leaveOpen) {
			this.WorkBuffer = new byte[8];
		}

		public ushort ReadUInt16() {
			this.ReadExactly(2);
			return (ushort)(this.WorkBuffer[0] | this.WorkBuffer[1] << 8);
		}

		public uint ReadUInt32() {
			this.ReadExactly(4);
			return (uint)(this.WorkBuffer[0] | this.WorkBuffer[1] << 8 | this.WorkBuffer[2] << 16 | this.WorkBuffer[3] << 24);
		}

		public long ReadInt64() {
			uint lowPart = this.ReadUInt32();
			ulong low = lowPart;
			uint high = this.ReadUInt32();
			// The low word comes first, so the bytes 01 00 00 00 02 00 00 00 give
			// 0x0000000200000001.
			return (long)low | ((long)high << 0x20);
		}

		public void WriteUInt16(ushort value) {
			this.WorkBuffer[0] = (byte)value;
			this.WorkBuffer[1] = (byte)(value >> 8);
			this.Write(this.WorkBuffer, 0, 2);
		}

		public void WriteUInt32(uint value) {
			this.WorkBuffer[0] = (byte)value;
			this.WorkBuffer[1] = (byte)(value >> 8);
			this.WorkBuffer[2] = (byte)(value >> 16);
			this.WorkBuffer[3] = (byte)(value >> 24);
			this.Write(this.WorkBuffer, 0, 4);
		}

		public void WriteInt64(long value) {
			this.WorkBuffer[0] = (byte)value;
			this.WorkBuffer[1] = (byte)(value >> 8);
			this.WorkBuffer[2] = (byte)(value >> 16);
			this.WorkBuffer[3] = (byte)(value >> 24);
			this.WorkBuffer[4] = (byte)(value >> 32);
			this.WorkBuffer[5] = (byte)(value >> 40);
			this.WorkBuffer[6] = (byte)(value >> 48);
			this.WorkBuffer[7] = (byte)(value >> 56);
			this.Write(this.WorkBuffer, 0, 8);
		}

		public string ReadString(out byte[] bytes, int numBytes, Encoding encoding) {
			if (numBytes == 0) {
				// A zero length gives an empty string and null bytes, not an empty array.
				bytes = null;
				return string.Empty;
			}
			bytes = new byte[numBytes];
			this.ReadExactly(bytes, 0, numBytes);
			return encoding.GetString(bytes, 0, numBytes);
		}

		public long FindSignature(uint signature, long pos, long len) {
			long startPosition = this.Seek(pos, SeekOrigin.Begin);

			uint value = this.ReadUInt32();
			if (signature == value) {
				return pos;
			}
			if (this.WorkBuffer.Length < SignatureSearchBufferSize) {
				this.WorkBuffer = new byte[SignatureSearchBufferSize];
			}
			// Each pass moves pos back by one chunk, stopping at 0, and reads that chunk. len
			// limits how far back the search goes.
			while (len > 0) {
				long chunkLength = Math.Min((long)this.WorkBuffer.Length, len);
				if (pos > chunkLength) {
					pos -= chunkLength;
					len -= chunkLength;
				} else {
					chunkLength = pos;
					pos = 0L;
					len = 0L;
				}
				long chunkPosition = this.Seek(pos, SeekOrigin.Begin);
				this.ReadExactly((int)chunkLength);
				for (int i = ((int)chunkLength) - 1; i >= 0; i--) {
					// Bytes are shifted in from the highest index down, so value always holds the
					// four bytes starting at pos + i, read as little-endian. It carries across
					// chunk boundaries, which tests every start offset below the first pos once.
					value <<= 8;
					value |= this.WorkBuffer[i];
					if (signature == value) {
						pos = pos + i;
						// On a match, the stream is left just past the signature so that record
						// fields can be read next. The method returns the signature's absolute
						// offset.
						long afterSignature = this.Seek(pos + 4L, SeekOrigin.Begin);
						return pos;
					}
				}
			}
			return -1L;
		}
	}
}
