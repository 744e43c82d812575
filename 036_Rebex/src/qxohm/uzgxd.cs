using System;
using System.IO;
using System.Net.Sockets;
using System.Net.Security;

namespace qxohm
{
    /// <summary>
    /// Provides a stream wrapper around a compression or decompression engine.
    /// </summary>
    public class uzgxd : Stream
    {
        /// <summary>
        /// Block length used by the compression engines.
        /// </summary>
        private const int BufferLength = 49152;

        /// <summary>
        /// Inner transform engine.
        /// </summary>
        private lmjej engine; // = null

        internal lmjej lwvdz
        {
            get { return this.engine; }
        }

        /// <summary>
        /// Inner stream.
        /// </summary>
        private qticw innerStream; // = null

        internal qticw xvjyh
        {
            get { return this.innerStream; }
        }

        /// <summary>
        /// Operation mode.
        /// </summary>
        private vbutr mode;

        internal vbutr dotln
        {
            get { return this.mode; }
        }

        /// <summary>
        /// Data buffer.
        /// </summary>
        private readonly byte[] dataBuffer;

        /// <summary>
        /// Whether closing the stream finishes the compressed data; by default on.
        /// </summary>
        private bool finishOnClose = true;

        internal bool tbtqf
        {
            get { return this.finishOnClose; }
            set { this.finishOnClose = value; }
        }

        /// <summary>
        /// Whether the Close () method has been called already or not.
        /// </summary>
        private bool closed; // = false;

        /// <summary>
        /// Default compression level used by the four-argument constructor.
        /// </summary>
        public const int smuzb = 0x06;

        /// <summary>
        /// Initializes a new instance of the <see cref="uzgxd"/> class.
        /// </summary>
        /// <param name="inner">The inner stream.</param>
        /// <param name="mode">The operation mode.</param>
        /// <param name="format">The operation format.</param>
        /// <param name="method">A data processing method.</param>
        public uzgxd(Stream inner, vbutr mode, 
            gzqwz format, wakvm method
            ) : this (inner, mode, format, method, smuzb)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="uzgxd"/> class and
        /// sets the specifed format and compression level.
        /// </summary>
        /// <param name="inner">The inner stream.</param>
        /// <param name="mode">The operation mode.</param>
        /// <param name="format">The operation format.</param>
        /// <param name="method">A data processing method.</param>
        /// <param name="compressionLevel">The compression level.</param>
        public uzgxd(Stream inner, vbutr mode, 
            gzqwz format, wakvm method, int compressionLevel
            ) : this (inner, mode, false, new hheeb (format, method, compressionLevel, null))
        {
        }

        /// <summary>
        /// Internal initialization method.
        /// </summary>
        /// <param name="inner">The inner stream.</param>
        /// <param name="mode">The operation mode.</param>
        /// <param name="leaveOpen">Whether to leave the inner stream open when closing this stream.</param>
        /// <param name="options">Compression options.</param>
        internal uzgxd(Stream inner, vbutr mode, 
            bool leaveOpen, hheeb options)
        {
            if (inner == null)
                throw new ArgumentNullException("inner", "Stream cannot be null.");
            if (mode != vbutr.wgtca && mode != vbutr.kxpwt)
                throw cwkbk.rxmpk("mode", mode
                    , "Specified mode is invalid.");

            // initialize buffers
            this.dataBuffer = new byte[BufferLength + 1];

            // create the transform engine
            this.engine = uzgxd.CreateEngine (options);

            // create underlying stream
            this.innerStream = new qticw(inner, leaveOpen);

            // update operation mode
            this.mode = mode;
        }

