/*
 * Base64-encodes bytes written to it onto the inner stream, 57 input bytes per line of 76
 * characters, with CR LF after each line. Write tops up a partly filled block, encodes whole
 * blocks straight from the caller's buffer and keeps the tail in block. jemsa encodes any leftover
 * as a final shorter line and then closes inner. Flush only reaches inner, so a partial block
 * stays buffered until jemsa.
 */
using System;
using System.Text;
using System.IO;
using Rebex;

namespace idwzl
{
	// Converts stream from binary (Decoding) to Base64 (Encoding) format. Can be used for writing purposes only.
	internal class wbzyq : bvjkk
	{
		private const int LineLength = 76;

		private readonly Stream inner;
		private readonly byte[] block;
		private int blockCount;

		public wbzyq (Stream inner)
		{
			if (inner == null)
				throw new ArgumentNullException ("inner");

			this.inner = inner;
			this.block = new byte[57]; // 57 bytes encode to one line of 76 chars
		}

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
			get { return this.inner.CanWrite; }
		}

		public override long Length
		{
			get { return this.inner.Length; }
		}

		public override long Position
		{
			get { throw new NotSupportedException (); }
			set { throw new NotSupportedException (); }
		}

		protected override void jemsa ()
		{
			if (this.blockCount > 0)
				this.UpdateInnerStreamWithBase64 ();

			this.inner.Close ();
		}

		public override void Flush ()
		{
			this.inner.Flush ();
		}

		public override int Read (byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException ();
		}

		public override long Seek (long offset, SeekOrigin origin)
		{
			throw new NotSupportedException ();
		}

		public override void SetLength (long v)
		{
			throw new NotSupportedException ();
		}

		/// <summary>
		/// Example with 100 bytes and an empty block: 57 go out as one line and 43 stay in block. A
		/// later 20-byte write copies 14 to complete the block, emits it, and buffers the other 6.
		/// </summary>
		public override void Write (byte[] buffer, int offset, int count)
		{
			// if buffered - complete the block
			if (this.blockCount > 0)
			{
				int canCopy = this.block.Length - this.blockCount;
				if (count < canCopy)
					canCopy = count;

				Array.Copy (buffer, offset, this.block, this.blockCount, canCopy);
				this.blockCount += canCopy;
				offset += canCopy;
				count -= canCopy;

				if (this.blockCount == this.block.Length)
					this.UpdateInnerStreamWithBase64 ();
			}

			// transform what we can
			while (count >= this.block.Length)
			{
				this.TransformAndUpdateInnerStream (buffer, offset, this.block.Length);
				offset += this.block.Length;
				count -= this.block.Length;
			}

			// save remaining to buffer
			if (count > 0)
			{
				Array.Copy (buffer, offset, this.block, 0, count);
				this.blockCount = count;
			}
		}

		private void UpdateInnerStreamWithBase64 ()
		{
			int count = this.blockCount;
			this.blockCount = 0;
			this.TransformAndUpdateInnerStream (this.block, 0, count);
		}
		
		public static readonly byte[] avukz = new byte[] { 13, 10 }; // 0d, 0a
		
		/// <summary>
		/// Each call emits one line, padded with '=' when count is not a multiple of 3; for
		/// example, 10 bytes give 16 characters.
		/// </summary>
		private void TransformAndUpdateInnerStream (byte[] buffer, int offset, int count)
		{
			string b64 = Convert.ToBase64String (buffer, offset, count);
			byte[] b64binary = EncodingTools.ASCII.GetBytes (b64);
			this.inner.Write (b64binary, 0, b64binary.Length);
			this.inner.Write (avukz, 0, avukz.Length);
		}
	}
}
