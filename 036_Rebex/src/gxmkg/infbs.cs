/*
 * Exposes a codec for the Deflate, Zlib or Gzip format as a forward-only Stream over a wrapped
 * stream. The constructor picks the codec and a 49,153-byte work buffer from the format and
 * method, and it wraps the inner stream in a dkugg. Read drives the codec's state machine: it
 * feeds the codec from the wrapped stream whenever the codec asks for input and drains its output
 * into the caller's buffer. Write hands the caller's bytes to the codec and pushes all resulting
 * output to the wrapped stream. The internal properties give subclasses such as xlsdq access to
 * the codec, wrapped stream, mode and buffer.
 */
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using OpenMode = Rebex.IO.Compression.Streams.OpenMode;
using CompressionFormat = Rebex.IO.Compression.Streams.CompressionFormat;
using CompressorState = Rebex.IO.Compression.CompressorState;
using BlockFlag = Rebex.IO.Compression.BlockFlag;
using ICompressor = Rebex.IO.Compression.ICompressor;
using gubku = przdo.gzyvs;
using pooaf = Rebex.IO.Compression.JLB;
using ILogWriter = Rebex.ILogWriter;
using System;
using System.IO;

namespace gxmkg
{
    public class infbs : Stream
    {
        /// <summary>
        /// Every access to the inner stream goes through this wrapper, and Dispose closes it.
        /// </summary>
        private readonly dkugg baseStream;
        private readonly OpenMode streamMode;
        /// <summary>
        /// Shared by Read, which fills it from the wrapped stream, and WritePendingOutput, which
        /// drains codec output into it; xlsdq also passes it to the Gzip codec.
        /// </summary>
        private readonly byte[] workBuffer;
        private readonly ICompressor codec;

        internal ICompressor Codec
        {
            get { return codec; }
        }

        internal dkugg BaseStream
        {
            get { return baseStream; }
        }

        internal OpenMode StreamMode
        {
            get { return streamMode; }
        }

        internal byte[] WorkBuffer
        {
            get { return workBuffer; }
        }

        public infbs(Stream inner, OpenMode mode, CompressionFormat format, CompressionMethod method) : this(inner, mode, format, method, null)
        {
        }