        /// <summary>
        /// Creates a new transform engine instance with the specified options.
        /// </summary>
        /// <param name="options">Compression options.</param>
        /// <returns>A transform engine.</returns>
        private static lmjej CreateEngine(hheeb options)
        {
            bool isDeflate = (options.zjmrk == wakvm.roamw);

            // pick an engine based upon the format specification
            switch (options.jpmyv)
            {
                case gzqwz.lukwj:
                    {
                        switch (options.zjmrk)
                        {
                            case wakvm.roamw:
                            case wakvm.uovok:
                                break;

                            case wakvm.vevik:
                                throw new NotSupportedException("Specified compression method is not supported.");

                            default:
                                throw cwkbk.rxmpk("method", options.zjmrk, "Specified compression method is invalid.");
                        }

                        // More than one item and a level above 0 selects the parallel engine. Each
                        // item gets the level raised by one and a 10 in place of the single
                        // engine's 9.
                        if (options.gsjvf > 1 && options.tcmip > 0)
                        {
                            // create items
                            egtyi[] items = new egtyi[options.gsjvf];
                            for (int i = 0; i < items.Length; i++)
                            {
                                // push compression level by one
                                int level = options.tcmip + 1;
                                items[i] = new egtyi(
                                    isDeflate, level, BufferLength,
                                    10, options.lgtsz);
                            }

                            // create the parallel engine instance
                            return new dpxup(items, options.ygmce);
                        }
                        else
                        {
                            // create a single engine instance
                            return new egtyi(
                                isDeflate, options.tcmip, BufferLength,
                                9, options.lgtsz);
                        }
                    }

                case gzqwz.ylwms:
                    {
                        switch (options.zjmrk)
                        {
                            case wakvm.roamw:
                            case wakvm.uovok:
								break;

                            case wakvm.vevik:
                                throw new NotSupportedException("Specified compression method is not supported.");

                            default:
                                throw cwkbk.rxmpk("method", options.zjmrk, "Specified compression method is invalid.");
                        }

                        // return a raw engine instance
                        return new mfiji(
                            isDeflate, options.tcmip, BufferLength, true, true);
                    }

                case gzqwz.qkbjj:
                    {
                        switch (options.zjmrk)
                        {
                            case wakvm.bmmhl:
                                return new gifnx(options.tcmip);

                            case wakvm.vevik:
                            case wakvm.roamw:
                                throw new NotSupportedException("Specified compression method is not supported.");

                            default:
                                throw cwkbk.rxmpk("method", options.zjmrk, "Specified compression method is invalid.");
                        }
                    }

                default:
                    throw cwkbk.rxmpk("format", options.jpmyv, "Specified format is invalid.");
            }
        }

        /// <summary>
        /// Reads data from this <see cref="Stream"></see> into an array of bytes
        /// and advances the position within this stream by the number of bytes read.
        /// </summary>
        /// <param name="buffer">An array of bytes. When this method returns, the
        /// <paramref name="buffer"/> contains the specified byte array with the
        /// values between <paramref name="offset"/> and (<paramref name="offset"/> +
        /// <paramref name="count"/> - 1) replaced by the bytes read from
        /// the current source.</param>
        /// <param name="offset">The zero-based byte offset in <paramref name="buffer"/>
        /// at which to begin storing the data read from this <see cref="Stream"/>.</param>
        /// <param name="count">The maximum number of bytes to be read from the source.</param>
        /// <returns>
        /// The total number of bytes written into the provided buffer; zero when
        /// the end of the stream has been reached.
        /// </returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            // vfboq runs before every operation, including the mode check.
            this.innerStream.vfboq();
            if (this.mode != vbutr.wgtca)
                throw new NotSupportedException("The stream is not opened for reading.");

            // check arguments
            if (buffer == null)
                throw new ArgumentNullException("buffer",
                    "Output buffer cannot be null.");
            if (offset < 0 || offset > buffer.Length)
                throw cwkbk.rxmpk("offset", offset,
                    "Offset is outside the bounds of an array.");
            if (count < 0 || offset + count > buffer.Length)
                throw new ArgumentException(
                    "Count is outside the bounds of an array.", "count");

            // special case
            if (count == 0)
                return 0;

            // init local state
            int actuallyRead;
            int totalRead = 0;

