using System;
using System.IO;
using System.Text;

namespace Forge.Interceptor
{
    /// <summary>
    /// Interprets control characters written by a shell command and keeps its own idea of the caret
    /// position, so that tabs, backspace and line wrapping look right on the client terminal.
    /// caretX is 1-based; caretY is 0 while the row is not being tracked.
    /// </summary>
    internal class ConsoleWriter
    {
        private readonly ShellSession session;  // session whose output we write to
        private Stream output;  // output stream of the session (opened on first write)
        private readonly Stream stream;  // stream in which characters are interpreted
        private string terminalType;  // terminal type, null if no terminal was requested

        // the current view state
        private int pageWidth;
        private int pageLength;
        private int caretX;
        /// <summary>
        /// Row 0 means "row unknown". Rows are only counted, clamped and restored while this is
        /// positive, and a positive row is only reached through a saved position.
        /// </summary>
        private int caretY;
        private int savedCaretX;
        private int savedCaretY;

        /// <summary>
        /// Gets the console output stream (which interprets control characters and writes
        /// everything else to the console).
        /// </summary>
        public Stream Stream => this.stream;

        /// <summary>
        /// Gets the terminal type. Returns <c>null</c> if no terminal was requested.
        /// </summary>
        public string TerminalType => this.terminalType;

        /// <summary>
        /// Column starts at 1 and row at 0, so wrapping is tracked from the start but vertical
        /// tracking is off.
        /// </summary>
        public ConsoleWriter(ShellSession session)
        {
            this.caretX = 1;
            this.caretY = 0;
            this.session = session;
            this.stream = new ConsoleStream(this);
        }

        // sends the specified data to the session output stream (opens it if needed)
        private void WriteInternal(byte[] buffer, int offset, int count)
        {
            // The session output stream is opened lazily, on the first byte actually sent, and
            // reused afterwards.
            var io = this.output;
            if (io == null)
                this.output = io = this.session.OpenOutputStream();
            io.Write(buffer, offset, count);
        }

        // closes output stream, if any opened
        private void CloseOutput()
        {
            // The field is not cleared, so a later write would go to the closed stream.
            var io = this.output;
            if (io != null)
                io.Close();
        }

        // write a block of bytes to the console
        private void WriteBlock(MemoryStream buffer)
        {
            if (buffer.Length == 0)
                return;

            // GetBuffer returns the whole backing array, which may be longer than the data, so
            // only Length bytes are sent.
            this.WriteInternal(buffer.GetBuffer(), 0, (int)buffer.Length);
        }

        // write a string to the console
        private void WriteString(string text)
        {
            if (text.Length == 0)
                return;

            // Characters outside ASCII become '?' here. Only the fixed escape sequences of this
            // class are passed in.
            var bytes = Encoding.ASCII.GetBytes(text);
            this.WriteInternal(bytes, 0, bytes.Length);
        }

        // initializes the console with specified terminal type, width and height
        public void Initialize(string terminalType, int width, int length)
        {
            this.terminalType = terminalType;
            this.pageWidth = width;
            this.pageLength = length;
        }

