/*
 * Wraps another stream so that written data is compressed by a Deflater, or read data is
 * decompressed by an Inflater; the constructor fixes the direction. Both directions share one
 * scratch buffer. Writes push bytes into the compressor and then drain its output to the inner
 * stream through WriteOutput. Reads take raw bytes from the inner stream and loop on the
 * compressor's State until output is ready. Flush sends a sync flush and Close sends a finish
 * flush before closing the inner stream, so the compressed data is complete only after Close.
 */
namespace FtpBridge
{
    using System;
    using System.IO;
    using Compression;

    internal class CompressionStream : Stream
    {
        private readonly Stream inner;
        private readonly byte[] buffer;
        private readonly ICompressor compressor;
        private readonly bool compress;
        private bool closed;

        public CompressionStream(Stream inner, bool compress)
        {
            this.compress = compress;
            // 0xc000 is 49152 bytes. When decompressing, the buffer holds inner-stream reads; when
            // compressing, it holds compressor output.
            this.buffer = new byte[0xc000];
            this.inner = inner;
            if (!this.compress)
            {
                this.compressor = new Compression.Inflater();
            }
            else
            {
                this.compressor = new Compression.Deflater();
            }
        }

        public override void Close()
        {
            // The closed flag stops a second Close from sending another Finish, but the inner
            // stream is closed on every call.
            if (!this.closed && this.compress)
            {
                this.closed = true;
                this.compressor.ProcessInput(this.buffer, 0, 0, FlushKind.Finish);
                this.WriteOutput();
            }
            this.inner.Close();
        }

        public override void Flush()
        {
            if (this.compress)
            {
                this.compressor.ProcessInput(this.buffer, 0, 0, FlushKind.Sync);
                this.WriteOutput();
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (this.compress)
            {
                throw new NotSupportedException();
            }
            // A zero-length read returns at once instead of entering the state loop.
            if (count == 0)
            {
                return 0;
            }
            while (true)
            {
                int num;
                switch (this.compressor.State)
                {
                    // Once the decompressor has finished, up to two more inner reads take leftover
                    // bytes, which are discarded, and the read reports end of data.
                    case StreamState.Finished:
                        num = this.inner.Read(this.buffer, 0, this.buffer.Length);
                        if (num > 0)
                        {
                            this.inner.Read(this.buffer, 0, this.buffer.Length);
                        }
                        return 0;

                    case StreamState.NeedsInput:
                        num = this.inner.Read(this.buffer, 0, this.buffer.Length);
                        // If the inner stream ends before the decompressor reaches Finished, the
                        // read simply returns 0.
                        if (num == 0)
                        {
                            return 0;
                        }
                        this.compressor.ProcessInput(this.buffer, 0, num, FlushKind.None);
                        break;

                    case StreamState.HasOutput:
                        num = this.compressor.ReadOutput(buffer, offset, count);
                        // A zero count keeps the loop going so that State is checked again.
                        if (num > 0)
                        {
                            return num;
                        }
                        break;

                    default:
                        break;
                }
            }
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!this.compress)
            {
                throw new NotSupportedException();
            }
            // Nothing is held back: each Write pushes its bytes and drains all output that is
            // available right away.
            this.compressor.ProcessInput(buffer, offset, count, FlushKind.None);
            this.WriteOutput();
        }


        public override bool CanRead =>
            !this.compress;

        public override bool CanSeek =>
            false;

        public override bool CanWrite =>
            this.compress;

        public override long Length
        {
            get
            {
                throw new NotSupportedException();
            }
        }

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

        
        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }
        private void WriteOutput()
        {
            // Keeps going until the compressor leaves HasOutput, writing each chunk of up to 49152
            // bytes to the inner stream.
            while (this.compressor.State == StreamState.HasOutput)
            {
                int num = this.compressor.ReadOutput(this.buffer, 0, this.buffer.Length);
                if (num > 0)
                {
                    this.inner.Write(this.buffer, 0, num);
                }
            }
        }
    }
}
