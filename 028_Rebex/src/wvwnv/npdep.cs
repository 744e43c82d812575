/*
 * Runs one command on a background worker thread and gives derived processors shared I/O helpers.
 * These cover encoded text output, input decoded one character at a time, and a line editor. With
 * a terminal the editor echoes keys and handles cursor keys, overwrite, deletion and history;
 * without one it reads plain lines. Execute captures the terminal, calls the hifid hook and starts
 * Run, which calls dclep, maps any exception to exit code 127, raises the finished event and then
 * signals Wait. Abort raises a flag that every I/O helper checks through iqnub, so the worker
 * stops at its next read or write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Net;

namespace wvwnv
{
    /// <summary>
    /// Base class for all command processors. Derived class overrides the processing method only and
    /// uses provided utility methods for interoperation with client.
    /// </summary>
    internal abstract class npdep : sfrxn, bmhul
    {
        private readonly Encoding encoding;

        /// <summary>
        /// Created once per processor so a multi-byte character whose bytes arrive in separate
        /// qtcfb calls is still assembled from the decoder's saved state.
        /// </summary>
        private readonly Decoder decoder;

        private readonly pczks context;

        private readonly zruuv services;

        private readonly udegh sessionState;

        /// <summary>
        /// Null until Execute runs; while null, qggen reads plain lines without echo or editing,
        /// and output comes from the context's own streams.
        /// </summary>
        private ocewb terminal;

        private Thread processThread;

        /// <summary>
        /// Volatile because Execute sets it on the calling thread and Run clears it on the worker
        /// thread.
        /// </summary>
        private volatile bool isRunning;

        /// <summary>
        /// Set by Cancel; only consulted when the worker ends with ObjectDisposedException, to log
        /// that at debug level instead of reporting it as an error.
        /// </summary>
        private volatile bool isClosing;

        /// <summary>
        /// Set by Abort on another thread and read by iqnub on the worker, hence volatile.
        /// </summary>
        private volatile bool isShutDown;

        private int exitCode;

        private Stream inputStream;

        private Stream outputStream;

        private Stream errorStream;

        private readonly ManualResetEvent finished;

        private EventHandler finishedHandler;

        /// <summary>
        /// Newest entry first; index 0 may hold an empty draft slot while the user browses with the
        /// up key, and AddToHistory caps the list at 64 entries.
        /// </summary>
        private List<string> history = new List<string>();

        /// <summary>
        /// -1 means the user is not browsing; otherwise it is the index of the history entry shown
        /// on the current line.
        /// </summary>
        private int historyIndex = -1;

        private StringBuilder escapeSequence = new StringBuilder();

        /// <summary>
        /// True only for the character right after ESC, so that a following '[' starts a control
        /// sequence.
        /// </summary>
        private bool escapePending;

        private bool inEscapeSequence;

        /// <summary>
        /// Edit buffer that survives between qggen calls; cursor is the caret position within it,
        /// from 0 to line.Length.
        /// </summary>
        private StringBuilder line = new StringBuilder();

        private int cursor;

        private bool overwriteMode;

        /// <summary>
        /// Set after a CR so that an immediately following LF is dropped and CR LF ends only one
        /// line.
        /// </summary>
        private bool skipLineFeed;

        int sfrxn.ExitCode => exitCode;

        protected void togfx(int code)
        {
            exitCode = code;
        }

        protected ocewb lygxb => terminal;

        protected Stream sbgmc
        {
            get
            {
                if (inputStream == null)
                {
                    inputStream = context.bptpi();
                }

                return inputStream;
            }
        }

        /// <summary>
        /// Resolved on first access and cached, so the choice depends on whether Execute has
        /// already set terminal; with a terminal, output and error both use terminal.jiuso and
        /// share one stream.
        /// </summary>
        protected Stream ktaql
        {
            get
            {
                if (outputStream == null)
                {
                    if (terminal == null)
                    {
                        outputStream = context.pdsdy();
                    }
                    else
                    {
                        outputStream = terminal.jiuso;
                    }
                }

                return outputStream;
            }
        }

        protected Stream cvhvl
        {
            get
            {
                if (errorStream == null)
                {
                    if (terminal == null)
                    {
                        errorStream = context.bpysv();
                    }
                    else
                    {
                        errorStream = terminal.jiuso;
                    }
                }

                return errorStream;
            }
        }

        protected pczks fqpkh => context;

        protected npdep(pczks processContext)
        {
            context = processContext;
            sessionState = processContext.smjaq;
            services = processContext.sysbt;
            encoding = processContext.sysbt.eftst();
            decoder = encoding.GetDecoder();
            finished = new ManualResetEvent(initialState: false);
        }

        internal void xdqan(Exception error)
        {
            services.lqqit(sessionState, error);
        }

        bool sfrxn.IsRunning => isRunning;

        void sfrxn.Execute()
        {
            // The terminal is captured and isRunning set before the hifid hook and before the
            // worker starts, so both the hook and Run see them.
            terminal = context.ajtyr;
            isRunning = true;
            hifid();
            processThread = new Thread(Run);
            // A background thread does not keep the process alive; its name is the calling
            // thread's name followed by ".Process".
            processThread.IsBackground = true;
            processThread.Name = Thread.CurrentThread.Name + ".Process";
            processThread.Start();
        }

        void sfrxn.Cancel()
        {
            // Does not stop the worker; it only marks a later ObjectDisposedException as the
            // expected result of a closing channel.
            isClosing = true;
        }

        void sfrxn.Abort()
        {
            // The flag is raised before the nuxkq hook, so any I/O the hook unblocks fails at its
            // next iqnub check.
            isShutDown = true;
            nuxkq();
        }

        bool sfrxn.Wait(int timeout)
        {
            // Returns true once Run has set finished, which happens only after the finished
            // handlers have run.
            return finished.WaitOne(timeout, exitContext: false);
        }

        /// <summary>
        /// Handlers are combined or removed with a compare-and-swap loop on finishedHandler,
        /// retrying whenever another thread changed the delegate in between, so no lock is needed.
        /// </summary>
        public event EventHandler xumiu
        {
            add
            {
                EventHandler eventHandler = finishedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref finishedHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = finishedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref finishedHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        private void Run()
        {
            try
            {
                dclep();
            }
            catch (ObjectDisposedException ex)
            {
                // ProcessShutDownException derives from ObjectDisposedException, so an Abort also
                // lands here; shutdown and cancel cases are logged at debug only, while any other
                // disposal is reported through xdqan.
                if (isClosing || ex is ProcessShutDownException)
                {
                    services.nbbib(LogLevel.Debug, "Command failed due to closed channel.");
                }
                else
                {
                    xdqan(ex);
                }

                exitCode = 127;
            }
            catch (Exception ex)
            {
                xdqan(ex);
                exitCode = 127;
            }

            // Copying the delegate to a local keeps a concurrent remove from nulling it between
            // check and call; handlers run on the worker thread before isRunning is cleared and
            // finished is set.
            EventHandler eventHandler = finishedHandler;
            if (eventHandler != null)
            {
                eventHandler(this, EventArgs.Empty);
            }

            isRunning = false;
            finished.Set();
        }

        /// <summary>
        /// Overridden by derived classes with the command body; it runs on the worker thread inside
        /// Run.
        /// </summary>
        protected virtual void dclep()
        {
        }

        /// <summary>
        /// Runs on the calling thread inside Execute, after terminal is set and before the worker
        /// starts.
        /// </summary>
        protected virtual void hifid()
        {
        }

        /// <summary>
        /// Runs inside Abort on the calling thread, after isShutDown is set.
        /// </summary>
        protected virtual void nuxkq()
        {
        }

        /// <summary>
        /// Every read and write goes through this check, so Abort stops the worker at its next I/O
        /// call.
        /// </summary>
        protected void iqnub()
        {
            if (isShutDown)
            {
                throw new ProcessShutDownException("ProcessBase", "Process was shut down.");
            }
        }

        public void eegfs()
        {
            iqnub();
            // Uses terminal directly, so it needs an attached terminal; the editor caret is reset
            // to column 0 with it.
            terminal.isuog();
            cursor = 0;
        }

        private void WriteText(string text, bool newLine)
        {
            iqnub();
            if (newLine)
            {
                // Only '\n' is appended; no CR is added.
                text += '\n';
            }

            byte[] bytes = encoding.GetBytes(text);
            ktaql.Write(bytes, 0, bytes.Length);
        }

        public void Write(string format, params object[] args)
        {
            // With no arguments the text is written as given, so braces in it are not taken as
            // format placeholders.
            if (args == null || args.Length == 0)
            {
                WriteText(format, newLine: false);
            }
            else
            {
                WriteText(qpukl.xexcg(format, args), newLine: false);
            }
        }

        public void WriteLine(string format, params object[] args)
        {
            if (args == null || args.Length == 0)
            {
                WriteText(format, newLine: true);
            }
            else
            {
                WriteText(qpukl.xexcg(format, args), newLine: true);
            }
        }

        public void Write(object value)
        {
            // Also used for single characters, because a char argument binds to this overload
            // rather than to the format overload.
            WriteText(value.ToString(), newLine: false);
        }

        public void WriteLine(object value)
        {
            WriteText(value.ToString(), newLine: true);
        }

        public void WriteLine()
        {
            WriteText("", newLine: true);
        }

        private void MoveCursorHome()
        {
            if (cursor != 0)
            {
                // kcmcd moves the terminal cursor left by the count, as the left-arrow case shows,
                // and the caret follows.
                terminal.kcmcd(cursor);
                cursor = 0;
            }
        }

        private void MoveCursorEnd()
        {
            if (cursor != line.Length)
            {
                terminal.iiwzv(line.Length - cursor);
                cursor = line.Length;
            }
        }

        private void ReplaceLine(string newLine)
        {
            MoveCursorHome();
            // Padding to the old length overwrites leftovers of a longer old line with spaces;
            // replacing "hello" with "hi" writes "hi   ", sets cursor to 5, and then calls
            // MoveCursorEnd with line length 2.
            string text = newLine.PadRight(line.Length);
            Write(text);
            line.Length = 0;
            line.Append(newLine);
            cursor = text.Length;
            MoveCursorEnd();
        }

        private void AddToHistory(string entry)
        {
            // Storing any entry ends history browsing.
            historyIndex = -1;
            // An empty entry at index 0 followed by others is the draft slot made when browsing
            // began; the entry replaces it, or it is dropped if the entry repeats the next one.
            // ["", "ls"] plus "pwd" gives ["pwd", "ls"], plus "ls" gives ["ls"].
            if (history.Count >= 2 && history[0].Length == 0)
            {
                if (history[1] == entry)
                {
                    history.RemoveAt(0);
                }
                else
                {
                    history[0] = entry;
                }

                return;
            }

            // An entry equal to the newest one is not stored again; past 64 entries the oldest, at
            // the end, is removed.
            if (history.Count == 0 || history[0] != entry)
            {
                history.Insert(0, entry);
                if (history.Count > 64)
                {
                    history.RemoveAt(history.Count - 1);
                }
            }
        }

        public char? qtcfb()
        {
            iqnub();
            byte[] buffer = new byte[1];
            char[] chars = new char[1];
            Stream input = sbgmc;
            // Bytes are fed one at a time until the decoder yields a character, so multi-byte
            // encodings are assembled across reads. The decoder keeps its state between calls.
            do
            {
                int value = input.ReadByte();
                if (value < 0)
                {
                    // End of stream returns null, even if the decoder still holds bytes of an
                    // unfinished character.
                    return null;
                }

                buffer[0] = (byte)value;
            }
            while (decoder.GetChars(buffer, 0, 1, chars, 0) == 0);
            return chars[0];
        }

        public string evbnd()
        {
            return qggen(false);
        }

        /// <summary>
        /// Returns the next line, or null at end of input with nothing buffered; hidden echoes '*'
        /// per character and keeps the line out of history.
        /// </summary>
        public string qggen(bool hidden)
        {
            while (true)
            {
                char? next = qtcfb();
                char c;
                if (!next.HasValue)
                {
                    // At end of input a partly typed line is returned once, and the next call
                    // returns null.
                    if (line.Length != 0)
                    {
                        string pending = line.ToString();
                        line.Length = 0;
                        cursor = 0;
                        return pending;
                    }

                    return null;
                }

                c = next.Value;
                // Without a terminal each CR or LF ends a line, other control characters are
                // dropped, and nothing is echoed.
                if (terminal == null)
                {
                    switch (c)
                    {
                        case '\n':
                        case '\r':
                            {
                                string result = line.ToString();
                                line.Length = 0;
                                return result;
                            }
                        default:
                            if (c >= ' ')
                            {
                                line.Append(c);
                            }

                            break;
                    }

                    continue;
                }

                if (inEscapeSequence)
                {
                    // Parameter characters are collected until a letter or '~' ends the sequence;
                    // a character at or above U+0080 never ends it.
                    if (!char.IsLetter(c) && c != '~' || c >= '\u0080')
                    {
                        escapeSequence.Append(c);
                        continue;
                    }

                    inEscapeSequence = false;
                    switch (c)
                    {
                        // Up: the first press stores the current text as a draft at index 0 and
                        // shows the next entry; later presses save edits to the draft and step
                        // back, stopping at the oldest. With history ["ls"] and an empty line, ""
                        // is inserted, the index becomes 1 and "ls" is shown.
                        case 'A':
                            if (!hidden && history.Count > 0)
                            {
                                if (historyIndex == -1)
                                {
                                    AddToHistory(line.ToString());
                                    historyIndex = Math.Min(1, history.Count - 1);
                                }
                                else
                                {
                                    if (historyIndex == 0)
                                    {
                                        history[0] = line.ToString();
                                    }

                                    if (historyIndex >= history.Count - 1)
                                    {
                                        continue;
                                    }

                                    historyIndex++;
                                }

                                string entry = history[historyIndex];
                                ReplaceLine(entry);
                            }

                            continue;
                        case 'B':
                            // Down steps to newer entries; reaching index 0 shows the saved draft.
                            if (!hidden && historyIndex > 0)
                            {
                                historyIndex--;
                                string entry = history[historyIndex];
                                ReplaceLine(entry);
                            }

                            continue;
                        case 'C':
                            if (cursor < line.Length)
                            {
                                cursor++;
                                terminal.iiwzv(1);
                            }

                            continue;
                        case 'D':
                            if (cursor > 0)
                            {
                                cursor--;
                                terminal.kcmcd(1);
                            }

                            continue;
                        case 'H':
                            MoveCursorHome();
                            continue;
                        case 'F':
                            MoveCursorEnd();
                            continue;
                        case '~':
                            // Sequences ending in '~' carry a number: 1 home, 2 toggles overwrite
                            // mode, 3 deletes the character under the caret, 4 end; other numbers
                            // and other final letters are ignored.
                            switch (escapeSequence.ToString())
                            {
                                case "1":
                                    MoveCursorHome();
                                    continue;
                                case "2":
                                    overwriteMode = !overwriteMode;
                                    continue;
                                case "3":
                                    if (cursor < line.Length)
                                    {
                                        line.Remove(cursor, 1);
                                        string remaining = line.ToString();
                                        // The rest of the line is redrawn, followed by a space
                                        // that blanks the old last cell; the redraw sits between
                                        // qspyb and ragnd and leaves the caret counter at the
                                        // deletion point.
                                        terminal.qspyb();
                                        Write((hidden ? "".PadLeft(remaining.Length - cursor, '*') : remaining.Substring(cursor)) + ' ');
                                        terminal.ragnd();
                                    }

                                    continue;
                                case "4":
                                    MoveCursorEnd();
                                    continue;
                            }

                            break;
                    }

                    continue;
                }

                if (skipLineFeed)
                {
                    skipLineFeed = false;
                    if (c == '\n')
                    {
                        continue;
                    }
                }

                // The ESC flag lasts exactly one character: it is cleared here and only the '['
                // case reads it.
                bool escaped = escapePending;
                escapePending = false;
                switch (c)
                {
                    case '\r':
                    case '\n':
                        {
                            if (c == '\r')
                            {
                                skipLineFeed = true;
                            }

                            WriteLine();
                            // Trailing whitespace is trimmed; hidden lines and empty results stay
                            // out of history.
                            string result = line.ToString().TrimEnd();
                            line.Length = 0;
                            cursor = 0;
                            if (result.Length > 0 && !hidden)
                            {
                                AddToHistory(result);
                            }

                            return result;
                        }
                    case '\u001b':
                        escapeSequence.Length = 0;
                        escapePending = true;
                        continue;
                    case '[':
                        if (escaped)
                        {
                            inEscapeSequence = true;
                            continue;
                        }

                        break;
                    // DEL and backspace both remove the character left of the caret: at line end
                    // the terminal erases it, otherwise the caret moves left and the tail is
                    // redrawn as for the delete key.
                    case '\u007f':
                    case '\b':
                        if (cursor > 0)
                        {
                            if (cursor == line.Length)
                            {
                                cursor--;
                                terminal.lhpjm();
                                line.Remove(cursor, 1);
                            }
                            else
                            {
                                cursor--;
                                line.Remove(cursor, 1);
                                string remaining = line.ToString();
                                terminal.kcmcd(1);
                                terminal.qspyb();
                                Write((hidden ? "".PadLeft(remaining.Length - cursor, '*') : remaining.Substring(cursor)) + ' ');
                                terminal.ragnd();
                            }
                        }

                        continue;
                }

                // Remaining control characters are ignored; a '[' not preceded by ESC falls
                // through and is handled as text.
                if (c < ' ')
                {
                    continue;
                }

                // At line end the character is appended; mid-line it replaces the character under
                // the caret in overwrite mode, or is inserted otherwise.
                if (cursor == line.Length)
                {
                    line.Append(c);
                    cursor++;
                    if (!hidden)
                    {
                        Write(c);
                    }
                    else
                    {
                        Write('*');
                    }

                    continue;
                }

                if (overwriteMode)
                {
                    line[cursor] = c;
                    cursor++;
                    if (!hidden)
                    {
                        Write(c);
                    }
                    else
                    {
                        Write('*');
                    }

                    continue;
                }

                // After the echo, the text to the right is redrawn between qspyb and ragnd; hidden
                // input shows that tail as the same number of asterisks.
                line.Insert(cursor, c.ToString());
                cursor++;
                string current = line.ToString();
                if (!hidden)
                {
                    Write(c);
                }
                else
                {
                    Write('*');
                }

                terminal.qspyb();
                if (!hidden)
                {
                    Write(current.Substring(cursor));
                }
                else
                {
                    Write(current.Length - cursor >= 0 && cursor < current.Length ? "".PadLeft(current.Length - cursor, '*') : "");
                }

                terminal.ragnd();
            }
        }

        /// <summary>
        /// Deriving from ObjectDisposedException makes Run handle an aborted process like a closed
        /// channel and log it at debug level.
        /// </summary>
        private class ProcessShutDownException : ObjectDisposedException
        {
            public ProcessShutDownException(string objectName, string message)
                : base(objectName, message)
            {
            }
        }
    }
}