        // write specified bytes (converts LF to CRLF, etc.)
        public void Write(byte[] buffer, int offset, int count)
        {
            if (count == 0)
                return;

            // Without a requested terminal the bytes are raw data (e.g. an exec channel) and must
            // not be altered or tracked.
            if (this.terminalType == null)
            {
                // copy as is
                this.WriteInternal(buffer, offset, count);
                return;
            }

            // scan content and analyze control characters
            var io = new MemoryStream();
            for (var i = 0; i < count; i++)
            {
                var sign = buffer[offset + i];
                var newLine = false;
                switch (sign)
                {
                    // A tab is always 4 spaces, with no tab stops. Three are written here and
                    // caretX moves 3. The fourth goes through the regular-character path below,
                    // which writes it and advances or wraps the caret.
                    case (byte)'\t':
                        // replace a tab with 4 spaces (the last one is written below)
                        io.WriteByte((byte)' ');
                        io.WriteByte((byte)' ');
                        io.WriteByte((byte)' ');
                        this.caretX += 3;
                        sign = (byte)' ';
                        break;

                    // CR resets the column but must skip the newline logic below, so it uses
                    // continue.
                    case (byte)'\r':
                        this.caretX = 1;
                        io.WriteByte((byte)'\r');
                        continue;

                    case (byte)'\n':
                    // VT (0x0b) moves to the next line without returning the carriage: only LF is
                    // emitted for it.
                    case 0x0b:
                        newLine = true;
                        break;

                    // Form feed resets both coordinates; row 0 also turns off vertical tracking.
                    case (byte)'\f':
                        this.caretX = 1;
                        this.caretY = 0;
                        io.WriteByte((byte)'\f');
                        continue;

                    case (byte)'\b':
                        // move back
                        this.MoveBy(io, -1);
                        continue;

                    case 0x7f:
                        // destructive backspace - delete previous character
                        this.DoBackspace(io);
                        continue;

                    // ESC is not passed through, so command output cannot inject escape sequences
                    // that would desynchronise the tracked caret.
                    case 0x1b:
                        // ESC is sent as a space
                        sign = (byte)' ';
                        break;
                }

                // Control characters other than those above are written but do not move the caret.
                if (!newLine)
                {
                    // regular character - send to console
                    io.WriteByte(sign);

                    // control characters don't move the caret
                    if (sign < (byte)' ')
                        continue;

                    // printable character advances caret by one character
                    if (this.caretX < this.pageWidth)
                    {
                        this.caretX++;
                        continue;
                    }

                    // reached page width, continue on next line like a real console does
                }

                // Reached either by LF/VT or by a printable character written in the last column,
                // which forces a CRLF wrap. With width 80, the 80th character is followed by CRLF
                // and the caret goes to column 1.
                this.caretX = 1;

                // The row only grows while tracked and below the last page row. At the bottom the
                // screen scrolls and the row stays the same.
                if (this.caretY > 0 && this.caretY < this.pageLength)
                    this.caretY++;

                if (sign != 0x0b)
                    io.WriteByte((byte)'\r');
                io.WriteByte((byte)'\n');
            }

            // send the modified buffer to console
            this.WriteInternal(io.GetBuffer(), 0, (int)io.Length);
        }

        public void ClearScreen()
        {
            // VT100 sequence: clear screen, and move caret to upper left corner
            this.WriteString("\x1B[2J\x1B[H");
            this.caretX = 1;
            this.caretY = 0;
        }

        /// <summary>
        /// Both the terminal and the tracked coordinates are saved, so they stay in step after a
        /// restore.
        /// </summary>
        public void SaveCursorPosition()
        {
            // VT100 sequence: store position
            this.WriteString("\x1B[s");

            // store screen coordinates
            this.savedCaretX = this.caretX;
            this.savedCaretY = this.caretY;
        }

        public void RestoreCursorPosition()
        {
            // restore screen coordinates
            this.caretX = this.savedCaretX;
            this.caretY = this.savedCaretY;

            // VT100 sequence: move caret back
            this.WriteString("\x1B[u");
        }

        public void RequestCursorPositionReport()
        {
            // VT100 sequence: request cursor position report
            this.WriteString("\x1B[6n");
        }

        public void Backspace()
        {
            var io = new MemoryStream();
            this.DoBackspace(io);
            this.WriteBlock(io);
        }

        public void MoveBy(int relative)
        {
            var io = new MemoryStream();
            this.MoveBy(io, relative);
            this.WriteBlock(io);
        }

        public void MoveLeft(int count) => this.MoveBy(-count);

        private static void Write(MemoryStream io, string s)
        {
            for (var i = 0; i < s.Length; i++)
                io.WriteByte((byte)s[i]);
        }

        // emit a backspace character, but handle "page width" wrapping
        // (when character is removed at beginning of the line, it moves caret
        // to the end of previous line)
        private void DoBackspace(MemoryStream io)
        {
            // Inside a line: step back, overwrite with a space, step back again.
            if (this.caretX > 1)
            {
                Write(io, "\b \b");
                this.caretX--;
            }
            else if (this.caretY != 1)
            {
                // Cursor up one row, then right pageWidth-1 columns from column 1. With width 80
                // that is right 79, landing in column 80, and " \b" then erases that cell.
                Write(io, "\x1B[A");
                Write(io, "\x1B[" + (this.pageWidth - 1) + "C");
                Write(io, " \b");

                this.caretX = this.pageWidth;
                if (this.caretY > 1)
                    this.caretY--;
            }
        }

