// Written from its callers (rniuo's gzip case and bbzdf): the gzip member encoder over the deflater, the writing twin of bwqir.
using CompressorState = Rebex.IO.Compression.CompressorState;
using BlockFlag = Rebex.IO.Compression.BlockFlag;
using ICompressor = Rebex.IO.Compression.ICompressor;
using System;
using System.IO;
using System.Text;

namespace gxmkg
{
    /// <summary>
    /// Encodes gzip members (RFC 1952): the header with the file name (FileName), modification time
    /// (LastModified) and comment (Comment) when set, the deflated input, and the trailer with the CRC-32 and
    /// the length of the input.
    /// </summary>
    internal class gsgiu : ICompressor
    {
        private readonly Rebex.IO.Compression.DeflateCompressor deflater;
        private readonly Rebex.Crc32 crc = new Rebex.Crc32();
        private byte[] pending;
        private int pendingOffset;
        private bool headerWritten;
        private bool trailerQueued;
        private uint length;
        private CompressorState state = CompressorState.NewInput;

        public string FileName { get; set; }
        public DateTime? LastModified { get; set; }
        public string Comment { get; set; }

        public gsgiu(int level)
        {
            deflater = new Rebex.IO.Compression.DeflateCompressor(level);
        }

        public CompressorState State
        {
            get { return state; }
        }

        /// <summary>
        /// Starts a new member: the next output begins with a new header.
        /// </summary>
        public void StartNewMember()
        {
            deflater.Reset();
            crc.Reset();
            length = 0;
            pending = null;
            pendingOffset = 0;
            headerWritten = false;
            trailerQueued = false;
            state = CompressorState.NewInput;
        }

        /// <summary>
        /// Writes the member's header to the stream now instead of before the first output.
        /// </summary>
        public void WriteHeader(Stream output)
        {
            byte[] header = BuildHeader();
            output.Write(header, 0, header.Length);
            headerWritten = true;
        }

        private byte[] BuildHeader()
        {
            var header = new MemoryStream();
            int flags = (FileName != null ? 8 : 0) | (Comment != null ? 16 : 0);
            uint time = LastModified.HasValue ? (uint)Math.Max(0, new DateTimeOffset(LastModified.Value).ToUnixTimeSeconds()) : 0;
            header.Write(new byte[] { 0x1F, 0x8B, 8, (byte)flags, (byte)time, (byte)(time >> 8), (byte)(time >> 16), (byte)(time >> 24), 0, 0xFF }, 0, 10);
            // names and comments are ISO 8859-1, ended by a zero byte
            foreach (string text in new[] { FileName, Comment })
            {
                if (text == null)
                    continue;
                byte[] bytes = Encoding.Latin1.GetBytes(text);
                header.Write(bytes, 0, bytes.Length);
                header.WriteByte(0);
            }
            return header.ToArray();
        }

        public void SetInput(byte[] buffer, int offset, int count, BlockFlag flag)
        {
            if (state != CompressorState.NewInput)
                throw new InvalidOperationException("SetInput method can be called only when State is CompressorState.NewInput.");
            if (!headerWritten)
            {
                pending = BuildHeader();
                pendingOffset = 0;
                headerWritten = true;
            }
            crc.Update(buffer, offset, count);
            length += (uint)count;
            deflater.SetInput(buffer, offset, count, flag);
            state = CompressorState.MoreOutput;
        }

        public int Process(byte[] buffer, int offset, int count)
        {
            if (state != CompressorState.MoreOutput)
                throw new InvalidOperationException("Process method can be called only when State is CompressorState.MoreOutput.");

            int done = 0;
            while (done < count)
            {
                if (pending != null)
                {
                    // header or trailer bytes first
                    int n = Math.Min(count - done, pending.Length - pendingOffset);
                    Array.Copy(pending, pendingOffset, buffer, offset + done, n);
                    pendingOffset += n;
                    done += n;
                    if (pendingOffset < pending.Length)
                        break;
                    pending = null;
                    pendingOffset = 0;
                    if (trailerQueued)
                    {
                        state = CompressorState.Finish;
                        return done;
                    }
                    continue;
                }

                if (deflater.State == CompressorState.MoreOutput)
                {
                    done += deflater.Process(buffer, offset + done, count - done);
                    continue;
                }

                if (deflater.State == CompressorState.Finish && !trailerQueued)
                {
                    uint value = (uint)crc.Value;
                    pending = new byte[] {
                        (byte)value, (byte)(value >> 8), (byte)(value >> 16), (byte)(value >> 24),
                        (byte)length, (byte)(length >> 8), (byte)(length >> 16), (byte)(length >> 24) };
                    trailerQueued = true;
                    continue;
                }

                // the deflater wants more input
                state = CompressorState.NewInput;
                return done;
            }

            if (pending == null && deflater.State == CompressorState.NewInput)
                state = CompressorState.NewInput;
            return done;
        }

        public int Finish()
        {
            if (state != CompressorState.Finish)
                throw new InvalidOperationException("Finish method can be called only when State is CompressorState.Finish.");
            return 0;
        }
    }
}
