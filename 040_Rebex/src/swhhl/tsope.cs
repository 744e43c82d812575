using System;
using System.IO;
using System.Text;
using Rebex;
using Rebex.IO;
using Rebex.Mime;

namespace swhhl
{
	/// <summary>
	/// Stream that encodes written data to Base64 and writes it to the underlying stream.
	/// Written data is combined in blocks of 768 bytes when possible.
	/// </summary>
	/// <seealso cref="Stream" />
	internal class tsope : wotdv
	{
        /// <summary>
        /// 768 input bytes encode to exactly 1024 output characters (768 / 3 * 4), so one chunk
        /// fills encodedBuffer with no padding.
        /// </summary>
        private const int encodedBufferSize = 1024;     // must be multiple of 4 (to avoid padding of intermediate results)
        private const int pendingBufferSize = 768;      // must be multiple of 3 - size of chunk, push writing from buffer when this size is about to be exceeded

        private readonly uxcgt completed = new uxcgt();

		private readonly byte[] encodedBuffer = new byte[encodedBufferSize];
		private readonly byte[] pendingBuffer = new byte[pendingBufferSize];
		private Int32 pendingLength = 0;

		public tsope()
		{
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports writing.
		/// </summary>
		/// <remarks>
		/// Parent <see cref="wotdv" /> could be opened as read-only, but for purpose of this class it must support writing.
		/// </remarks>
		public override Boolean CanWrite
		{
			get
			{
				return !this.completed.lwrtd && base.CanWrite;
			}
		}

		public override void Write(Byte[] buffer, Int32 offset, Int32 count)
		{
			if (this.completed.lwrtd)
				throw new InvalidOperationException("Already completed.");

			if (count == 0)
				return;

			// Fills the pending buffer first. Its bytes must be written before any new data to
			// keep the order.
			if (this.pendingLength > 0)
			{
				int portion = Math.Min(this.pendingBuffer.Length - this.pendingLength, count);
				Array.Copy(buffer, offset, this.pendingBuffer, this.pendingLength, portion);
                this.pendingLength += portion;
				if (this.pendingLength < this.pendingBuffer.Length)
					return;

				offset += portion;
				count -= portion;

                portion = this.EncodeChunk(this.pendingBuffer, 0, this.pendingLength);
                base.Write(this.encodedBuffer, 0, portion);
                this.pendingLength = 0;
			}

			while (count > 0)
			{
				// Whole 768-byte blocks are encoded directly from the caller's buffer.
				if (count >= pendingBufferSize)
				{
					var length = this.EncodeChunk(buffer, offset, pendingBufferSize);
                    base.Write(this.encodedBuffer, 0, length);
					offset += pendingBufferSize;
					count -= pendingBufferSize;
				}
				else if (count % 3 == 0)
				{
					var length = this.EncodeChunk(buffer, offset, count);
                    base.Write(this.encodedBuffer, 0, length);
					return;
				}
				else
				{
					// Other tail sizes wait in the pending buffer, which is empty at this point,
					// until more data or pjyyu arrives.
					Array.Copy(buffer, offset, this.pendingBuffer, this.pendingLength, count);
					this.pendingLength += count;
					return;
				}
			}
		}

        private Int32 EncodeChunk(Byte[] source, Int32 start, Int32 count)
		{
			String encoded = System.Convert.ToBase64String(source, start, count);

			// ASCII is UTF-8 subset
			return EncodingTools.ASCII.GetBytes(encoded, 0, encoded.Length, this.encodedBuffer, 0);
		}

		private Int32 EncodeRemainder(Byte[] source, Int32 start, Int32 count)
		{
			return this.EncodeChunk(source, start, count);
		}

		/// <summary>
		/// Writes the last pending bytes with padding and rewinds for reading. Any later Write
		/// throws.
		/// </summary>
		public void pjyyu()
		{
			if (!this.completed.hfqmj())
				throw new InvalidOperationException("Already completed.");

			if (this.pendingLength > 0)
			{
				var result = this.EncodeRemainder(this.pendingBuffer, 0, this.pendingLength);
                base.Write(this.encodedBuffer, 0, result);
			}

			this.Position = 0;
		}
	}
}
