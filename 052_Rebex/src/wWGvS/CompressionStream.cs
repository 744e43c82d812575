/*
 * Wraps another stream as a forward-only stream that works in one direction, set by the
 * constructor flag. In write mode, bytes written are fed to a processor object and its output is
 * written to the inner stream. In read mode, raw bytes are read from the inner stream, fed to the
 * processor, and its output is handed to the caller. Both directions follow the processor's state
 * property: input is pushed while it reports NewInput, and output is pulled while it reports
 * MoreOutput. A single 48 KiB scratch buffer is used for inner reads, empty flush input and
 * draining output.
 */
using System;
using System.IO;

namespace wWGvS
{
    internal class CompressionStream : Stream
    {
        private readonly Stream _inner;

        private readonly byte[] _buffer;

        private readonly BdMYQc.ADOqcqZ _processor;

        private readonly bool _compress;

        private bool _closed;

        public CompressionStream(Stream inner, bool compress)
        {
            _compress = compress;
            _buffer = new byte[0x0000C000];
            _inner = inner;
            // The processor type depends on the mode, so this stream only ever uses one of them.
            if (!_compress)
            {
                _processor = new BdMYQc.AsBKlOZ();
            }
            else
            {
                _processor = new BdMYQc.CCrnofZ();
            }
        }
        public override bool CanRead
        {
            get
            {
                return !_compress;
            }
        }
        public override bool CanSeek
        {
            get
            {
                return false;
            }
        }
        public override bool CanWrite
        {
            get
            {
                return _compress;
            }
        }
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
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (_compress)
            {
                throw new NotSupportedException();
            }
            // A zero count returns at once, without touching the inner stream or the processor.
            if (count == 0x00000000)
            {
                return 0x00000000;
            }
            int e;
            // The loop repeats until the processor yields bytes or the input runs out; a return of
            // 0 means end of stream.
            while (true)
            {
                BdMYQc.AawIYkZ a = _processor.BdMYQcADOqcqZcLYPqN;
                switch (a)
                {
                    case BdMYQc.AawIYkZ.Finish:
                        // In the Finish state, leftover inner bytes are read into the scratch
                        // buffer and discarded, and the call reports end of stream.
                        e = _inner.Read(_buffer, 0x00000000, _buffer.Length);
                        if (e > 0x00000000)
                        {
                            e = _inner.Read(_buffer, 0x00000000, _buffer.Length);
                        }
                        return 0x00000000;
                    case BdMYQc.AawIYkZ.NewInput:
                        // This reads up to 49152 bytes per pass, and 0 from the inner stream ends
                        // the read.
                        e = _inner.Read(_buffer, 0x00000000, _buffer.Length);
                        if (e != 0x00000000)
                        {
                            _processor.BvabqtZ(_buffer, 0x00000000, e, BdMYQc.AElIMS.None);
                            continue;
                        }
                        return 0x00000000;
                    case BdMYQc.AawIYkZ.MoreOutput:
                        // When this produces 0 bytes, break only leaves the switch, so the loop
                        // checks the state again.
                        e = _processor.cDtmAOZ(buffer, offset, count);
                        if (e > 0x00000000)
                        {
                            return e;
                        }
                        break;
                }
            }
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!_compress)
            {
                throw new NotSupportedException();
            }
            // Each write pushes its input, then drains all output it produced before returning.
            _processor.BvabqtZ(buffer, offset, count, BdMYQc.AElIMS.None);
            WriteOutput();
        }
        public override void Flush()
        {
            if (_compress)
            {
                // Pushing empty input marked FlushBlock makes the processor emit what it holds so
                // far; in read mode Flush does nothing.
                _processor.BvabqtZ(_buffer, 0x00000000, 0x00000000, BdMYQc.AElIMS.FlushBlock);
                WriteOutput();
            }
        }
        private void WriteOutput()
        {
            while (_processor.BdMYQcADOqcqZcLYPqN == BdMYQc.AawIYkZ.MoreOutput)
            {
                // Output is taken in chunks of at most the buffer size until the state leaves
                // MoreOutput.
                int produced = _processor.cDtmAOZ(_buffer, 0x00000000, _buffer.Length);
                if (produced > 0x00000000)
                {
                    _inner.Write(_buffer, 0x00000000, produced);
                }
            }
        }
        public override void Close()
        {
            // The flag ensures the final block is emitted only once, while the inner stream is
            // closed on every call.
            if (!_closed && _compress)
            {
                _closed = true;
                _processor.BvabqtZ(_buffer, 0, 0x00000000, BdMYQc.AElIMS.FinalBlock);
                WriteOutput();
            }
            _inner.Close();
        }
    }
}
