using System;
using System.IO;
using System.Net.Sockets;
using System.Net.Security;

namespace qxohm
{
    // low-level byte reader which can push back already read bytes,
    // so that they are returned again by the following read operations

    internal class mipyd : jfvhr
    {
        private int bufferOffset;
        private int bufferCount;

        public mipyd(Stream inner, bool leaveOpen) : base(inner, leaveOpen)
        {
        }

        /// <summary>
        /// Pushes back a 4-byte value that was already read. Seekable streams rewind; other streams
        /// re-queue the bytes in little-endian order, matching how the value was read.
        /// </summary>
        public void pablk(uint value)
        {
            if (this.CanSeek)
            {
                ((Stream)this).Seek(-4L, SeekOrigin.Current);
            }
            else
            {
                // convert uint32 to bytes in little-endian
                byte[] bytes = new byte[4] {
                    (byte)value, (byte)(value >> 8),
                    (byte)(value >> 16), (byte)(value >> 24)
                };

                // push the bytes back
                this.kuquu(bytes, 0, 4);
            }
        }

        /// <summary>
        /// Pushed-back bytes are returned before any bytes still buffered, so repeated push-backs
        /// must be made in reverse order of reading.
        /// </summary>
        public virtual void kuquu(byte[] buffer, int offset, int count)
        {
            if (count == 0)
            {
                // special case: nothing to push back, return immediately
                return;
            }

            if (this.CanSeek)
            {
                // rewind stream pointer as far back as bytes were already read

                ((Stream)this).Seek(-count, SeekOrigin.Current);
            }
            else
            {
                // store the new bytes into the push-back buffer

                if (this.bufferCount + count > this.gfznu.Length)
                {
                    // not enough space to store the pushed back bytes:
                    // allocate a new buffer to hold both the old and the new bytes;
                    // copy the new bytes first, followed by the old already buffered bytes

                    byte[] buf = new byte[this.bufferCount + count];

                    // New bytes go first, followed by the remaining old buffered bytes, which
                    // keeps read order intact.
                    Array.Copy(buffer, offset, buf, 0, count);
                    Array.Copy(this.gfznu, this.bufferOffset, buf, count, this.bufferCount);

                    // reassign the local buffer to use the new buffer holding
                    // the both old and the new bytes; index stays at 0

                    this.gfznu = buf;
                    this.bufferOffset = 0;
                    this.bufferCount = buf.Length;
                }
                else
                {
                    // new bytes will fit into the existing buffer
                    if (count > this.bufferOffset)
                    {
                        // new bytes will fill buffer to the end, but the buffered bytes
                        // will have to be moved towards the buffer end

                        Array.Copy(this.gfznu, this.bufferOffset, this.gfznu, this.gfznu.Length - this.bufferCount, this.bufferCount);
                        // Moves the remaining bytes to the end of the array, so there is room in
                        // front of them for the new bytes.
                        this.bufferOffset = this.gfznu.Length - this.bufferCount;
                    }

                    // store the new bytes

                    Array.Copy(buffer, offset, this.gfznu, this.bufferOffset - count, count);

                    // adjust buffer indices and lengths

                    this.bufferOffset = this.bufferOffset - count;
                    this.bufferCount = this.bufferCount + count;
                }
            }
        }

        /// <summary>
        /// Returns at most the buffered bytes in one call, even if count is larger, and never mixes
        /// buffered bytes with fresh bytes from the inner stream.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (this.bufferCount > 0)
            {
                // serve bytes from the buffer
                int readCount = Math.Min(this.bufferCount, count);

                Array.Copy(this.gfznu, this.bufferOffset, buffer, offset, readCount);

                this.bufferOffset += readCount;
                this.bufferCount -= readCount;

                return readCount;
            }
            else
            {
                // buffer is empty: read from the stream directly
                return base.Read(buffer, offset, count);
            }
        }

        // peeks through the stream returning a 4-byte element read from the byte stream
        // until it matches either the first or the second target element
        public bool ttzod(uint first, uint second, out uint value)
        {
            // initial fill-up
            if (this.gajmt(out value) == false)
            {
                // not enough data
                return false;
            }

            if (value == first || value == second)
            {
                // match on the first 4 bytes
                return true;
            }

            // enlarge the buffer if it's too small
            if (this.gfznu.Length < this.aatkn)
            {
                this.gfznu = new byte[this.aatkn];
            }

            while (true)
            {
                int bytesRead = this.aiait(this.gfznu, 0, this.gfznu.Length);
                if (bytesRead == 0)
                {
                    // not enough data
                    return false;
                }

                for (int i = 0; i < bytesRead; ++i)
                {
                    // shift the current element to the right by one byte;
                    // push the next byte to the highest order position, so
                    // that later we're comparing in little-endian too
                    value >>= 8;
                    // The newest byte goes into the high byte, so the window keeps matching a
                    // little-endian 4-byte read. For example, bytes 50 4B 03 04 make 0x04034B50.
                    value |= ((uint)this.gfznu[i]) << 24;

                    if (value == first || value == second)
                    {
                        // match on shifted bytes;
                        // push back the remaining bytes and report success

                        ++i;
                        // Only bytes after the match are pushed back; the matched signature stays
                        // consumed and is returned in value.
                        this.kuquu(this.gfznu, i, bytesRead - i);

                        return true;
                    }
                }
            }
        }
    }
}
