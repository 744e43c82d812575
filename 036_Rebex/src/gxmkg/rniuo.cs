// Moved out of gxmkg/wviyz.cs (beside the streaming reader, whose types stand nowhere), so that the compressing
// stream ZipArchive writes through compiles without them; the deflater calls cut to the level DeflateCompressor takes.
using IZipHeader = idwzl.IZipHeader;
using wubco = bovsh.hgpki;
using zxqru = bovsh.wfvvc;
using wcixk = przdo.heyrl;
using xwefe = bovsh.ichyv;
using wxlup = bovsh.qqxew;
using OpenMode = Rebex.IO.Compression.Streams.OpenMode;
using CompressionFormat = Rebex.IO.Compression.Streams.CompressionFormat;
using ThreadedCompressor = Rebex.IO.Compression.Streams.ThreadedCompressor;
using ighbn = Rebex.IO.Compression.HLB;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using System;
using System.IO;
using System.Text;

namespace gxmkg
{
	public class rniuo : Stream
	{
		private readonly dkugg inner;

		private readonly OpenMode mode;

		private readonly byte[] workBuffer;

		private readonly ICompressor codec;

		private bool idle;

		private bool disposed;

		public const int hytzk = 6;

		internal ICompressor Codec => codec;

		internal dkugg Inner => inner;

		internal OpenMode Mode => mode;

		internal bool Idle
		{
			get
			{
				return idle;
			}
			set
			{
				idle = value;
			}
		}

		public rniuo(Stream stream, OpenMode streamMode, CompressionFormat format, CompressionMethod method)
			: this(stream, streamMode, format, method, 6)
		{
		}

		public rniuo(Stream stream, OpenMode streamMode, CompressionFormat format, CompressionMethod method, int level)
			: this(stream, streamMode, new xwefe(format, method, level, null))
		{
		}

