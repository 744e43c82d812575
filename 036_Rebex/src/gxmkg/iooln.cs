/*
 * Handles framed input of a known total length: a fixed-length header, then data, then a
 * fixed-length footer. The subclass checks the header and footer, and only the data passes through
 * Transform. A single State value runs from Header through Data and Footer to Finished, while
 * remaining counts down the data bytes still due. In read mode ReadStep pulls the header and
 * footer straight from the inner stream and hands transformed data to the caller. In write mode
 * the caller supplies the framed bytes, AppendHeader and AppendFooter collect the header and
 * footer, and only transformed data goes to the base stream.
 */
using ctuek = przdo.urcik;
using AesEntryStreamBase = rmagh.AesEntryStreamBase;
using OpenMode = Rebex.IO.Compression.Streams.OpenMode;
using System;
using System.IO;
using System.Security.Cryptography;

namespace gxmkg
{
    internal abstract class iooln : AesEntryStreamBase
    {
        private readonly OpenMode streamMode;
        private readonly byte[] workBuffer;
        /// <summary>
        /// Starts as the total framed length from the constructor. Once the header is done it drops
        /// by HeaderLength + FooterLength, and from then on it counts the data bytes not yet
        /// transformed. Example: a total of 1000 with an 18-byte header and a 10-byte footer leaves
        /// 972.
        /// </summary>
        private long remaining;
        private byte[] header;
        private byte[] footer;
        /// <summary>
        /// Counts the header bytes collected so far; read mode sets it in one go, while write mode
        /// advances it as AppendHeader copies caller bytes.
        /// </summary>
        private int headerLength;
        private int footerLength;

        private State state;

        /// <summary>
        /// Must produce exactly count output bytes, since offsets advance by the input length.
        /// </summary>
        protected abstract void Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);

        protected abstract int HeaderLength { get; }

        protected abstract int FooterLength { get; }

        /// <summary>
        /// Called once with the whole header and throws to reject it; in nwomx it also sets up the
        /// cipher and MAC that Transform uses.
        /// </summary>
        protected abstract void CheckHeader(byte[] data, int offset, int count);

        /// <summary>
        /// Called once with the whole footer after all data has passed through Transform, so it can
        /// compare the footer against a value accumulated over the data.
        /// </summary>
        protected abstract void CheckFooter(byte[] data, int offset, int count);

        protected iooln(Stream inner, OpenMode mode, long length, bool leaveOpen) : base(inner, leaveOpen)
        {
            if (inner == null)
            {
                throw new ArgumentNullException("inner", "Stream cannot be null.");
            }
            if (mode != OpenMode.Read && mode != OpenMode.Write)
            {
                throw przdo.khwxb.sirmd("mode", mode, "Specified mode is invalid.");
            }
            streamMode = mode;
            remaining = length;
            workBuffer = new byte[512];
        }

        /// <summary>
        /// Reads exactly count bytes through ctuek.gxpld from eoqot(); a shorter result means the
        /// stream ended inside a header or footer, and it is reported as a CryptographicException.
        /// </summary>
        protected void ReadFromInner(byte[] data, int offset, int count)
        {
            if (ctuek.gxpld(eoqot(), data, offset, count) < count)
            {
                throw new CryptographicException("Not enough data within the encrypted stream.");
            }
        }

        /// <summary>
        /// The subclass check runs before the state changes, so a rejected header leaves the stream
        /// in Header.
        /// </summary>
        private void ProcessHeader()
        {
            CheckHeader(header, 0, header.Length);
            state = State.Data;
        }

        private void ProcessFooter()
        {
            CheckFooter(footer, 0, footer.Length);
            state = State.Finished;
        }

        private void ReadHeader()
        {
            header = new byte[HeaderLength];
            ReadFromInner(header, 0, header.Length);
            headerLength = header.Length;
        }

        private void ReadFooter()
        {
            footer = new byte[FooterLength];
            ReadFromInner(footer, 0, footer.Length);
            footerLength = footer.Length;
        }

        /// <summary>
        /// Copies at most the header bytes still missing, and the caller's leftover bytes stay for
        /// the Data state. Example: with a 14-byte header, writes of 10 and then 8 bytes take 10
        /// and then 4.
        /// </summary>
        private int AppendHeader(byte[] data, int offset, int count)
        {
            if (header == null)
            {
                header = new byte[HeaderLength];
            }
            int length = Math.Min(header.Length - headerLength, count);
            Array.Copy(data, offset, header, headerLength, length);
            headerLength += length;
            return length;
        }

