using System;
using System.IO;
using System.IO.Compression;
using System.Text;
namespace gxmkg
{
	/// <summary>
	/// Class allowing reading binary data from non-seekable stream.
	/// </summary>
	/// <exclude />
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal class mmxzw : obtoh
	{
		/// <summary>
		/// Size of the buffer that is revinded after a certain distance.
		/// </summary>
		protected const int MaxSearchBufferLength = 0xff00;
		/// <summary>
		/// Initializes a new instance of the <see cref="mmxzw"/> class.
		/// </summary>
		/// <param name="baseStream"></param>
		/// <param name="leaveOpen"></param>
		public mmxzw(System.IO.Stream baseStream, bool leaveOpen)
			: base(baseStream, leaveOpen)
		{
			// Eight bytes cover the largest fixed-size value read or written here; string reads
			// and the signature search may grow this buffer.
			this.workBuffer = new byte[8];
		}
		/// <summary>
		/// Reads a 2-byte value from the stream.
		/// </summary>
		/// <returns></returns>
		public UInt16 ReadUInt16()
		{
			this.FillWorkBuffer(2);
			// Values are little-endian: bytes 0x34 and 0x12 give 0x1234.
			return (System.UInt16)(this.workBuffer[0] | this.workBuffer[1] << 8);
		}
		/// <summary>
		/// Converts the specified buffer to the 4-byte value.
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public static System.Int32 ToInt32(byte[] buffer)
		{
			// The result is signed; a top byte of 0x80 or more yields a negative Int32, which
			// callers cast to UInt32.
			return buffer[0] | buffer[1] << 8 | buffer[2] << 0x10 | buffer[3] << 0x18;
		}
		/// <summary>
		/// Reads a 4-byte value from the stream.
		/// </summary>
		/// <returns></returns>
		public UInt32 ReadUInt32()
		{
			this.FillWorkBuffer(4);
			return (UInt32)mmxzw.ToInt32(this.workBuffer);
		}
		/// <summary>
		/// Reads a 4-byte value from the stream without throwing an exception if the end of the stream has been reached.
		/// </summary>
		/// <returns>False if the end of the stream has been reached, true otherwise.</returns>
		public Boolean TryReadUInt32(out UInt32 value)
		{
			// A short read, including one of one to three bytes, reports end of stream instead of
			// throwing.
			if (this.ReadUpTo(this.workBuffer, 0, 4) != 4)
			{
				value = 0;
				return false;
			}
			value = (UInt32)mmxzw.ToInt32(this.workBuffer);
			return true;
		}
		/// <summary>
		/// Converts the specified 4-byte values to the 8-byte value.
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public static System.Int64 ToInt64(System.UInt32 v1, System.UInt32 v2)
		{
			// The first value is the low half: v1 = 1 and v2 = 2 give 0x0000000200000001.
			return v1 | (System.Int64)v2 << 32;
		}
		/// <summary>
		/// Reads a 8-byte value from the stream.
		/// </summary>
		/// <returns></returns>
		public Int64 ReadInt64()
		{
			System.UInt32 v1 = this.ReadUInt32();
			System.UInt32 v2 = this.ReadUInt32();
			return mmxzw.ToInt64(
				v1,
				v2);
		}
		/// <summary>
		/// Writes 2 bytes to the stream.
		/// </summary>
		/// <param name="value"></param>
		public void WriteUInt16(System.UInt16 value)
		{
			this.workBuffer[0] = (byte)value;
			this.workBuffer[1] = (byte)(value >> 8);
			this.Write(this.workBuffer, 0, 2);
		}
		/// <summary>
		/// Writes 4 bytes to the stream.
		/// </summary>
		/// <param name="value"></param>
		public void WriteUInt32(System.UInt32 value)
		{
			this.workBuffer[0] = (byte)value;
			this.workBuffer[1] = (byte)(value >> 8);
			this.workBuffer[2] = (byte)(value >> 16);
			this.workBuffer[3] = (byte)(value >> 24);
			this.Write(this.workBuffer, 0, 4);
		}
		/// <summary>
		/// Writes 8 bytes to the stream.
		/// </summary>
		/// <param name="value"></param>
		public void WriteInt64(System.Int64 value)
		{
			this.workBuffer[0] = (byte)value;
			this.workBuffer[1] = (byte)(value >> 8);
			this.workBuffer[2] = (byte)(value >> 16);
			this.workBuffer[3] = (byte)(value >> 24);
			this.workBuffer[4] = (byte)(value >> 32);
			this.workBuffer[5] = (byte)(value >> 40);
			this.workBuffer[6] = (byte)(value >> 48);
			this.workBuffer[7] = (byte)(value >> 56);
			this.Write(this.workBuffer, 0, 8);
		}
		/// <summary>
		/// Reads string from the stream.
		/// </summary>
		/// <param name="original"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		public String ReadStringAndBytes(out byte[] original, Int32 length, System.Text.Encoding encoding)
		{
			// Zero length returns an empty string and a null original array, not an empty one.
			if (length == 0)
			{
				original = null;
				return string.Empty;
			}
			original = new byte[length];
			this.ReadFully(original, 0, length);
			return encoding.GetString(original, 0, length);
		}
		/// <summary>
		/// Reads string from the stream.
		/// </summary>
		/// <param name="length"></param>
		public String ReadString(System.Int32 length, System.Text.Encoding encoding)
		{
			if (length == 0)
				return string.Empty;
			// The shared buffer is enlarged rather than allocated per call, so its contents are
			// overwritten by the next read.
			if (this.workBuffer.Length < length)
				this.workBuffer = new byte[length];
			this.ReadFully(this.workBuffer, 0, length);
			return encoding.GetString(this.workBuffer, 0, length);
		}
		/// <summary>
		/// Searches for the specified signature backward from current position.
		/// </summary>
		/// <param name="signature">The signature to search for.</param>
		/// <param name="startOffset">The offset from which to start.</param>
		/// <param name="maxSearchLength">The maximum length to search.</param>
		/// <returns>A long value specifying the offset from the beginning of a stream.</returns>
		public Int64 FindSignatureBackward(UInt32 signature, Int64 startOffset, Int64 maxSearchLength)
		{
			this.Seek(startOffset, System.IO.SeekOrigin.Begin);
			// The four bytes at the start offset are checked first so an exact hit needs no
			// backward scan.
			UInt32 result = this.ReadUInt32();
			if (signature == result)
				return startOffset;
			if (this.workBuffer.Length < mmxzw.MaxSearchBufferLength)
				this.workBuffer = new byte[mmxzw.MaxSearchBufferLength];
			Int64 length;
			while (maxSearchLength > 0)
			{
				// Each pass reads at most one buffer of bytes preceding the current start, moving
				// backwards until the search length or the stream start is exhausted.
				length = Math.Min(this.workBuffer.Length, maxSearchLength);
				if (startOffset > length)
				{
					startOffset -= length;
					maxSearchLength -= length;
				}
				else
				{
					// Near the beginning of the stream the last chunk is clipped to the bytes left
					// before offset zero.
					length = startOffset;
					startOffset = 0;
					maxSearchLength = 0;
				}
				this.Seek(startOffset, System.IO.SeekOrigin.Begin);
				this.FillWorkBuffer((int)length);
				for (int i = (int)length - 1; i >= 0; i--)
				{
					// Bytes are shifted in from the end of the chunk so the rolling value always
					// holds the four bytes starting at index i in little-endian order, matching
					// across chunk boundaries.
					result <<= 8;
					result |= this.workBuffer[i];
					if (signature == result)
					{
						startOffset += i;
						this.Seek( // to point just past the signature
							startOffset + 4, System.IO.SeekOrigin.Begin);
						return startOffset;
					}
				}
			}
			// -1 means the signature was not found within the searched range.
			return -1;
		}
	}
}
