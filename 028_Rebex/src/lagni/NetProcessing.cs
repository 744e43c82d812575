/*
 * Sends CGI response text to the connected session by encoding strings into one reusable byte
 * buffer and passing its filled part to WriteAsync. Single lines and line lists are encoded here,
 * each followed by CR LF. Code-and-message replies are built by ResponseFormatter over the same
 * buffer. Because every send path writes into that shared buffer, one call should finish before
 * the next starts.
 */
using System;

namespace lagni
{
    /// <summary>
    /// Implements CGI interface for processing (network input/output streams).
    /// </summary>
    internal class NetProcessing
    {
        private readonly ConnectedSession Session;

        // Implicit buffer, default size assumes about 1 KB of HTTP headers
        // in addition with about 500 of Env-vars
        private const int BUFFER_DEFAULT_SIZE = 2048;
        /// <summary>
        /// Starts at 2048 bytes and is only ever replaced by a larger array, so it never shrinks.
        /// </summary>
        private ArraySegment<byte> Buffer;

        private System.Text.Encoding encoding;
        public System.Text.Encoding Encoding
        {
            get { return this.encoding; }
            set { this.encoding = value; }
        }

        public NetProcessing(ConnectedSession session, System.Text.Encoding encoding)
        {
            this.Session = session;
            this.Buffer = new ArraySegment<byte>(new byte[BUFFER_DEFAULT_SIZE]);

            this.Encoding = encoding;
        }

        #region Logging

        private void DebugResponse(string line)
        {
            Logging.Dump(this.Session.CgiLogging, "Response", line);
        }

        #endregion

        public async System.Threading.Tasks.Task Response(string line)
        {
            this.DebugResponse(line);

            var req = this.Response_Line(line);
            await req.ConfigureAwait(false);
        }

        private async System.Threading.Tasks.Task Response_Line(string line)
        {
            // Counting two extra characters reserves room for the CR and LF bytes that
            // WriteLineToBuffer appends after the encoded text.
            var outLength = this.Encoding.GetMaxByteCount( line.Length + 2 );
            this.WantedBuffer( outLength );
            var actLength = this.WriteLineToBuffer( line, 0 );

            var res = this.Session.WriteAsync( this.Buffer.Part( actLength ) );
            await res.ConfigureAwait(false);
        }

        public async System.Threading.Tasks.Task Response(string code, string message)
        {
            // Info-level logging decides whether the formatted lines are decoded and dumped one by
            // one before sending.
            bool verbose = LogSettings.IsEnabled(this.Session.CgiLogging, Rebex.LogLevel.Info);

            ArraySegment<byte>[] lines;
            var data = ResponseFormatter.Format(code, message, this.Encoding, this.Buffer, verbose, out lines);

            if (verbose)
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    this.DebugResponse(this.Encoding.GetString(lines[i].Array, lines[i].Offset, lines[i].Count));
                }
            }

            var req = this.Session.WriteAsync(data);
            await req.ConfigureAwait(false);
        }

        public async System.Threading.Tasks.Task Response_Lines(LineList lines, bool logging = false)
        {
            if (logging) this.DebugResponse("...directory listing...");

            int len = 0;
            int lineLen;
            for (int i = 0; i < lines.Count; i++)
            {
                lineLen = this.Encoding.GetMaxByteCount(lines[i].Length + 2);
                // The worst-case size of the next line is checked against the space left. For
                // example, with a 2048-byte buffer, 1900 bytes filled and a 300-byte line, the
                // 1900 bytes are sent, len resets to 0, and the line then fits without growing the
                // buffer.
                if ((len + lineLen) > this.Buffer.Count) // Chunk is full -> send it and clear the buffer
                {
                    if (len > 0)
                    {
                        var req = this.Session.WriteAsync(this.Buffer.Part(len));
                        await req.ConfigureAwait(false);

                        len = 0;
                    }

                    // Here len is always 0, so replacing the array loses no unsent bytes.
                    this.WantedBuffer(lineLen);
                }

                len += this.WriteLineToBuffer(lines[i], len);

                // With logging set, the single placeholder above stands in for these per-line
                // dumps.
                if (!logging) this.DebugResponse(lines[i]);
            }
            if (len > 0)
            {
                var req = this.Session.WriteAsync(this.Buffer.Part(len));
                await req.ConfigureAwait(false);
            }
        }

        #region Implicit buffer

        /// <summary>
        /// Encodes txt at pos, adds CR LF, and returns the total bytes written. Callers must
        /// already have ensured enough room.
        /// </summary>
        private int WriteLineToBuffer(string txt, int pos = 0)
        {
            int byteCnt = this.Encoding.GetBytes(txt, 0, txt.Length, this.Buffer.Array, pos);

            this.Buffer.Array[pos + byteCnt] = (byte)'\r';
            this.Buffer.Array[pos + byteCnt + 1] = (byte)'\n';

            return byteCnt + 2;
        }

        /// <summary>
        /// Increases size of intermediate buffer <see cref="Buffer"/> if it is necessary.
        /// </summary>
        /// <param name="len">Wanted buffer size in bytes.</param>
        private void WantedBuffer(int len)
        {
            if (this.Buffer.Count >= len) // Wanted buffer size is available
            {
                return;
            }

            // Growth at least doubles: a 2048-byte buffer asked for 3000 bytes becomes max(3000,
            // 4096) = 4096. The old contents are not copied.
            len = System.Math.Max(len, this.Buffer.Count * 2);
            this.Buffer = new ArraySegment<byte>(new byte[len]);

        }

        #endregion
    }
}
