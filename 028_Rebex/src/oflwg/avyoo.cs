using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Net;
namespace oflwg
{
    /// <summary>
    /// Common base class for shell and command implementations.
    /// </summary>
    internal abstract class avyoo : mvgvm, duvre
    {
        readonly Encoding encoding;
        readonly Decoder decoder;
        readonly wuaxq request;
        readonly dzbkh owner;
        readonly ydncs channel;
        tfglq terminal;
        Thread processThread;
        volatile bool isRunning;
        volatile bool isClosed;
        volatile bool isShutDown;
        int exitStatus;
        System.IO.Stream inputStream;
        System.IO.Stream outputStream;
        System.IO.Stream errorStream;
        readonly ManualResetEvent finished;
        EventHandler finishedHandlers;
        /// <summary>
        /// The escape, CSI and line-feed flags carry a key sequence across single-character reads,
        /// so only one reader may use them at a time.
        /// </summary>
        bool escapeReceived;
        bool inCsiSequence;
        /// <summary>
        /// Cursor is an index into the line, from 0 to line.Length, and is kept in step with the
        /// terminal's cursor.
        /// </summary>
        int cursor;
        bool overwriteMode;
        bool skipLineFeed;
        int mvgvm.jtjdv { get { return exitStatus; } }
        /// <summary>
        /// Sets exit status of the command.
        /// </summary>
        protected void kgbip(int status) { this.exitStatus = status; }
        /// <summary>
        /// PTY terminal descriptor or NULL if not using PTY.
        /// </summary>
        protected tfglq snfor { get { return this.terminal; } }
        /// <summary>
        /// Stream for reading input from the client.
        /// </summary>
        protected System.IO.Stream bwwnt
        {
            get
            {
                // The stream is fetched lazily on first use and then reused.
                if (inputStream == null)
                {
                    inputStream = request.zhpqa();
                }
                return inputStream;
            }
        }
        /// <summary>
        /// Stream for writing output to the client (without PTY) or stdout of the command.
        /// </summary>
        protected System.IO.Stream elodm
        {
            get
            {
                if (outputStream == null)
                {
                    // With a PTY, output and error share the terminal stream, so both end up
                    // interleaved on one screen.
                    if (terminal == null)
                    {
                        outputStream = request.pekgw();
                    }
                    else
                    {
                        outputStream = terminal.bywmc;
                    }
                }
                return outputStream;
            }
        }
        /// <summary>
        /// Stream for writing command error output.
        /// </summary>
        protected System.IO.Stream pdner
        {
            get
            {
                if (errorStream == null)
                {
                    if (terminal == null)
                    {
                        errorStream = request.lwsjf();
                    }
                    else
                    {
                        errorStream = terminal.bywmc;
                    }
                }
                return errorStream;
            }
        }
        /// <summary>
        /// Representative of SSH channel request on server site
        /// </summary>       
        protected wuaxq wrvpc { get { return request; } }
        /// <summary>
        /// History index 0 is the newest entry, and -1 means the user is not browsing history.
        /// </summary>
        List<string> history = new List<string>();
        int historyIndex = -1;
        StringBuilder sequence = new StringBuilder();
        StringBuilder line = new StringBuilder();
        protected avyoo(wuaxq request)
        {
            this.request = request;
            channel = request.cblwc;
            owner = request.iioep;
            encoding = request.iioep.lkbuc();
            decoder = encoding.GetDecoder();
            finished = new ManualResetEvent(false);
        }
        /// <summary>
        /// Reports internal exceptions of the Shell or Command processing thread.
        /// </summary>
        /// <param name="error">Reported exception.</param>
        internal void lnjhc(Exception error) { owner.vxmrw(channel, error); }
        //artificial exception used to break command processing loop
        class ProcessShutDownException : ObjectDisposedException
        {
            public ProcessShutDownException(string msg) : base(msg) { }
        }
        bool mvgvm.oaibw { get { return this.isRunning; } }
        /// <summary>
        /// The terminal must be set before qrwkz runs, so overrides can see whether a PTY is
        /// present. isRunning is true before the thread starts.
        /// </summary>
        void mvgvm.rqgll()
        {
            this.terminal = this.request.qpbpr;
            this.isRunning = true;
            this.qrwkz();
            this.processThread = new Thread(this.RunProcess);
            this.processThread.IsBackground = true;
            // Thread name ends in ".Process". If the calling thread has no name, this is the whole
            // name.
            this.processThread.Name = Thread.CurrentThread.Name + ".Process";
            this.processThread.Start();
        }
        void mvgvm.koxnh()
        {
            this.isClosed = true;
        }
        void mvgvm.mdvmd()
        {
            // Sets the flag first, so the next dfjna check stops the worker with
            // ProcessShutDownException.
            this.isShutDown = true;
            this.slqlo();
        }
        bool mvgvm.duwqp(int timeout)
        {
            // Returns false when the timeout passes before the worker has finished.
            return finished.WaitOne(timeout, false);
        }
        public event EventHandler hdfdy
        {
            add
            {
                this.finishedHandlers = (EventHandler)Delegate.Combine(this.finishedHandlers, value);
            }
            remove
            {
                this.finishedHandlers = (EventHandler)Delegate.Remove(this.finishedHandlers, value);
            }
        }
        /// <summary>
        /// Any failure sets exit status 127. A disposed stream after close or shutdown is only
        /// logged at debug level, not reported as an error.
        /// </summary>
        void RunProcess()
        {
            try
            {
                this.stasz();
            }
            catch (ObjectDisposedException ex)
            {
                if (this.isClosed || ex is ProcessShutDownException)
                {
                    owner.rhwge(LogLevel.Debug, "Command failed due to closed channel.");
                }
                else
                {
                    this.lnjhc(ex);
                }
                this.exitStatus = 127;
            }
            catch (Exception ex)
            {
                this.lnjhc(ex);
                this.exitStatus = 127;
            }
            // Handlers run before isRunning is cleared and before the wait is released, so waiters
            // see the work fully done.
            EventHandler eventHandler = this.finishedHandlers;
            if (eventHandler != null)
            {
                eventHandler(this, EventArgs.Empty);
            }
            isRunning = false;
            finished.Set();
        }
        /// <summary>
        /// Execute the main part of command.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Session is being closed.</exception>
        protected virtual void stasz()
        {
        }
        /// <summary>
        /// Called before shell or command thread is being started.
        /// </summary>
        protected virtual void qrwkz()
        {
        }
        /// <summary>
        /// Called when the shell or command is being shut down.
        /// </summary>
        protected virtual void slqlo()
        {
        }
        //use this for check on reading from stream
        protected void dfjna()
        {
            // Throwing an ObjectDisposedException subtype lets RunProcess treat shutdown as a
            // normal channel close.
            if (this.isShutDown)
            {
                throw new ProcessShutDownException("Process was shut down.");
            }
        }
        /// <summary>
        /// Erase window of command line console from the connected client.
        /// </summary>
        public void safpg()
        {
            dfjna();
            // Needs a PTY, because the terminal is used directly.
            this.terminal.iprzj();
            this.cursor = 0;
        }
        void WriteText(string text, bool newLine)
        {
            dfjna();
            if (newLine)
            {
                text += '\n';
            }
            byte[] data = this.encoding.GetBytes(text);
            this.elodm.Write(data, 0, data.Length);
        }
        /// <summary>
        /// Writes output of the command executed by the client ommiting newline at the end.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Session has been closed by the client or by the server.</exception>
        /// <param name="format">Format specification.</param>
        /// <param name="args">Format arguments.</param>
        public void immwx(string format, params object[] args)
        {
            // With no arguments the format is written as plain text, so braces in it are not read
            // as placeholders.
            if (args == null || args.Length == 0)
            {
                WriteText(format, false);
            }
            else
            {
                WriteText(gqkfj.xoovs(format, args), false);
            }
        }
        /// <summary>
        /// Writes output of the command executed by the client. 
        /// </summary>
        /// <exception cref="ObjectDisposedException">Session has been closed by the client or by the server.</exception>
        /// <param name="format">Format specification.</param>
        /// <param name="args">Format arguments.</param>
        public void lalrw(string format, params object[] args)
        {
            if (args == null || args.Length == 0)
            {
                WriteText(format, true);
            }
            else
            {
                WriteText(gqkfj.xoovs(format, args), true);
            }
        }
        /// <summary>
        /// Writes output of the command executed by the client ommiting newline at the end.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Session has been closed by the client or by the server.</exception>
        /// <param name="text">Text to write.</param>
        public void ydsxd(object text)
        {
            WriteText(text.ToString(), false);
        }
        /// <summary>
        /// Writes output of the command executed by the client. 
        /// </summary>
        /// <exception cref="ObjectDisposedException">Session has been closed by the client or by the server.</exception>
        /// <param name="text">Text to write.</param>
        public void xxjkx(object text)
        {
            WriteText(text.ToString(), true);
        }
        /// <summary>
        /// Writes newline through the channel to the client.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Session has been closed by the client or by the server.</exception>
        public void ibxzp()
        {
            WriteText("", true);
        }
        void MoveCursorHome()
        {
            // Moves the terminal left by the current offset. For example, a cursor at 5 means 5
            // steps left, then the cursor is 0.
            if (this.cursor != 0)
            {
                this.terminal.dyoya(this.cursor);
                this.cursor = 0;
            }
        }
        void MoveCursorEnd()
        {
            if (this.cursor != this.line.Length)
            {
                this.terminal.oorej(this.line.Length - this.cursor);
                this.cursor = this.line.Length;
            }
        }
        void ReplaceLine(string text)
        {
            this.MoveCursorHome();
            // Pads to the old length so leftover characters get blanked out. For example, old
            // "abcdef" with new "ab" writes "ab    " and leaves the cursor at 6, then moves back
            // to 2.
            string padded = text.PadRight(this.line.Length);
            this.immwx(padded);
            this.line.Length = 0;
            this.line.Append(text);
            this.cursor = padded.Length;
            this.MoveCursorEnd();
        }
        void AddToHistory(string text)
        {
            this.historyIndex = -1;
            // A blank entry at index 0 is the in-progress line saved while browsing. It is
            // replaced, or dropped if it matches the newest real entry, so there are no
            // duplicates.
            if (this.history.Count >= 2 && this.history[0].Length == 0)
            {
                if (this.history[1] == text)
                {
                    this.history.RemoveAt(0);
                }
                else
                {
                    this.history[0] = text;
                }
            }
            else
            {
                if (this.history.Count == 0 || this.history[0] != text)
                {
                    this.history.Insert(0, text);
                    // History is capped at 64 entries, and the oldest is dropped first.
                    if (history.Count > 64)
                    {
                        history.RemoveAt(history.Count - 1);
                    }
                }
            }
        }
        /// <summary>
        /// Reads a single TEXT character from standard input stream of the client.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Session has been closed by the client or by the server.</exception>
        public char? ahmnn()
        {
            byte[] buffer = new byte[1];
            char[] chars = new char[1];
            System.IO.Stream stream = this.bwwnt;
            // Feeds one byte at a time until the decoder gives out a character, so a multi-byte
            // character takes several reads. The decoder is not reset, so partial bytes carry over
            // between calls.
            do
            {
                int value = stream.ReadByte();
                if (value < 0)
                {
                    return null;
                }
                buffer[0] = (byte)value;
            }
            while (this.decoder.GetChars(buffer, 0, 1, chars, 0) == 0);
            return chars[0];
        }
        /// <summary>
        /// Reads a line of input from the client.
        /// </summary>
        /// <returns>Input line without end of line character or NULL if EOF reached.</returns>
        /// <exception cref="ObjectDisposedException">Session has been closed by the client or by the server.</exception>
        public string bhsud()
        {
            return this.sbjiq(false);
        }
        /// <summary>
        /// Reads a line of input from the client. On PTY terminal allows masking input with '*' chars.
        /// Not Unicode aware on non-PTY connections.
        /// </summary>
        /// <param name="maskInput">Mask input with '*' chars instead of echoing input on tty connections.</param>
        /// <returns>Input line without end of line character or NULL if EOF reached.</returns>
        /// <exception cref="ObjectDisposedException">Session has been closed by the client or by the server.</exception>
        public string sbjiq(bool maskInput)
        {
            while (true)
            {
                string text;
                char? input = this.ahmnn();
                char ch;
                if (!input.HasValue)
                {
                    // At end of stream, a pending partial line is returned once, and the next call
                    // gives null.
                    if (this.line.Length == 0)
                    {
                        return null;
                    }
                    else
                    {
                        text = this.line.ToString();
                        this.line.Length = 0;
                        this.cursor = 0;
                        return text;
                    }
                }
                ch = input.Value;
                if (this.terminal == null)
                {
                    switch (ch)
                    {
                        case '\n':
                        case '\r':
                            {
                                text = this.line.ToString();
                                this.line.Length = 0;
                                return text;
                            }
                        default:
                            {
                                // Without a PTY, control characters are dropped, there is no echo,
                                // and \r\n gives an extra empty line.
                                if (ch >= 32)
                                {
                                    this.line.Append(ch);
                                }
                                break;
                            }
                    }
                }
                else
                {
                    if (this.inCsiSequence)
                    {
                        //capture 'CSI Ps ; Ps ; Ps...' sequences (e.g. Shift-<Key> sequences on Linux console)
                        if (Char.IsLetter(ch) || ch == '~')
                        {
                            // A letter or ~ ends the sequence. Non-ASCII letters are kept as
                            // parameters instead.
                            if (ch < 128)
                            {
                                this.inCsiSequence = false;
                                switch (ch)
                                {
                                    //Client sent <CSI>A key (Up arrow on windows terminal)
                                    case 'A':
                                        {
                                            //read previous cmd line
                                            if (!maskInput)
                                            {
                                                if (this.history.Count > 0)
                                                {
                                                    // The first Up saves the current line at index 0 and
                                                    // jumps to index 1, so the saved draft is skipped.
                                                    // Index 0 is used only when history holds a single
                                                    // entry.
                                                    if (this.historyIndex == -1)
                                                    {
                                                        this.AddToHistory(this.line.ToString());
                                                        this.historyIndex = Math.Min(1, this.history.Count - 1); // ignore first command
                                                    }
                                                    else
                                                    {
                                                        // The edited text at index 0 is saved again, so Down
                                                        // can bring it back.
                                                        if (this.historyIndex == 0)
                                                        {
                                                            this.history[0] = this.line.ToString();
                                                        }
                                                        if (this.historyIndex < this.history.Count - 1)
                                                        {
                                                            this.historyIndex++;
                                                        }
                                                        else
                                                        {
                                                            //top of history reached
                                                            break;
                                                        }
                                                    }
                                                    text = this.history[this.historyIndex];
                                                    this.ReplaceLine(text);
                                                }
                                            }
                                            break;
                                        }
                                    //Client sent <CSI>B key (Down arrow on windows terminal)
                                    case 'B':
                                        {
                                            //read next cmd line
                                            if (!maskInput)
                                            {
                                                // Down stops at index 0, the saved draft, and never
                                                // goes back to -1.
                                                if (this.historyIndex > 0)
                                                {
                                                    this.historyIndex--;
                                                    text = this.history[this.historyIndex];
                                                    this.ReplaceLine(text);
                                                }
                                            }
                                            break;
                                        }
                                    //Client sent <CSI>C key (Right arrow on windows terminal)
                                    case 'C':
                                        {
                                            //move cursor right
                                            if (this.cursor < this.line.Length)
                                            {
                                                this.cursor++;
                                                this.terminal.oorej(1);
                                            }
                                            break;
                                        }
                                    //Client sent <CSI>D key (Left arrow on windows terminal)
                                    case 'D':
                                        {
                                            if (this.cursor > 0)
                                            {
                                                this.cursor--;
                                                this.terminal.dyoya(1);
                                            }
                                            break;
                                        }
                                    //Client sent <CSI>F key (End key and maybe shift-END on windows terminal)
                                    case 'F':
                                        {
                                            this.MoveCursorEnd();
                                            break;
                                        }
                                    //Client sent <CSI>H key (Home key and maybe shift-HOME on windows terminal. Other arrow keys with shift-modifier is captured too).
                                    case 'H':
                                        {
                                            this.MoveCursorHome();
                                            break;
                                        }
                                    //Client sent <CSI>n~ sequence
                                    case '~':
                                        {
                                            // The parameters collected since ESC choose the key.
                                            // For example, ESC [ 3 ~ is Delete.
                                            switch (this.sequence.ToString())
                                            {
                                                //Client sent <CSI>1~ (HOME key)
                                                case "1":
                                                    {
                                                        this.MoveCursorHome();
                                                        break;
                                                    }
                                                //Client sent <CSI>2 key (INS key on windows terminal)
                                                case "2":
                                                    {
                                                        //toggle mode
                                                        this.overwriteMode = !this.overwriteMode;
                                                        break;
                                                    }
                                                //Client sent <CSI>3 key (DEL key on windows terminal)
                                                case "3":
                                                    {
                                                        if (this.cursor < this.line.Length)
                                                        {
                                                            this.line.Remove(this.cursor, 1);
                                                            text = this.line.ToString();
                                                            // Saves the terminal cursor, redraws the tail plus
                                                            // one blank to clear the last cell, then restores
                                                            // the cursor.
                                                            this.terminal.hfuwv();
                                                            this.immwx((maskInput ? "".PadLeft(text.Length - this.cursor, '*') : text.Substring(this.cursor)) + ' ');
                                                            this.terminal.tqtog();
                                                        }
                                                        break;
                                                    }
                                                //Client sent <CSI>4 key (maybe shift-END on Linux. On windows is END key)
                                                case "4":
                                                    {
                                                        this.MoveCursorEnd();
                                                        break;
                                                    }
                                            }
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                sequence.Append(ch);
                            }
                        }
                        // rest of sequence
                        else
                        {
                            sequence.Append(ch);
                        }
                    }
                    else
                    {
                        // A lone \n right after \r is swallowed, so \r\n ends only one line.
                        if (this.skipLineFeed)
                        {
                            this.skipLineFeed = false;
                            if (ch == '\n')
                            {
                                continue;
                            }
                        }
                        bool escaped = this.escapeReceived;
                        this.escapeReceived = false;
                        switch (ch)
                        {
                            case '\n':
                            case '\r':
                                {
                                    if (ch == '\r')
                                    {
                                        this.skipLineFeed = true;
                                    }
                                    this.ibxzp();
                                    // Trailing spaces are trimmed, and empty lines are not added
                                    // to history.
                                    text = this.line.ToString().TrimEnd();
                                    this.line.Length = 0;
                                    this.cursor = 0;
                                    if (text.Length > 0 && !maskInput)
                                    {
                                        this.AddToHistory(text);
                                    }
                                    return text;
                                }
                            //Client sent 0x8 key (BACK key on windows terminal).
                            case '\x08':
                            case '\x7F':
                                {
                                    if (this.cursor > 0)
                                    {
                                        // At the end of the line, the terminal erases one cell
                                        // itself. In the middle, the tail must be redrawn over the
                                        // gap.
                                        if (this.cursor == this.line.Length)
                                        {
                                            this.cursor--;
                                            this.terminal.rngch();
                                            this.line.Remove(this.cursor, 1);
                                        }
                                        else
                                        {
                                            this.cursor--;
                                            this.line.Remove(this.cursor, 1);
                                            text = this.line.ToString();
                                            this.terminal.dyoya(1);
                                            this.terminal.hfuwv();
                                            this.immwx((maskInput ? "".PadLeft(text.Length - this.cursor, '*') : text.Substring(this.cursor)) + ' ');
                                            this.terminal.tqtog();
                                        }
                                    }
                                    break;
                                }
                            default:
                                {
                                    //capture beginning of <CSI> sequence
                                    if (ch == '[' && escaped)
                                    {
                                        this.inCsiSequence = true;
                                    }
                                    //1B == ESC; possiblly begin of <CSI> sequence from windows terminal
                                    else if (ch == '\x1B')
                                    {
                                        //may be start of <CSI> sequence which is not present as one string in Windows
                                        //needed check of [ to eliminate Unreconized ESC[1;2A for Alt-modified keys
                                        this.sequence.Length = 0;
                                        this.escapeReceived = true;
                                    }
                                    //printable chars
                                    else if (ch >= 32)
                                    {
                                        if (this.cursor == this.line.Length)
                                        {
                                            this.line.Append(ch);
                                            this.cursor++;
                                            if (!maskInput)
                                            {
                                                this.ydsxd(ch);
                                            }
                                            else
                                            {
                                                this.ydsxd('*');
                                            }
                                        }
                                        else
                                        {
                                            if (this.overwriteMode)
                                            {
                                                this.line[this.cursor] = ch;
                                                this.cursor++;
                                                if (!maskInput)
                                                {
                                                    this.ydsxd(ch);
                                                }
                                                else
                                                {
                                                    this.ydsxd('*');
                                                }
                                            }
                                            else
                                            {
                                                // Insert mode echoes the character, then redraws the
                                                // shifted tail with the cursor saved and restored.
                                                // With masking, the tail is redrawn as asterisks of
                                                // the same length.
                                                this.line.Insert(this.cursor, ch.ToString());
                                                this.cursor++;
                                                text = this.line.ToString();
                                                if (!maskInput)
                                                {
                                                    this.ydsxd(ch);
                                                }
                                                else
                                                {
                                                    this.ydsxd('*');
                                                }
                                                this.terminal.hfuwv();
                                                if (!maskInput)
                                                {
                                                    this.immwx(text.Substring(this.cursor));
                                                }
                                                else
                                                {
                                                    this.immwx("".PadLeft(text.Length - this.cursor, '*'));
                                                }
                                                this.terminal.tqtog();
                                            }
                                        }
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
        }
    }
}
