/*
 * Wraps a stream so that its bytes appear framed as a header, transformed data and a footer, with
 * the subclass supplying Transform, CreateHeader and CreateFooter. A single State value moves from
 * Header through Data and Footer to Finished, and both directions share it. Read pulls raw bytes
 * from the base stream and hands the caller the framed result, while WriteStep pushes framed
 * output to the base stream. In write mode the header goes out when a subclass calls
 * WriteStep(null, 0, 0) from its constructor, Write then transforms caller data, and closing
 * through xodxv writes the footer. Seeking, Length and Position are not supported.
 */
using AesEntryStreamBase = rmagh.AesEntryStreamBase;
using OpenMode = Rebex.IO.Compression.Streams.OpenMode;
using System;
using System.IO;

namespace gxmkg
{
    internal abstract class avtbd : AesEntryStreamBase
    {
        /// <summary>
        /// Chosen once in the constructor; Read and Write each throw NotSupportedException when
        /// called in the other mode.
        /// </summary>
        private readonly OpenMode streamMode;
        /// <summary>
        /// Scratch space of 512 bytes. It bounds how much data one Read pass or one WriteStep
        /// transforms, and WriteStep copies the whole header or footer through it in a single step.
        /// </summary>
        private readonly byte[] workBuffer;
        /// <summary>
        /// Built lazily by CreateHeader on first use and then served from headerPosition, which
        /// counts the bytes already handed out.
        /// </summary>
        private byte[] header;
        /// <summary>
        /// Built lazily by CreateFooter only when the Footer state is reached, so a footer can
        /// depend on every data byte transformed before it, as the MAC footer of wtgbo does.
        /// </summary>
        private byte[] footer;
        private int headerPosition;
        private int footerPosition;

        private State state;

        /// <summary>
        /// False only while a Write call is in progress; if Write throws part way it stays false
        /// and xodxv then skips the footer.
        /// </summary>
        private bool writeCompleted;
        /// <summary>
        /// Makes the close hook run its footer step at most once.
        /// </summary>
        private bool closed;

        /// <summary>
        /// Must write exactly count output bytes, since callers advance their offsets by the input
        /// length.
        /// </summary>
        protected abstract void Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);

        protected abstract byte[] CreateHeader();

        protected abstract byte[] CreateFooter();

        public avtbd(Stream inner, OpenMode mode, bool leaveOpen) : base(inner, leaveOpen)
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
            workBuffer = new byte[512];
            // Starts true so that closing a stream that never received a Write still writes the
            // footer.
            writeCompleted = true;
        }

        /// <summary>
        /// Copies as much of the remaining header as fits in count and advances headerPosition;
        /// once the header is exhausted it returns 0. Example: a 12-byte header read with count 5
        /// returns 5, 5, then 2.
        /// </summary>
        private int ReadHeader(byte[] output, int offset, int count)
        {
            if (header == null)
            {
                header = CreateHeader();
            }
            int length = Math.Min(header.Length - headerPosition, count);
            Array.Copy(header, headerPosition, output, offset, length);
            headerPosition += length;
            return length;
        }

        /// <summary>
        /// Same pattern as ReadHeader for the footer; an empty footer, as pxhvz returns, yields 0
        /// at once.
        /// </summary>
        private int ReadFooter(byte[] output, int offset, int count)
        {
            if (footer == null)
            {
                footer = CreateFooter();
            }
            int length = Math.Min(footer.Length - footerPosition, count);
            Array.Copy(footer, footerPosition, output, offset, length);
            footerPosition += length;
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
            // A zero count returns before touching the state machine, so no header or footer is
            // created.
            if (count == 0)
            {
                return 0;
            }
            int length;
            int total = 0;
            // Keeps filling until count is satisfied or the framing finishes; a short base read is
            // not passed back to the caller, the loop just reads again. Example: count 20 with a
            // 12-byte header gives 12 header bytes and then up to 8 transformed data bytes.
            while (count > 0)
            {
                switch (state)
                {
                    case State.Header:
                    {
                        length = ReadHeader(buffer, offset, count);
                        offset += length;
                        count -= length;
                        total += length;
                        // Moves to Data only once every header byte has been served, so a small
                        // count can leave the stream in Header across several Read calls.
                        if (headerPosition == header.Length)
                        {
                            state = State.Data;
                        }
                        break;
                    }
                    case State.Data:
                    {
                        // At most 512 bytes per pass and no more than the caller still wants, so
                        // the transformed output fits at offset.
                        length = Math.Min(workBuffer.Length, count);
                        length = base.Read(workBuffer, 0, length);
                        if (length > 0)
                        {
                            Transform(workBuffer, 0, length, buffer, offset);
                            offset += length;
                            count -= length;
                            total += length;
                        }
                        else
                        {
                            // A zero-byte base read marks the end of the data and switches to the
                            // footer without adding anything in this pass.
                            state = State.Footer;
                        }
                        break;
                    }
                    case State.Footer:
                    {
                        length = ReadFooter(buffer, offset, count);
                        offset += length;
                        count -= length;
                        total += length;
                        if (footerPosition == footer.Length)
                        {
                            state = State.Finished;
                        }
                        break;
                    }
                    case State.Finished:
                    {
                        // Returns what this call gathered; later calls return 0.
                        return total;
                    }
                }
            }
            return total;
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
            // Cleared across the loop so that an exception from the base stream or Transform
            // leaves it false.
            writeCompleted = false;
            // Write relies on the header being out already: the subclasses here call
            // WriteStep(null, 0, 0) in their constructors, so the state is Data and each step
            // returns the number of caller bytes consumed, at most 512.
            while (count > 0)
            {
                int length = WriteStep(buffer, offset, count);
                offset += length;
                count -= length;
            }
            writeCompleted = true;
        }

        /// <summary>
        /// Performs one state's worth of output and returns a byte count. For Header and Footer
        /// that count is the bytes written, not bytes taken from data, and the state advances after
        /// that single step.
        /// </summary>
        protected int WriteStep(byte[] data, int offset, int count)
        {
            int length = 0;
            switch (state)
            {
                case State.Header:
                {
                    length = ReadHeader(workBuffer, 0, workBuffer.Length);
                    base.Write(workBuffer, 0, length);
                    state = State.Data;
                    break;
                }
                case State.Data:
                {
                    // Transform writes into workBuffer at 0, so a chunk is limited to the buffer
                    // size; the loop in Write splits a larger count.
                    length = Math.Min(count, workBuffer.Length);
                    Transform(data, offset, length, workBuffer, 0);
                    base.Write(workBuffer, 0, length);
                    offset += length;
                    count -= length;
                    break;
                }
                case State.Footer:
                {
                    length = ReadFooter(workBuffer, 0, workBuffer.Length);
                    base.Write(workBuffer, 0, length);
                    state = State.Finished;
                    break;
                }
                case State.Finished:
                {
                    // Reached when writing after the footer has been emitted.
                    throw new InvalidOperationException("Unable to accept more data because the stream has already been closed.");
                }
            }
            return length;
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

        /// <summary>
        /// Close hook: in write mode, and only when no Write was interrupted, it forces the Footer
        /// state and emits the footer before calling the base hook. CanWrite is false in read mode,
        /// so a reading stream emits nothing here.
        /// </summary>
        protected override void xodxv()
        {
            if (!closed)
            {
                closed = true;
                if (CanWrite && writeCompleted)
                {
                    state = State.Footer;
                    // The data arguments are not used in the Footer state; this only writes the
                    // footer and moves to Finished.
                    WriteStep(workBuffer, 0, 0);
                }
            }
            base.xodxv();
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
