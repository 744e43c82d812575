/*
 * Decodes base64 text written into it and forwards the resulting bytes to a wrapped stream; it is
 * write-only, and its read, seek, length and position members report false or throw. Write filters
 * each incoming byte and keeps only base64 alphabet characters in a 1024-char buffer; whitespace,
 * byte 33, '=' and any other byte are dropped. When the buffer fills, DecodePending converts it
 * and writes the bytes to the inner stream. rgfrx decodes whatever remains, padding a partial
 * group, and then closes or flushes the inner stream. Decoding errors pass through the optional
 * exception filter.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace przdo
{
    /// <summary>
    /// Stream that applies base64 decoding
    /// </summary>
    internal class Base64DecodeStream : rxelc
    {
        /// <summary>
        /// Receives the decoded bytes; rgfrx closes it when closeInner is true and only flushes it
        /// otherwise.
        /// </summary>
        private readonly Stream inner;

        private readonly bool closeInner;

        /// <summary>
        /// Optional mapper from a decoding FormatException to the exception actually thrown; when
        /// null, the original FormatException is rethrown.
        /// </summary>
        private readonly Func<FormatException, Exception> exceptionFilter;

        /// <summary>
        /// Number of filtered characters held in chars; it goes back to zero only after a
        /// successful decode and inner write.
        /// </summary>
        private int charCount;

        /// <summary>
        /// Holds the characters not yet decoded. Its length, 1024, is a multiple of 4, so a full
        /// buffer always decodes without padding.
        /// </summary>
        private readonly char[] chars = new char[1024];

        /// <summary>
        /// Constructor
        /// </summary>
        public Base64DecodeStream(Stream stream, bool closeInner, Func<FormatException, Exception> exceptionFilter)
        {
            // Only the stream is checked; exceptionFilter may be null.
            if (stream == null)
            {
                throw new ArgumentNullException(bg.ck(22852));
            }

            inner = stream;
            this.closeInner = closeInner;
            this.exceptionFilter = exceptionFilter;
        }

        /// <summary>
        /// Stub
        /// </summary>
        public override void Flush()
        {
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
                return true;
            }
        }

        /// <summary>
        /// Stub
        /// </summary>
        public override long Length
        {
            get
            {
                throw new NotSupportedException();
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
        /// Decodes pending data, then closes (if closeInner is true) or flushes (if closeInner is false) the underlying stream
        /// </summary>
        protected override void rgfrx()
        {
            // Pending characters have to be decoded before the inner stream is closed, or the
            // final partial buffer would never reach it.
            DecodePending();
            if (closeInner)
            {
                inner.Close();
            }
            else
            {
                inner.Flush();
            }
        }

        /// <summary>
        /// Writes count bytes to the stream
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                byte b = buffer[offset];
                offset++;
                count--;
                // Padding '=' (61) is discarded here, and DecodePending re-creates whatever
                // padding the final group needs, so padding and line breaks in the input do not
                // split decoding.
                if (IsIgnorable(b) || b == 61)
                {
                    continue;
                }

                // Bytes that are neither ignorable nor in the base64 alphabet are also skipped,
                // because nothing else happens to them in this loop.
                if (IsBase64Char(b))
                {
                    chars[charCount] = (char)b;
                    charCount++;
                    // A full buffer is decoded at once: every 1024 kept characters become 768
                    // bytes on the inner stream.
                    if (charCount < chars.Length)
                    {
                        continue;
                    }

                    DecodePending();
                }
            }
        }

        private void DecodePending()
        {
            // With nothing buffered there is nothing to write, so rgfrx after a Write that ended
            // exactly on a full buffer writes nothing more.
            if (charCount == 0)
            {
                return;
            }

            // Pads the last group to a multiple of 4. Seven characters get one '=' and six get
            // two. Five characters (one left over) get an extra 'M' plus two '=' so that the group
            // still decodes to one byte. A count already divisible by 4 gives missing 4 and no
            // padding. Padding never runs past chars, because this branch runs only when charCount
            // is below 1024.
            int missing = 4 - charCount % 4;
            if (4 != missing)
            {
                if (3 == missing)
                {
                    chars[charCount] = 'M';
                    charCount++;
                    missing = 2;
                }

                for (int i = 0; i < missing; i++)
                {
                    chars[charCount + i] = '=';
                }

                charCount += missing;
            }

            byte[] decoded;
            try
            {
                // charCount is not reset when decoding or the inner write throws.
                decoded = Convert.FromBase64CharArray(chars, 0, charCount);
            }
            catch (FormatException innerException)
            {
                throw exceptionFilter != null ? exceptionFilter(innerException) : innerException;
            }

            inner.Write(decoded, 0, decoded.Length);
            charCount = 0;
        }

        /// <summary>
        /// Test if byte is not base64 character and can be ignored
        /// </summary>
        private static bool IsIgnorable(byte value)
        {
            // Tab, LF, CR, space and byte 33 are treated as separators and skipped.
            switch (value)
            {
                case 9:
                case 10:
                case 13:
                case 32:
                case 33:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Test if byte is a valid base64 character
        /// </summary>
        private static bool IsBase64Char(byte value)
        {
            // Accepts '+' (43), '/' (47), 'a'-'z', 'A'-'Z' and '0'-'9'; every other byte returns
            // false.
            switch (value)
            {
                case 43:
                case 47:
                    return true;
            }

            if (value >= 97 && value <= 122)
            {
                return true;
            }

            if (value >= 65 && value <= 90)
            {
                return true;
            }

            if (value >= 48 && value <= 57)
            {
                return true;
            }

            return false;
        }
    }
}
