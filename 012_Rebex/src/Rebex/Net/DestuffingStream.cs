using System.IO;
using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
    /// <summary>
    /// Receives server data line by line, removes the dot added by dot-stuffing and detects the
    /// lone-dot line that ends the data.
    /// </summary>
    internal class DestuffingStream : LineReceiver
    {
        private readonly Stream _inner;
        private long _written;
        private bool _endSeen;
        private bool _broken;
        private bool _fixInvalidEndings;
        private bool _lastTerminated = true;

        public bool FixInvalidEndings
        {
            set { _fixInvalidEndings = value; }
            get { return _fixInvalidEndings; }
        }

        public DestuffingStream(Stream inner)
        {
            _inner = inner;
        }

        public long Written
        {
            get { return _written; }
        }

        public bool EndOfStream
        {
            get { return _endSeen; }
        }

        public bool IsBroken
        {
            get { return _broken; }
        }

        protected override void OnClosing()
        {
            base.OnClosing();
            _inner.Close();
        }

        /// <summary>
        /// Ends the data without closing the inner stream: a last line without its ending is written.
        /// </summary>
        public void Finish()
        {
            base.OnClosing();
        }

        public void ResetEndSeen()
        {
            _endSeen = false;
        }

        protected override void ProcessLine(byte[] buffer, int offset, int count, bool terminated)
        {
            // check we are not over the end
            if (_endSeen)
                _broken = true;

            // When fixing endings, a bare CR also ends a line: "ab\rcd" is handled as "ab"
            // terminated, then "cd" continues the loop.
            if (_fixInvalidEndings)
            {
                for (int i = 0; i < count; i++)
                {
                    if (buffer[offset + i] == (byte)'\r')
                    {
                        ProcessLine(buffer, offset, i, true);
                        // i becomes the length up to and including the CR, so offset and count
                        // skip past it; with "ab\rcd" offset moves by 3 and count drops to 2.
                        i++;
                        offset += i;
                        count -= i;
                        if (count == 0)
                            return;
                        i = -1; // will be 0 in next iteration
                    }
                }
            }

            // do the destuffing
            if (_lastTerminated && count > 0 && buffer[offset] == (byte)'.')
            {
                // A lone dot is the end marker and is not written; any later line sets the broken
                // flag again.
                if (count == 1)
                {
                    _endSeen = true;
                    _broken = false; // reset broken flag, because this might yet be an end - any other data following would mean a break
                    _lastTerminated = terminated;
                    return;
                }
                else
                {
                    // Drop the stuffing dot, so "..x" is written as ".x".
                    offset++;
                    count--;
                }
            }

            _lastTerminated = terminated;

            // write the data into stream as is
            _inner.Write(buffer, offset, count);
            _written += count;

            // write terminating CRLF only if present
            if (terminated)
            {
                _inner.WriteByte((byte)'\r');
                _inner.WriteByte((byte)'\n');
                _written += 2;
            }
        }
    }
}
