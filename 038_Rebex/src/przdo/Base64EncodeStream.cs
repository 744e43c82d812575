using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace przdo
{
    /// <summary>
    /// Stream that applies base64 encoding and wraps output in 76 characters long lines
    /// </summary>
    internal class Base64EncodeStream : rxelc
    {
        private const int LineLength = 76;

        private readonly Stream inner;

        private readonly byte[] chunk;

        private int chunkLength;

        /// <summary>
        /// Constructor
        /// </summary>
        public Base64EncodeStream(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(bg.ck(22852));
            }

            inner = stream;
            // 57 input bytes encode to exactly 76 characters (57/3*4). Each full chunk therefore
            // yields one full-length line.
            chunk = new byte[57];
        }

        /// <summary>
        /// Stub
        /// </summary>
        public override bool CanRead
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Stub
        /// </summary>
        public override bool CanSeek
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Stub
        /// </summary>
        public override bool CanWrite
        {
            get
            {
                return inner.CanWrite;
            }
        }

        /// <summary>
        /// Stub
        /// </summary>
        public override long Length
        {
            get
            {
                return inner.Length;
            }
        }

        /// <summary>
        /// Stub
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
        /// Writes any pending data and closes the underlying stream
        /// </summary>
        protected override void rgfrx()
        {
            // A partial final chunk becomes a shorter last line, with padding added by Convert.
            if (chunkLength > 0)
            {
                FlushChunk();
            }

            inner.Close();
        }

        /// <summary>
        /// Stub
        /// </summary>
        public override void Flush()
        {
            inner.Flush();
        }

        /// <summary>
        /// Stub
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Stub
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Stub
        /// </summary>
        public override void SetLength(long v)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes count bytes to the stream
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            // Leftover bytes from an earlier write are topped up first. If the chunk is still not
            // full, the call returns without writing anything.
            if (chunkLength > 0)
            {
                int free = chunk.Length - chunkLength;
                int length = count < free ? count : free;
                System.Array.Copy(buffer, offset, chunk, chunkLength, length);
                chunkLength += length;
                offset += length;
                count -= length;
                if (chunkLength != chunk.Length)
                {
                    return;
                }

                FlushChunk();
            }

            // Full 57-byte runs are encoded straight from the caller's buffer with no copy into
            // the chunk.
            while (count >= chunk.Length)
            {
                WriteEncodedLine(buffer, offset, chunk.Length);
                offset += chunk.Length;
                count -= chunk.Length;
            }

            if (count <= 0)
            {
                return;
            }

            // The remainder is always under 57 bytes and waits for the next write or for close.
            System.Array.Copy(buffer, offset, chunk, 0, count);
            chunkLength = count;
        }

        /// <summary>
        /// Writes current chunk contents to the stream and resets the chunk
        /// </summary>
        private void FlushChunk()
        {
            int length = chunkLength;
            // Reset before writing, so an exception from the inner stream does not cause the same
            // bytes to be re-emitted later.
            chunkLength = 0;
            WriteEncodedLine(chunk, 0, length);
        }

        /// <summary>
        /// Encodes given count bytes from startAt as base64 and outputs them with a new line.
        /// </summary>
        private void WriteEncodedLine(byte[] data, int startAt, int count)
        {
            string text = Convert.ToBase64String(data, startAt, count);
            byte[] bytes = qhzro.evpra.GetBytes(text);
            inner.Write(bytes, 0, bytes.Length);
            // Every line, including the last, ends in CRLF.
            inner.Write(NewLine, 0, NewLine.Length);
        }

        public static readonly byte[] NewLine = new byte[2]
		{
			13,
			10
        };
    }
}