        /// <summary>
        /// Moves the caret by a signed number of character cells, wrapping across rows of pageWidth
        /// cells, and emits the shortest VT100 sequences for the row and column change.
        /// </summary>
        private void MoveBy(MemoryStream io, int relative)
        {
            if (relative == 0)
                return;

            // The common single step left within a line is a plain BS, with no escape sequence.
            if (relative == -1 && this.caretX > 1)
            {
                // just emit a backspace character
                io.WriteByte((byte)'\b');
                this.caretX--;
                return;
            }

            // determine absolute offset
            var absolute = this.caretX - 1;
            absolute += ((this.caretY - 1) * this.pageWidth);
            absolute += relative;

            // Clamping to the screen is only possible while the row is tracked. With row 0 the
            // offset may go negative.
            if (this.caretY > 0)
            {
                var screenLength = this.pageWidth * this.pageLength;

                // max offset = one before the end of screen
                if (absolute < 0) absolute = 0;
                if (absolute >= screenLength) absolute = screenLength - 1;
            }

            int newlY, newlX;
            if (absolute >= 0)
            {
                // simple division and modulo will give us new Y and new X values
                newlY = absolute / this.pageWidth + 1;
                newlX = (absolute % this.pageWidth) + 1;
            }
            else
            {
                // simple formula does not work in negative area, so solve it differently
                newlY = (absolute + 1) / this.pageWidth;
                int rem = -(absolute + 1), mod = rem % this.pageWidth;
                newlX = this.pageWidth - mod;
            }

            var s = newlX - this.caretX;
            var l = newlY - this.caretY;

            this.caretX = newlX;
            // While untracked the row stays 0. The relative row change l is still emitted.
            if (this.caretY > 0)
                this.caretY = newlY;

            if (l < -1)
                Write(io, "\x1B[" + (-l) + "A");
            else if (l == -1)
                Write(io, "\x1B[A");
            else if (l == 1)
            {
                // One row down to column 1 uses CRLF, which also scrolls at the bottom of the
                // screen, unlike ESC[B. The column is then already correct, so no horizontal move
                // follows.
                if (newlX == 1)
                {
                    Write(io, "\r\n");
                    return;
                }

                Write(io, "\x1B[B");
            }
            else if (l > 1)
                Write(io, "\x1B[" + l + "B");

            if (s < -1)
                Write(io, "\x1B[" + (-s) + "D");
            else if (s == -1)
                io.WriteByte((byte)'\b');
            else if (s == 1)
                Write(io, "\x1B[C");
            else if (s > 1)
                Write(io, "\x1B[" + s + "C");
        }

        /// <summary>
        /// Write-only, non-seekable adapter that routes writes through the owning writer's
        /// translation.
        /// </summary>
        private class ConsoleStream : StreamBase
        {
            private bool closed;

            private readonly ConsoleWriter writer;

            public ConsoleStream(ConsoleWriter writer)
            {
                this.writer = writer;
            }

            public override bool CanRead => false;

            public override bool CanSeek => false;

            public override bool CanWrite => true;

            /// <summary>
            /// Data is passed straight to the session stream on each write, so there is nothing
            /// buffered to flush.
            /// </summary>
            public override void Flush()
            {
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

            public override int Read(byte[] buffer, int offset, int count)
            {
                throw new NotSupportedException();
            }

            public override long Seek(long offset, SeekOrigin origin)
            {
                throw new NotSupportedException();
            }

            public override void SetLength(long value)
            {
                throw new NotSupportedException();
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                if (this.closed)
                    throw new ObjectDisposedException("Stream");

                this.writer.Write(buffer, offset, count);
            }

            /// <summary>
            /// Closing marks this stream unusable (later writes throw) and closes the session
            /// output, if it was opened.
            /// </summary>
            protected override void CloseCore()
            {
                this.closed = true;
                this.writer.CloseOutput();
            }
        }
    }
}
