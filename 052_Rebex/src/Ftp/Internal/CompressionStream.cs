/*
 * Wraps a stream so that writes are compressed into it or reads are decompressed from it, never
 * both, through an IDeflater chosen by the compress flag. Input goes to the processor through
 * SetInput, and its State says whether to feed more input, collect output or stop. When
 * compressing, Flush ends the current block, and Close writes the final block once before closing
 * the inner stream.
 */
using System;
using System.IO;
using Compression;

namespace Ftp.Internal
{
	internal class CompressionStream : Stream
	{
		public CompressionStream(Stream inner, bool compress)
		{
			this._firstBlock = true;
			this._compress = compress;
			// Shared scratch space: it holds compressed input when reading and compressed output
			// when writing.
			this._buffer = new byte[49152];
			this._inner = inner;
			if (!this._compress)
			{
				this._processor = new DecompressProcessor();
				return;
			}
			this._processor = new CompressProcessor();
		}

		public override bool CanRead
		{
			get
			{
				return !this._compress;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return this._compress;
			}
		}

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
			if (this._compress)
			{
				throw new NotSupportedException();
			}
			if (count == 0)
			{
				return 0;
			}
			for (;;)
			{
				switch (this._processor.State)
				{
				// Once the processor reports Finish, Read returns 0 as end of stream.
				case CodecStatus.Finish:
				{
					int num = this._inner.Read(this._buffer, 0, this._buffer.Length);
					if (num > 0)
					{
						num = this._inner.Read(this._buffer, 0, this._buffer.Length);
					}
					return 0;
				}
				case CodecStatus.NewInput:
				{
					int num2 = this._inner.Read(this._buffer, 0, this._buffer.Length);
					if (num2 == 0)
					{
						// An inner stream that is empty from the start counts as empty data.
						// Running out after some input has arrived means the compressed data
						// stopped mid-stream.
						if (this._firstBlock)
						{
							return 0;
						}
						throw new InvalidOperationException("Data does not end properly.");
					}
					else
					{
						this._processor.SetInput(this._buffer, 0, num2, FlushMode.None);
						this._firstBlock = false;
					}
					break;
				}
				case CodecStatus.MoreOutput:
				{
					int num3 = this._processor.GetOutput(buffer, offset, count);
					// Zero output means the processor's state must be checked again, so the loop
					// continues.
					if (num3 > 0)
					{
						return num3;
					}
					break;
				}
				}
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (!this._compress)
			{
				throw new NotSupportedException();
			}
			this._processor.SetInput(buffer, offset, count, FlushMode.None);
			this.WriteOutput();
		}

		public override void Flush()
		{
			if (this._compress)
			{
				this._processor.SetInput(this._buffer, 0, 0, FlushMode.FlushBlock);
				this.WriteOutput();
			}
		}

		private void WriteOutput()
		{
			// Drains everything the processor has ready before returning, so each Write or Flush
			// has pushed its output to the inner stream.
			while (this._processor.State == CodecStatus.MoreOutput)
			{
				int num = this._processor.GetOutput(this._buffer, 0, this._buffer.Length);
				if (num > 0)
				{
					this._inner.Write(this._buffer, 0, num);
				}
			}
		}

		public override void Close()
		{
			// The _closed flag keeps a second Close from writing the final block again, while the
			// inner stream is closed every time.
			if (!this._closed && this._compress)
			{
				this._closed = true;
				this._processor.SetInput(this._buffer, 0, 0, FlushMode.FinalBlock);
				this.WriteOutput();
			}
			this._inner.Close();
		}

		private readonly Stream _inner;

		private readonly byte[] _buffer;

		private readonly IDeflater _processor;

		private readonly bool _compress;

		private bool _firstBlock;

		private bool _closed;
	}
}