		internal rniuo(Stream stream, OpenMode streamMode, xwefe settings)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("inner", "Stream cannot be null.");
			}
			if (streamMode != OpenMode.Read && streamMode != OpenMode.Write)
			{
				throw przdo.khwxb.sirmd("mode", streamMode, "Specified mode is invalid.");
			}
			// The work buffer is one byte larger than the 49152-byte chunk size given to the
			// codecs.
			workBuffer = new byte[49153];
			codec = CreateCodec(settings);
			inner = new dkugg(stream);
			mode = streamMode;
			idle = true;
		}

		private static ICompressor CreateCodec(xwefe settings)
		{
			bool stored = settings.Method == CompressionMethod.NoCompression;
			CompressionFormat format = settings.Format;
			if (format == CompressionFormat.Deflate)
			{
				switch (settings.Method)
				{
				case CompressionMethod.EnhancedDeflate:
				case CompressionMethod.Deflate:
					// With several workers and a positive level, a parallel codec is built; each
					// worker gets the level plus one.
					if (settings.WorkerCount > 1 && settings.Level > 0)
					{
						DeflateCompressor[] workers = new DeflateCompressor[settings.WorkerCount];
						for (int i = 0; i < workers.Length; i++)
						{
							int options = settings.Level + 1;
							workers[i] = new DeflateCompressor(options);
						}
						return new ThreadedCompressor(workers, settings.MaxChunkSize);
					}
					return new DeflateCompressor(settings.Level);
				case CompressionMethod.NoCompression:
					throw new NotSupportedException("Specified compression method is not supported.");
				}
				throw przdo.khwxb.sirmd("method", settings.Method, "Specified compression method is invalid.");
			}
			if (format == CompressionFormat.Zlib)
			{
				switch (settings.Method)
				{
				case CompressionMethod.EnhancedDeflate:
				case CompressionMethod.Deflate:
					return new ighbn(stored, settings.Level, 49152, true, true);
				case CompressionMethod.NoCompression:
					throw new NotSupportedException("Specified compression method is not supported.");
				}
				throw przdo.khwxb.sirmd("method", settings.Method, "Specified compression method is invalid.");
			}
			if (format == CompressionFormat.Gzip)
			{
				switch (settings.Method)
				{
				case CompressionMethod.Deflate:
					return new gsgiu(settings.Level);
				case CompressionMethod.EnhancedDeflate:
				case CompressionMethod.NoCompression:
					throw new NotSupportedException("Specified compression method is not supported.");
				}
				throw przdo.khwxb.sirmd("method", settings.Method, "Specified compression method is invalid.");
			}
			throw przdo.khwxb.sirmd("format", settings.Format, "Specified format is invalid.");
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// Every public member first calls this on the inner stream before doing its own work.
			inner.flsmz();
			if (mode != OpenMode.Read)
			{
				throw new NotSupportedException("The stream is not opened for reading.");
			}
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			}
			if (offset < 0 || offset > buffer.Length)
			{
				throw przdo.khwxb.sirmd("offset", offset, "Offset is outside the bounds of an array.");
			}
			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}
			if (count == 0)
			{
				return 0;
			}
			int total = 0;
			while (true)
			{
				switch (codec.State)
				{
				case CompressorState.Finish:
					return total;
				// The codec wants input: a read of zero bytes from the inner stream tells it the
				// input has ended.
				case CompressorState.NewInput:
				{
					int read = ((Stream)inner).Read(workBuffer, 0, workBuffer.Length);
					if (read > 0)
					{
						codec.SetInput(workBuffer, 0, read, BlockFlag.None);
					}
					else
					{
						codec.SetInput(workBuffer, 0, 0, BlockFlag.FinalBlock);
					}
					break;
				}
				// Output is drained into the caller's buffer until it is full or the codec changes
				// state.
				case CompressorState.MoreOutput:
				{
					int read = codec.Process(buffer, offset, count);
					offset += read;
					count -= read;
					total += read;
					if (count == 0)
					{
						return total;
					}
					break;
				}
				}
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			inner.flsmz();
			if (mode != OpenMode.Write)
			{
				throw new NotSupportedException("The stream is not opened for writing.");
			}
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			}
			if (offset < 0 || offset > buffer.Length)
			{
				throw przdo.khwxb.sirmd("offset", offset, "Offset is outside the bounds of an array.");
			}
			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}
			// Once the codec has left the input state, no more data can be written.
			if (codec.State != CompressorState.NewInput)
			{
				throw new InvalidOperationException("Unable to accept more data because the stream has already been closed.");
			}
			if (count != 0)
			{
				// While the codec is busy, idle is false, so a Dispose during a failed write skips
				// the final flush.
				idle = false;
				codec.SetInput(buffer, offset, count, BlockFlag.None);
				WriteOutput();
				idle = true;
			}
		}

		private void WriteOutput()
		{
			while (codec.State == CompressorState.MoreOutput)
			{
				int produced = codec.Process(workBuffer, 0, workBuffer.Length);
				if (produced > 0)
				{
					((Stream)inner).Write(workBuffer, 0, produced);
				}
			}
		}

		public override void Flush()
		{
			inner.flsmz();
			if (mode == OpenMode.Write)
			{
				idle = false;
				// A flush-kind call makes the codec emit everything buffered so far without ending
				// the stream.
				codec.SetInput(workBuffer, 0, 0, BlockFlag.FlushBlock);
				WriteOutput();
				((Stream)inner).Flush();
				idle = true;
			}
		}

		internal void FinishBlock()
		{
			codec.SetInput(workBuffer, 0, 0, BlockFlag.FinalBlock);
			WriteOutput();
		}

		public override bool CanRead
		{
			get
			{
				if (((Stream)inner).CanRead)
				{
					return mode == OpenMode.Read;
				}
				return false;
			}
		}

		public override bool CanSeek
		{
			get
			{
				inner.flsmz();
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				if (((Stream)inner).CanWrite)
				{
					return mode == OpenMode.Write;
				}
				return false;
			}
		}

		public override long Length => throw new NotSupportedException();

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

		protected override void Dispose(bool disposing)
		{
			if (disposing && !disposed)
			{
				disposed = true;
				// The stream is finished on dispose only when writing and not interrupted
				// mid-write, so a broken write does not emit a trailer.
				if (CanWrite && idle)
				{
					FinishBlock();
				}
				((Stream)inner).Close();
			}
		}
	}
}
