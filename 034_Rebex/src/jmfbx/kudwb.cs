using System;
using System.IO;
using System.Net.Sockets;
using Rebex;

#pragma warning disable 1591
namespace jmfbx
{
	// deflate (zlib) stream for FTP
	internal class kudwb : nyscj
	{
		// inner stream to be wrapped
		private readonly Stream innerStream;

		// transfer buffer
		private readonly byte[] buffer;

		// codec wrapper
		private readonly wfecx codec;

		// direction
		private readonly bool writing;

		// finish status
		private bool finished;

		public kudwb(Stream s, bool writing, int level)
		{
			this.writing = writing;
			buffer = new byte[49152];
			innerStream = s;
			
			if (!this.writing)
			{
				codec = new khgea(); // inflate
			}
			else
			{
				codec = new bsdaj(level); // deflate
			}
		}

		/// <summary>
		/// Level 6 is used when no compression level is given.
		/// </summary>
		public kudwb(Stream s, bool writing)
			: this (s, writing, 6)
		{
		}

		public override bool CanRead
		{
			get { return !writing; }
		}

		public override bool CanSeek
		{
			get { return false; }
		}

		public override bool CanWrite
		{
			get { return writing; }
		}

		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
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
			if (writing)
				throw new NotSupportedException();

			// A zero count returns at once, before any data is read from the inner stream.
			if (count == 0)
				return 0;

			int bytesRead;
			while (true)
			{
				switch (codec.xlgqu)
				{
					case ieilf.End:
						// prerequire input stream closure (otherwise the inner stream
						// may block on read, as it would expect more zlib-compressed data)
						bytesRead = innerStream.Read(this.buffer, 0, this.buffer.Length);
						if (bytesRead > 0)
						{
							// the inner stream has not been closed correctly
							bytesRead = innerStream.Read(this.buffer, 0, this.buffer.Length);
						}
						// eof
						return 0;
					case ieilf.Open:
						// read compressed input data
						bytesRead = innerStream.Read(this.buffer, 0, this.buffer.Length);
						// End of the compressed input before the codec reaches End is reported as
						// a normal end of stream, so a truncated transfer reads as shorter data
						// rather than failing.
						if (bytesRead == 0)
							return 0; // eof
						// store them to codec
						codec.ucpvx(this.buffer, 0, bytesRead, qpxbo.Data);
						// keep decompressing
						continue;
					case ieilf.HasOutput:
						// codec contains decompressed data, let's try to read
						bytesRead = codec.xuqdp(buffer, offset, count);
						// A zero-byte result with output pending loops again instead of returning
						// 0, because 0 would signal end of stream to the caller.
						if (bytesRead > 0)
							return bytesRead;
						// reading from codec has not returned any data (ex. padding)
						continue;
					default:
						continue;
				}
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (!writing)
				throw new NotSupportedException();

			// store data for compression
			codec.ucpvx(buffer, offset, count, qpxbo.Data);
			// compress and write out
			WriteOutput();
		}

		public override void Flush()
		{
			if (writing)
			{
				// flush pending compressed data
				codec.ucpvx(buffer, 0, 0, qpxbo.Flush);
				WriteOutput();
			}
		}

		private void WriteOutput()
		{
			// Drains the codec fully, in chunks of up to 49152 bytes, so no compressed output
			// stays buffered between calls.
			while (codec.xlgqu == ieilf.HasOutput)
			{
				int n = codec.xuqdp(buffer, 0, buffer.Length);
				if (n > 0)
					innerStream.Write(buffer, 0, n);
			}
		}

		protected override void apfha()
		{
			base.apfha();

			// The finished flag makes a repeated close write the trailer at most once; the inner
			// stream is closed on every call.
			if (!finished && writing)
			{
				// Make sure the stream is flushed
				// and the trailer is written before closing.
				finished = true;
				codec.ucpvx(buffer, 0, 0, qpxbo.Finish);
				WriteOutput();
			}
			
			// close also inner stream
			innerStream.Close();
		}
	}
}
#pragma warning restore 1591
