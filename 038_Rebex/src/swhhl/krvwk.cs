using System;
using System.IO;

namespace swhhl
{
	/// <summary>
	/// Line wrapping Base64 encoding stream.
	/// </summary>
	internal class krvwk : uhstr
	{
		private const int MaxLineLength = 76;

		private readonly Stream inner;

		/// <summary>
		/// Bytes to be encoded in one chunk at once.
		/// One chunk encodes to exactly <see cref="MaxLineLength"/> chars.
		/// Value is multiple of 3 => no padding.
		/// </summary>
		private readonly byte[] blockBuffer;

		/// <summary>
		/// Position in buffer.
		/// </summary>
		private int bufferPosition;

		/// <summary>
		/// Initializes a new instance of the line wrapping Base64 encoding stream.
		/// </summary>
		public krvwk(Stream inner)
		{
			if (inner == null)
			{
				throw new ArgumentNullException("inner");
			}

			this.inner = inner;
			// 57 bytes encode to 57 / 3 * 4 = 76 characters, which is exactly MaxLineLength, so
			// full lines carry no padding.
			this.blockBuffer = new byte[57];	// must be divisible by 3
		}

		#region Stream

		public override bool CanRead
		{
			get { return false; }
		}

		public override bool CanSeek
		{
			get { return false; }
		}

		public override bool CanWrite
		{
			get { return inner.CanWrite; }
		}

		public override long Length
		{
			get { return inner.Length; }
		}

		public override long Position
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		#region Close, Flush...

		protected override void kycwa()
		{
			// A shorter final block may end in '=' padding and gives a shorter last line. Inner is
			// closed afterwards in every case.
			if (bufferPosition > 0)
			{
				FlushBlockBuffer();
			}
			this.inner.Close();
		}

		/// <summary>
		/// Bytes held in blockBuffer are not encoded here, because encoding a partial block would
		/// put padding in the middle of the output.
		/// </summary>
		public override void Flush()
		{
			this.inner.Flush();
		}

		#endregion

		#region NS: read, seek...

		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long v)
		{
			throw new NotSupportedException();
		}
		#endregion

		public override void Write(byte[] buffer, int offset, int count)
		{
			// buffer partially full -> copy remainder of parameter buffer 
			// and encode
			if (bufferPosition > 0)
			{
				int bytesToAdd = blockBuffer.Length - bufferPosition;
				// When the incoming data cannot fill the buffer, all of it is stored and the
				// method returns without writing.
				if (count < bytesToAdd)
				{
					bytesToAdd = count;
				}
				Array.Copy(buffer, offset, blockBuffer, bufferPosition, bytesToAdd);
				bufferPosition += bytesToAdd;
				offset += bytesToAdd;
				count -= bytesToAdd;
				if (bufferPosition == blockBuffer.Length)
				{
					FlushBlockBuffer();
				}
				else
				{
					// parameter buffer exhausted
					return;
				}
			}

			// encode complete blocks from parameter buffer
			while (count >= blockBuffer.Length)
			{
				// Whole blocks are encoded straight from the caller's array without copying.
				EncodeBlock(buffer, offset, blockBuffer.Length);
				offset += blockBuffer.Length;
				count -= blockBuffer.Length;
			}

			// if there is rest in parameter buffer, store it to internal buffer
			if (count > 0)
			{
				Array.Copy(buffer, offset, blockBuffer, 0, count);
				bufferPosition = count;
			}
		}

		private void FlushBlockBuffer()
		{
			int count = bufferPosition;
			// The position is cleared before encoding, so a throwing write does not leave the
			// block to be encoded again.
			bufferPosition = 0;
			EncodeBlock(blockBuffer, 0, count);
		}

		private void EncodeBlock(byte[] data, int offset, int count)
		{
			// encode block
			var encoded = Convert.ToBase64String(data, offset, count);

			// write block
			var temp = Rebex.EncodingTools.ASCII.GetBytes(encoded);
			inner.Write(temp, 0, temp.Length);
			inner.Write(znfhc, 0, znfhc.Length);
		}

		#endregion

		/// <summary>
		/// CR LF terminator written after every encoded line.
		/// </summary>
		public static readonly byte[] znfhc = new byte[] {0x0D, 0x0A};
	}
}
