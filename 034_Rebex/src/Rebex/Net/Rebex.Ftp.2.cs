/*
 * A one-way zlib stream wraps an inner stream and either compresses what is written to it or
 * decompresses what is read from it, never both. Read and Write drive an ICompressor state machine
 * (NeedsInput, Processing, EndOfStream) through one shared 48 KB buffer, which is moved between
 * the processor and the inner stream. Closing in compress mode sends a Finish block and then
 * always closes the inner stream. Three enums follow, naming item systems, server types and
 * shutdown reasons.
 */
namespace Rebex.Net {
    using System;
    using System.IO;
    using Rebex.IO.Compression;
    using Rebex.IO;
    
    internal class ZlibStream : StreamExt {
        private readonly Stream _inner;
        /// <summary>
        /// In decompress mode this holds raw bytes from the inner stream that were handed to the
        /// processor. It is refilled only when the state returns to NeedsInput. In compress mode it
        /// collects compressed output before it is written to the inner stream.
        /// </summary>
        private readonly byte[] _buffer;

        private readonly ICompressor _processor;
        private readonly bool _compress;
        /// <summary>
        /// This is set only in compress mode, so a repeated close does not send a second Finish
        /// block.
        /// </summary>
        private bool _closed;

        public ZlibStream(Stream inner, bool compress, int compressionLevel) {
            _compress = compress;
            _buffer = new byte[49152];
            _inner = inner;

            if (!_compress) {
                _processor = new ZlibDecompressor();
            } else {
                _processor = new ZlibCompressor(compressionLevel);
            }
        }

        /// <summary>
        /// Uses compression level 6 when no level is given.
        /// </summary>
        public ZlibStream(Stream inner, bool compress) : this(inner, compress, 6) {
        }

        public override bool CanRead { get { return !_compress; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return _compress; } }
        public override long Length { get { throw new NotSupportedException(); } }

        public override long Position {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override long Seek(long offset, SeekOrigin origin) {
            throw new NotSupportedException();
        }

        public override void SetLength(long value) {
            throw new NotSupportedException();
        }

        public override int Read(byte[] buffer, int offset, int count) {
            if (_compress) {
                throw new NotSupportedException();
            }

            if (count == 0) {
                return 0;
            }

            // The loop re-checks the state after each step. A Processing pass that yields no bytes
            // falls through and moves on to the next state. A zero return means either a clean end
            // of data or an inner stream that ended early; the two cases are not told apart.
            while (true) {
                switch (_processor.State) {
                    case CompressorState.EndOfStream: {
                        // Any data left in the inner stream after the compressed data is read and
                        // thrown away.
                        int e = _inner.Read(_buffer, 0, _buffer.Length);
                        // check for additional data (we're ignoring it, anyway)
                        if (e > 0) {
                            // attempt read to nonexistent - standard 0 should be
                            // returned, causing proper stream closure
                            e = _inner.Read(_buffer, 0, _buffer.Length);
                        }
                        return 0;
                    }

                    case CompressorState.NeedsInput: {
                        int n = _inner.Read(_buffer, 0, _buffer.Length);
                        if (n == 0) {
                            return 0; // insufficient compresssed data
                        }

                        _processor.SetInput(_buffer, 0, n, BlockFlag.Nothing);
                        break;
                    }

                    case CompressorState.Processing: {
                        int n = _processor.Process(buffer, offset, count);
                        if (n > 0) {
                            return n; // return decompressed data
                        }
                        break;
                    }
                }
            }
        }

        public override void Write(byte[] buffer, int offset, int count) {
            if (!_compress) {
                throw new NotSupportedException();
            }

            // The caller's buffer goes straight to the processor. Process runs until the state
            // leaves Processing, so all the input is compressed before Write returns.
            _processor.SetInput(buffer, offset, count, BlockFlag.Nothing);
            Process();
        }

        public override void Flush() {
            if (_compress) {
                // A zero-length PartialFlush pushes pending compressed output to the inner stream.
                // The inner stream itself is not flushed.
                _processor.SetInput(_buffer, 0, 0, BlockFlag.PartialFlush);
                Process();
            }
        }

        private void Process() {
            while (_processor.State == CompressorState.Processing) {
                int n = _processor.Process(_buffer, 0, _buffer.Length);
                if (n > 0) {
                    _inner.Write(_buffer, 0, n);
                }
            }
        }

        protected override void OnClosing() {
            base.OnClosing();

            if (!_closed) {
                if (_compress) {
                    _closed = true;
                    _processor.SetInput(_buffer, 0, 0, BlockFlag.Finish);
                    Process();
                }
            }

            // The inner stream is closed in both modes, after any Finish output has been written.
            _inner.Close();
        }
    }

	internal enum FtpItemSystem {
        Unknown,
        Unix,
        Dos,
        EpLf,
        Vms,
        VmsError,
        Custom,
        Mlsd,
        Ibm4690,
        Zos,
        TandemGuardian,
        Transnet,
        As400,
    }

    internal enum FtpServerType {
		Unknown,
		GlobalScape,
		ConnectEnterpriseUnix,
		WsFtp,
		Nofeel,
		FileZilla,
		Gene6,
		MsFtp7,
		Tumbleweed,
		MsFtp5,
		Xfb,
		Zftp,
		Servu,
		VsFtpd,
		VShell,
		EdiPubnet,
		Raiden,
		ProFtpd,
		As400,
		WuFtpdCc,
		BulletProof,
	}
    
    internal enum ShutdownReason
    {
        /// <summary>
        /// Starting at 1 leaves the default value 0 without a name.
        /// </summary>
        Disposing = 1,
        ControlConnectionClosed,
        SocketFailure,
        Error,
        Disconnect,
        AbortFailed,
        ErrorStartingData,
        BlockModeShutdown,
        DisposingData,
        PrematureResponse,
        UnexpectedResponse,
        ErrorResponse,
    }
}
