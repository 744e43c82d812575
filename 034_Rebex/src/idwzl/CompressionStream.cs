/*
 * Wraps a stream in one direction only. When compressing, it accepts writes, feeds them to a zglpf
 * codec and writes the codec's output to the base stream. Otherwise it reads raw bytes from the
 * base stream into a gnqxv codec and returns what comes out. The codec's qqxze state decides each
 * step, and both directions share one 49152-byte buffer. Closing through jemsa sends Finish once,
 * drains the codec and then closes the base stream.
 */
using System;
using System.IO;
using Rebex;

namespace idwzl
{
	internal class CompressionStream : bvjkk
	{
		private readonly Stream baseStream;

		private readonly byte[] buffer;

		private readonly jvych codec;

		private readonly bool compressing;

		private bool finished;

		public CompressionStream(Stream stream, bool compress, int level)
		{
			compressing = compress;
			// 48 × 1024 bytes; this serves as the input chunk when reading and the output chunk
			// when writing.
			buffer = new byte[49152];
			baseStream = stream;
			if (!compressing)
			{
				codec = new gnqxv();
			}
			else
			{
				codec = new zglpf(level);
			}
		}

		public CompressionStream(Stream stream, bool compress)
			: this(stream, compress, 6)
		{
		}

		public override bool CanRead => !compressing;

		public override bool CanSeek => false;

		public override bool CanWrite => compressing;

		public override long Length
		{
			get
			{
				throw new NotSupportedException();
			}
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

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (compressing)
			{
				throw new NotSupportedException();
			}
			// A zero count returns at once without touching the codec or the base stream.
			if (count == 0)
			{
				return 0;
			}
			int num;
			while (true)
			{
				switch (codec.qqxze)
				{
				default:
					continue;
				case gwbvl.Finished:
					num = baseStream.Read(this.buffer, 0, this.buffer.Length);
					if (num > 0)
					{
						num = baseStream.Read(this.buffer, 0, this.buffer.Length);
					}
					return 0;
				case gwbvl.NeedsInput:
					num = baseStream.Read(this.buffer, 0, this.buffer.Length);
					// End of the base stream yields 0 here.
					if (num == 0)
					{
						return 0;
					}
					codec.qxcde(this.buffer, 0, num, nzawt.None);
					continue;
				case gwbvl.HasOutput:
					// Output goes into the caller's buffer parameter, not the shared field.
					num = codec.jpzlg(buffer, offset, count);
					if (num <= 0)
					{
						break;
					}
					return num;
				}
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (!compressing)
			{
				throw new NotSupportedException();
			}
			codec.qxcde(buffer, offset, count, nzawt.None);
			WriteOutput();
		}

		public override void Flush()
		{
			if (compressing)
			{
				// Sends zero bytes with nzawt.Flush, then drains; the base stream itself is not
				// flushed.
				codec.qxcde(buffer, 0, 0, nzawt.Flush);
				WriteOutput();
			}
		}

		private void WriteOutput()
		{
			// Loops until the codec leaves HasOutput, writing at most 49152 bytes per pass.
			while (codec.qqxze == gwbvl.HasOutput)
			{
				int num = codec.jpzlg(buffer, 0, buffer.Length);
				if (num > 0)
				{
					baseStream.Write(buffer, 0, num);
				}
			}
		}

		protected override void jemsa()
		{
			base.jemsa();
			// The flag keeps Finish from being sent twice, but the base stream is closed on every
			// call.
			if (!finished && compressing)
			{
				finished = true;
				codec.qxcde(buffer, 0, 0, nzawt.Finish);
				WriteOutput();
			}
			baseStream.Close();
		}
	}
}
