// Written from its callers (infbs's gzip case and xlsdq): the gzip member decoder over the raw inflater.
using CompressorState = Rebex.IO.Compression.CompressorState;
using BlockFlag = Rebex.IO.Compression.BlockFlag;
using ICompressor = Rebex.IO.Compression.ICompressor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace gxmkg
{
    /// <summary>
    /// Decodes one gzip member at a time (RFC 1952): the header with its file name, time and
    /// comment, the deflated body, and the trailer whose CRC-32 and length are checked.
    /// </summary>
    internal class bwqir : ICompressor
    {
        private enum Phase { Header, Body, Trailer }

        private readonly ICompressor inflater = new przdo.gzyvs(false);
        private readonly Rebex.Crc32 crc = new Rebex.Crc32();
        private readonly List<byte> pending = new List<byte>();
        private Phase phase;
        private CompressorState state = CompressorState.NewInput;
        private bool started;
        private long length;
        private byte[] input;
        private int inputEnd;
        private int unused;

        public string FileName { get; private set; }
        public DateTime? LastModified { get; private set; }
        public string Comment { get; private set; }

        public CompressorState State
        {
            get { return state; }
        }

        /// <summary>
        /// True between members: before any data of a member, or once a member has ended.
        /// </summary>
        public bool IsBetweenMembers
        {
            get { return !started || state == CompressorState.Finish; }
        }

        public void SetInput(byte[] buffer, int offset, int count, BlockFlag flag)
        {
            if (state != CompressorState.NewInput)
                throw new InvalidOperationException("The decoder does not accept input in its current state.");
            if (buffer == null)
                throw new ArgumentNullException("buffer");
            started = true;
            input = buffer;
            inputEnd = offset + count;
            switch (phase)
            {
                case Phase.Header:
                    TakeHeader(buffer, offset, count);
                    break;
                case Phase.Body:
                    inflater.SetInput(buffer, offset, count, flag);
                    state = inflater.State;
                    break;
                case Phase.Trailer:
                    TakeTrailer(buffer, offset, count);
                    break;
            }
        }

        public int Process(byte[] buffer, int offset, int count)
        {
            if (state != CompressorState.MoreOutput)
                throw new InvalidOperationException("The decoder has no output in its current state.");
            int n = inflater.Process(buffer, offset, count);
            crc.Update(buffer, offset, n);
            length += n;
            state = inflater.State;
            if (state == CompressorState.Finish)
            {
                // Input bytes past the deflated body start the trailer.
                int left = inflater.Finish();
                phase = Phase.Trailer;
                state = CompressorState.NewInput;
                TakeTrailer(input, inputEnd - left, left);
            }
            return n;
        }

        /// <summary>
        /// Returns the number of input bytes left over after the member's trailer.
        /// </summary>
        public int Finish()
        {
            if (state != CompressorState.Finish)
                throw new InvalidOperationException("The gzip member has not ended yet.");
            int left = unused;
            Reset();
            return left;
        }

        /// <summary>
        /// Starts the next member: from the bytes left over after the last one, or else from the
        /// stream. Returns false when the stream has no more data.
        /// </summary>
        public bool StartNextMember(Stream stream, byte[] buffer)
        {
            int left = 0;
            byte[] rest = input;
            int restEnd = inputEnd;
            if (state == CompressorState.Finish)
                left = Finish();
            else
                Reset();
            if (left > 0)
            {
                SetInput(rest, restEnd - left, left, default(BlockFlag));
                return true;
            }
            int n = stream.Read(buffer, 0, buffer.Length);
            if (n == 0)
                return false;
            SetInput(buffer, 0, n, default(BlockFlag));
            return true;
        }

        private void Reset()
        {
            phase = Phase.Header;
            state = CompressorState.NewInput;
            started = false;
            pending.Clear();
            crc.Reset();
            length = 0;
            unused = 0;
            FileName = null;
            LastModified = null;
            Comment = null;
        }

        private void TakeHeader(byte[] buffer, int offset, int count)
        {
            for (int i = 0; i < count; i++)
                pending.Add(buffer[offset + i]);
            int size = ParseHeader();
            if (size < 0)
                return;
            // The bytes after the header are the start of the deflated body.
            int body = count - (pending.Count - size);
            pending.Clear();
            phase = Phase.Body;
            if (body < count)
            {
                inflater.SetInput(buffer, offset + body, count - body, default(BlockFlag));
                state = inflater.State;
            }
        }

        /// <summary>
        /// Reads the header from the bytes gathered so far; returns its length, or -1 while it is
        /// not complete.
        /// </summary>
        private int ParseHeader()
        {
            if (pending.Count < 10)
                return -1;
            if (pending[0] != 0x1F || pending[1] != 0x8B)
                throw new przdo.heyrl("The data is not in gzip format.");
            if (pending[2] != 8)
                throw new przdo.heyrl("Unsupported gzip compression method.");
            int flags = pending[3];
            int pos = 10;
            if ((flags & 4) != 0)
            {
                if (pending.Count < pos + 2)
                    return -1;
                pos += 2 + (pending[pos] | (pending[pos + 1] << 8));
            }
            string name = null, comment = null;
            if ((flags & 8) != 0 && (pos = ReadZeroTerminated(pos, out name)) < 0)
                return -1;
            if ((flags & 16) != 0 && (pos = ReadZeroTerminated(pos, out comment)) < 0)
                return -1;
            if ((flags & 2) != 0)
                pos += 2;
            if (pending.Count < pos)
                return -1;
            uint time = (uint) (pending[4] | (pending[5] << 8) | (pending[6] << 16) | (pending[7] << 24));
            FileName = name;
            Comment = comment;
            LastModified = time == 0 ? (DateTime?) null : DateTimeOffset.FromUnixTimeSeconds(time).LocalDateTime;
            return pos;
        }

        private int ReadZeroTerminated(int pos, out string text)
        {
            text = null;
            int end = pending.IndexOf(0, pos);
            if (end < 0)
                return -1;
            text = Encoding.Latin1.GetString(pending.GetRange(pos, end - pos).ToArray());
            return end + 1;
        }

        private void TakeTrailer(byte[] buffer, int offset, int count)
        {
            int take = Math.Min(8 - pending.Count, count);
            for (int i = 0; i < take; i++)
                pending.Add(buffer[offset + i]);
            if (pending.Count < 8)
                return;
            uint storedCrc = (uint) (pending[0] | (pending[1] << 8) | (pending[2] << 16) | (pending[3] << 24));
            uint storedLength = (uint) (pending[4] | (pending[5] << 8) | (pending[6] << 16) | (pending[7] << 24));
            if (storedCrc != (uint) crc.Value || storedLength != (uint) length)
                throw new przdo.heyrl("The gzip data is corrupted: checksum or length mismatch.");
            pending.Clear();
            unused = count - take;
            state = CompressorState.Finish;
        }
    }
}