        /// <summary>
        /// The settings argument reaches only the raw Deflate codec; the Zlib and Gzip codecs are
        /// built without it.
        /// </summary>
        internal infbs(Stream inner, OpenMode mode, CompressionFormat format, CompressionMethod method, ILogWriter settings)
        {
            if (inner == null)
            {
                throw new ArgumentNullException("inner", "Stream cannot be null.");
            }
            if (mode != OpenMode.Read && mode != OpenMode.Write)
            {
                throw przdo.khwxb.sirmd("mode", mode, "Specified mode is invalid.");
            }
            // Only these combinations are accepted: Deflate and EnhancedDeflate for the Deflate
            // and Zlib formats, and plain Deflate for Gzip. A known but unsupported method raises
            // NotSupportedException, and an unknown value raises the error built by
            // przdo.khwxb.sirmd.
            switch (format)
            {
                case CompressionFormat.Deflate:
                {
                    switch (method)
                    {
                        case CompressionMethod.EnhancedDeflate:
                        case CompressionMethod.Deflate:
                        {
                            workBuffer = new byte[49152 + 1];
                            codec = new gubku(method == CompressionMethod.EnhancedDeflate, settings);
                            break;
                        }
                        case CompressionMethod.NoCompression:
                        {
                            throw new NotSupportedException("Specified compression method is not supported.");
                        }
                        default:
                        {
                            throw przdo.khwxb.sirmd("method", method, "Specified compression method is invalid.");
                        }
                    }
                    break;
                }
                case CompressionFormat.Zlib:
                {
                    switch (method)
                    {
                        case CompressionMethod.EnhancedDeflate:
                        case CompressionMethod.Deflate:
                        {
                            workBuffer = new byte[49152 + 1];
                            codec = new pooaf(method == CompressionMethod.EnhancedDeflate, true, true);
                            break;
                        }
                        case CompressionMethod.NoCompression:
                        {
                            throw new NotSupportedException("Specified compression method is not supported.");
                        }
                        default:
                        {
                            throw przdo.khwxb.sirmd("method", method, "Specified compression method is invalid.");
                        }
                    }
                    break;
                }
                case CompressionFormat.Gzip:
                {
                    switch (method)
                    {
                        case CompressionMethod.Deflate:
                        {
                            workBuffer = new byte[49152 + 1];
                            codec = new bwqir();
                            break;
                        }
                        case CompressionMethod.EnhancedDeflate:
                        case CompressionMethod.NoCompression:
                        {
                            throw new NotSupportedException("Specified compression method is not supported.");
                        }
                        default:
                        {
                            throw przdo.khwxb.sirmd("method", method, "Specified compression method is invalid.");
                        }
                    }
                    break;
                }
                default:
                {
                    throw przdo.khwxb.sirmd("format", format, "Specified format is invalid.");
                }
            }
            // Assigned only after every check has passed, so a rejected format or method throws
            // before the inner stream is wrapped.
            baseStream = new dkugg(inner);
            streamMode = mode;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            baseStream.flsmz();
            if (streamMode != OpenMode.Read)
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
            int n;
            int result = 0;
            // Loops on codec.State until the request is met or the codec finishes. Finish returns
            // what was produced so far, which is 0 on a call after the end; NewInput refills the
            // codec from the wrapped stream; MoreOutput copies output into the caller's buffer.
            while (true)
            {
                switch (codec.State)
                {
                    case CompressorState.Finish:
                    {
                        return result;
                    }
                    case CompressorState.NewInput:
                    {
                        // Reads up to the whole work buffer. If the wrapped stream is exhausted
                        // while the codec still wants input, the data was cut short, and an
                        // exception is thrown instead of returning 0.
                        n = baseStream.Read(workBuffer, 0, workBuffer.Length);
                        if (n > 0)
                        {
                            // Hands the codec only these n bytes with a default BlockFlag;
                            // continue re-checks its state.
                            codec.SetInput(workBuffer, 0, n, default(BlockFlag));
                            continue;
                        }
                        throw new InvalidOperationException("Data does not end properly.");
                    }
                    case CompressorState.MoreOutput:
                    {
                        // Process may return fewer bytes than count, and the loop keeps going, so
                        // Read returns early only when count is exhausted or the codec reaches
                        // Finish. Example: with count 100, if 60 bytes come out before the codec
                        // asks for input, Read refills and then takes up to 40 more.
                        n = codec.Process(buffer, offset, count);
                        offset += n;
                        count -= n;
                        result += n;
                        if (count == 0)
                        {
                            return result;
                        }
                        continue;
                    }
                }
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            baseStream.flsmz();
            if (streamMode != OpenMode.Write)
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
            // This check comes before the zero-count test, so even an empty Write throws once the
            // codec has left NewInput.
            if (codec.State != CompressorState.NewInput)
            {
                throw new InvalidOperationException("Unable to accept more data because the compressed data has already ended.");
            }
            if (count != 0)
            {
                codec.SetInput(buffer, offset, count, default(BlockFlag));
                // Drains the output before returning, so the next Write finds the codec out of
                // MoreOutput.
                WritePendingOutput();
            }
        }

        /// <summary>
        /// Repeats Process until the codec leaves MoreOutput. A pass that returns 0 bytes writes
        /// nothing, and the state is then checked again.
        /// </summary>
        private void WritePendingOutput()
        {
            while (codec.State == CompressorState.MoreOutput)
            {
                int length = codec.Process(workBuffer, 0, workBuffer.Length);
                if (length > 0)
                {
                    baseStream.Write(workBuffer, 0, length);
                }
            }
        }

        public override void Flush()
        {
            baseStream.flsmz();
            if (streamMode == OpenMode.Write)
            {
                baseStream.Flush();
            }
        }

        public override bool CanRead
        {
            get { return baseStream.CanRead && streamMode == OpenMode.Read; }
        }

        public override bool CanSeek
        {
            get
            {
                baseStream.flsmz();
                return false;
            }
        }

        public override bool CanWrite
        {
            get { return baseStream.CanWrite && streamMode == OpenMode.Write; }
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

        /// <summary>
        /// Closes the dkugg wrapper only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                baseStream.Close();
            }
        }
    }
}
