/*
 * Wraps a stream in one direction for MODE Z transfers, and the direction is fixed at
 * construction. When compressing, Write passes the caller's bytes to the NQT codec, and
 * WritePending copies codec output to the inner stream while the codec state is C. When
 * decompressing, Read feeds raw bytes from the inner stream to the SQT codec and returns its
 * output. The codec's PH value selects each step of both loops.
 */
using System;
using System.IO;

namespace Rebex.Net
{
	// MODE Z compression
	internal class JRT: TTT
	{
		// helpers, buffers
		private readonly Stream stream;                                 // stream
		private readonly byte[] workBuffer;                             // buffer
		private readonly Rebex.IO.Compression.BTT codec;			// compressor/decompressor object

		// compression options
		private readonly bool compressing;				// compress on write? otherwise, decompress on read

		// output
		private bool closed;							// closed

		// ctor
		public JRT(Stream inner, bool compress, int level)
		{
			compressing = compress;
			// One 48 KB buffer serves both directions: raw input when decompressing, and drained
			// output when compressing.
			workBuffer = new byte[48*1024];
			stream = inner;

			// deflate/inflate context
			if (!compressing) {
				codec = new Rebex.IO.Compression.SQT();
			} else {
				codec = new Rebex.IO.Compression.NQT(level);
			}
		}
		/// <summary>
		/// Uses level 6 when none is given; the level reaches only NQT, so it has no effect when
		/// decompressing.
		/// </summary>
		public JRT(Stream inner, bool compress): this(inner, compress, 6) { }

		// stream overrides
		public override bool CanRead { get { return !compressing; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return compressing; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (compressing)
				throw new NotSupportedException();

			if (count == 0)
				return 0;

			int length;
			while (true) {
				switch (codec.PH) {

					case Rebex.IO.Compression.WTT.T:
						// end-of-stream
						// read end-of-data packet
						length = stream.Read(workBuffer, 0, workBuffer.Length);
						// In the end state the inner stream is read once, and read again if that
						// read returned data; those bytes are discarded and the caller always gets
						// 0.
						if (length > 0)
							length = stream.Read(workBuffer, 0, workBuffer.Length);
						return 0;

					case Rebex.IO.Compression.WTT.I:
						// input
						// read data
						length = stream.Read(workBuffer, 0, workBuffer.Length);
						if (length == 0)
							return 0;	// no more input

						// decode
						codec.DH(workBuffer, 0, length, Rebex.IO.Compression.GTT.I);
						break;

					case Rebex.IO.Compression.WTT.C:
						// output
						// decompress
						length = codec.AH(buffer, offset, count);
						// A zero result goes back to re-check the codec state rather than
						// returning 0, which callers would take as end of stream.
						if (length > 0)
							return length;
						break;
				}
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (!compressing)
				throw new NotSupportedException();

			// deflate
			codec.DH(buffer, offset, count, Rebex.IO.Compression.GTT.I);
			WritePending();
		}

		// flush deflater
		public override void Flush()
		{
			if (compressing) {
				// deflate pending output
				codec.DH(workBuffer, 0, 0, Rebex.IO.Compression.GTT.C);
				WritePending();
			}
		}

		// write deflate pending output
		private void WritePending()
		{
			while (codec.PH == Rebex.IO.Compression.WTT.C) {
				int length = codec.AH(workBuffer, 0, workBuffer.Length);
				if (length > 0)
					stream.Write(workBuffer, 0, length);
			}
		}

		// stream dispose
		protected override void AC()
		{
			base.AC();
			// The closed flag limits the final GTT.T call and drain to one run if AC is reached
			// twice, while the inner stream is closed on every call.
			if (!closed && compressing) {
				// write end-of-stream
				closed = true;
				codec.DH(workBuffer, 0, 0, Rebex.IO.Compression.GTT.T);
				WritePending();
			}
			stream.Close();
		}
	}
}