            // loop until enough data is read or an stream end is reached
            bool eof = false;
            // Loops until count bytes are produced or the engine reports the end. Without an end,
            // one call can read the inner stream many times.
            while (true)
            {
                // examine the state
                switch (this.engine.akvxv)
                {
                    case vovmm.xjwjz:
                        {
                            // EOF reached
                            eof = true;
                        }
                        break;

                    case vovmm.lyyco:
                        {
                            // read input data from the inner stream
                            actuallyRead = this.innerStream.Read(this.dataBuffer, 0, this.dataBuffer.Length);

                            // if (actuallyRead > 0) give the engine the data it needs;
                            // otherwise, perform the finish operation and end the stream
                            if (actuallyRead > 0)
                            {
                                this.engine.pnspn(this.dataBuffer, 0, actuallyRead, sjlud.NoFlush);
                            }
                            else
                            {
                                // end of the inner stream reached
                                this.engine.pnspn(this.dataBuffer, 0, 0, sjlud.Finish);
                                continue;
                            }
                        }
                        break;

                    case vovmm.yksgk:
                        {
                            actuallyRead = this.engine.tzndr(buffer, offset, count);

                            offset += actuallyRead;
                            count -= actuallyRead;
                            totalRead += actuallyRead;

                            if (count == 0)
                            {
                                // no more data required to be read from this stream
                                return totalRead;
                            }
                        }
                        break;

                    default:
                        {
                        }
                        break;
                }

                if (eof == true)
                {
                    // the end of inner stream reached
                    return totalRead;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating the length of this stream. This property is not available
        /// in this implementation.
        /// </summary>
        public override long Length
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Gets or sets the position within the current stream.  This property is not available
        /// in this implementation.
        /// </summary>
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

        /// <summary>
        /// Sets the position within the current stream. This method is not available in this
        /// implementation.
        /// </summary>
        /// <param name="offset">A byte offset relative to the origin parameter.</param>
        /// <param name="origin">A value of type SeekOrigin indicating the reference point used to obtain the new position.</param>
        /// <returns>The new position within the current stream.</returns>
        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sets the length of the current stream. This method is not available in this
        /// implementation.
        /// </summary>
        /// <param name="value">The desired length of the current stream in bytes.</param>
        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets a value indicating whether the current stream supports seeking.
        /// </summary>
        public override bool CanSeek
        {
            get
            {
                this.innerStream.vfboq();
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current stream supports reading.
        /// </summary>
        public override bool CanRead
        {
            get { return ((bool)(((bool)(this.innerStream.CanRead)) && this.mode == vbutr.wgtca)); }
        }

        /// <summary>
        /// Gets a value indicating whether the current stream supports writing.
        /// </summary>
        public override bool CanWrite
        {
            get { return ((bool)(((bool)(this.innerStream.CanWrite)) && this.mode == vbutr.kxpwt)); }
        }

        /// <summary>
        /// Writes a sequence of bytes to the current stream and advances the current position
        /// within this stream by the number of bytes written.
        /// </summary>
        /// <param name="buffer">An array of bytes. This method copies byte from <paramref name="buffer"/>
        /// to the current stream.</param>
        /// <param name="offset">The zero-based byte offset in <paramref name="buffer"/> at which to begin
        /// copying bytes to the current stream.</param>
        /// <param name="count">The number of bytes to be written to the current stream.</param>
        public override void Write(byte[] buffer, int offset, int count)
        {
            this.innerStream.vfboq();
            // test mode
            if (this.mode != vbutr.kxpwt)
                throw new NotSupportedException("The stream is not opened for writing.");

            // check arguments
            if (buffer == null)
                throw new ArgumentNullException("buffer",
                    "Input buffer cannot be null.");
            if (offset < 0 || offset > buffer.Length)
                throw cwkbk.rxmpk("offset", offset,
                    "Offset is outside the bounds of an array.");
            if (count < 0 || offset + count > buffer.Length)
                throw new ArgumentException(
                    "Count is outside the bounds of an array.", "count");

            // test stream state
            if (this.engine.akvxv != vovmm.lyyco)
                throw new InvalidOperationException(
                    "Unable to accept more data because the stream has already been closed.");

            // special case: nothing to write
            if (count == 0)
                return;

            // disable finishing on close
            this.finishOnClose = false;

            // give the input to the engine
            this.engine.pnspn(buffer, offset, count, sjlud.NoFlush);

            // write out as much output data as the engine produces
            this.FlushOutput();

            // enable finishing on close
            this.finishOnClose = true;
        }

        /// <summary>
        /// Writes all output data produced by the engine into the inner stream.
        /// </summary>
        private void FlushOutput()
        {
            // while the engine has output data

            while (this.engine.akvxv == vovmm.yksgk)
            {
                int bytesProduced = this.engine.tzndr(this.dataBuffer, 0, this.dataBuffer.Length);
                if (bytesProduced > 0)
                {
                    this.innerStream.Write(this.dataBuffer, 0, bytesProduced);
                }
            }
        }

        /// <summary>
        /// Flushes the engine's pending output and invokes the Flush() method in the underlying stream.
        /// </summary>
        public override void Flush()
        {
            this.innerStream.vfboq();

            // test mode
            if (this.mode != vbutr.kxpwt)
                return;

            // prevent automatic end of stream
            this.finishOnClose = false;

            // flush the inner transform engine
            this.engine.pnspn(this.dataBuffer, 0, 0, sjlud.SyncFlush);

            // write all not-yet-written data
            this.FlushOutput();

            // flush the inner stream
            this.innerStream.Flush();

            // restore finishing on close
            this.finishOnClose = true;
        }

        /// <summary>
        /// Outputs any remaining data and reports end of stream to the compression engine.
        /// </summary>
        internal void sgtis()
        {
            this.engine.pnspn(dataBuffer, 0, 0, sjlud.Finish);
            this.FlushOutput();
        }

        /// <summary>
        /// Disposes the object and closes the stream, if necessary.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the first dispose finishes the data and closes the inner stream; repeated calls
            // do nothing.
            if (disposing)
            {
                if (!this.closed)
                {
                    // mark closed
                    this.closed = true;

                    // do we need to terminate the stream?
                    if (this.CanWrite && this.finishOnClose)
                    {
                        this.sgtis();
                    }

                    // close underlying stream
                    this.innerStream.Close();
                }
            }
        }
    }
}