        private int AppendFooter(byte[] data, int offset, int count)
        {
            if (footer == null)
            {
                footer = new byte[FooterLength];
            }
            int length = Math.Min(footer.Length - footerLength, count);
            Array.Copy(data, offset, footer, footerLength, length);
            footerLength += length;
            return length;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            ThrowIfClosed();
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
            int total = 0;
            // Loops until count is met or the footer has been checked; a zero count or a finished
            // stream returns 0.
            while (count > 0 && state != State.Finished)
            {
                int length = ReadStep(buffer, offset, count);
                offset += length;
                count -= length;
                total += length;
            }
            return total;
        }

        /// <summary>
        /// Does one state's step and returns the number of bytes delivered to output. Header
        /// handling returns 0, so Read simply loops on. nwomx calls this with a null buffer and a
        /// zero count, and the Header state never touches output.
        /// </summary>
        protected int ReadStep(byte[] output, int offset, int count)
        {
            int length = 0;
            switch (state)
            {
                case State.Header:
                {
                    ReadHeader();
                    ProcessHeader();
                    // Turns the total length into the data length. If nothing is left, the footer
                    // is read and checked at once, so Read finishes in this same step.
                    remaining -= HeaderLength + FooterLength;
                    if (remaining == 0)
                    {
                        state = State.Footer;
                        ReadFooter();
                        ProcessFooter();
                    }
                    break;
                }
                case State.Data:
                {
                    // Limited by the caller's count, the 512-byte buffer and the data still due,
                    // so a read never consumes footer bytes as data.
                    length = (int)Math.Min(Math.Min(count, workBuffer.Length), remaining);
                    length = base.Read(workBuffer, 0, length);
                    // A result of zero while remaining is still positive means the inner stream
                    // ended early.
                    if (length <= 0)
                    {
                        throw new CryptographicException("Not enough data within the encrypted stream.");
                    }
                    Transform(workBuffer, 0, length, output, offset);
                    remaining -= length;
                    if (remaining == 0)
                    {
                        state = State.Footer;
                        // The footer is read and checked as soon as the last data byte is
                        // transformed, inside the same Read call that delivers that byte.
                        ReadFooter();
                        ProcessFooter();
                    }
                    break;
                }
                case State.Footer:
                {
                    ReadFooter();
                    ProcessFooter();
                    break;
                }
            }
            return length;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            ThrowIfClosed();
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
            if (count == 0)
            {
                return;
            }
            // Processes the caller's bytes state by state until all are consumed; one call can
            // span the end of the header and the start of the data, or the end of the data and the
            // footer.
            while (true)
            {
                int length;
                switch (state)
                {
                    case State.Header:
                    {
                        length = AppendHeader(buffer, offset, count);
                        offset += length;
                        count -= length;
                        if (headerLength == header.Length)
                        {
                            ProcessHeader();
                            remaining -= HeaderLength + FooterLength;
                        }
                        // Also reached while the header is only partly filled; remaining then
                        // still holds the full length, and nwomx rejects lengths below header plus
                        // footer.
                        if (remaining == 0)
                        {
                            state = State.Footer;
                        }
                        break;
                    }
                    case State.Data:
                    {
                        // Never takes more than remaining, so bytes after the data stay in buffer
                        // for the Footer state.
                        length = (int)Math.Min(Math.Min(count, workBuffer.Length), remaining);
                        Transform(buffer, offset, length, workBuffer, 0);
                        offset += length;
                        count -= length;
                        remaining -= length;
                        // Only the transformed data reaches the base stream; the header and footer
                        // are kept here for checking.
                        base.Write(workBuffer, 0, length);
                        if (remaining == 0)
                        {
                            state = State.Footer;
                        }
                        break;
                    }
                    case State.Footer:
                    {
                        // Once the footer is complete, any bytes left in the same call reach the
                        // Finished state and throw.
                        length = AppendFooter(buffer, offset, count);
                        count -= length;
                        if (footerLength == footer.Length)
                        {
                            ProcessFooter();
                        }
                        break;
                    }
                    case State.Finished:
                    {
                        throw new InvalidOperationException("Unable to accept more data because the encrypted data has already ended.");
                    }
                }
                if (count <= 0)
                {
                    break;
                }
            }
        }

        public override void Flush()
        {
            ThrowIfClosed();
            if (streamMode == OpenMode.Write)
            {
                base.Flush();
            }
        }

        public override bool CanRead
        {
            get { return base.CanRead && streamMode == OpenMode.Read; }
        }

        public override bool CanSeek
        {
            get
            {
                ThrowIfClosed();
                return false;
            }
        }

        public override bool CanWrite
        {
            get { return base.CanWrite && streamMode == OpenMode.Write; }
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

        private enum State
        {
            Header = 0,
            Data = 1,
            Footer = 2,
            Finished = 3,
        }
    }
}
