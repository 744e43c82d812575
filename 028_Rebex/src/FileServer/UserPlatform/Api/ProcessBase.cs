/*
 * Runs a process body (`Main`) on a background thread and offers it text output and interactive
 * line input over the process environment's streams or PTY console. `Start` or `StartAsync` copies
 * the environment console, then starts a thread that runs `ProcessMain`. `ProcessMain` calls
 * `Main`, turns exceptions into exit code 127 and completes the `Completion` task with the exit
 * code. `Kill` sets a flag that `ThrowIfClosed` (called by every write, read and `Clear`) turns
 * into an exception on the process thread. `ReadString` is a small line editor when a console is
 * present: it echoes input, moves the cursor for ESC [ sequences and keeps a recall list of
 * entered lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Rebex;

namespace FileServer.UserPlatform.Api
{

    /// <summary>
    /// Represents a synchronous (single-threaded) process.
    /// </summary>
    abstract class ProcessBase : IShellProcess, IUserProcess
    {

		#region Fields

		/// <summary>
		/// Process was terminated.
		/// </summary>
		public const int PROCESS_TERMINATED = 127;

		/// <summary>
		/// Cap on the recall list; `ReplaceArgsLine` drops the oldest entry (the last index) once
		/// the count goes above this.
		/// </summary>
		const int MAX_ARGUMENTS = 64;

        /// <summary>
        /// Supplies the decoder for input bytes in ReadChar and encodes all text written to OutputStream.
        /// </summary>
        Encoding encoding;
        /// <summary>
        /// Created once in the constructor from the environment encoding and shared by all
        /// `ReadChar` calls.
        /// </summary>
        Decoder decoder;
        IProcessEnvironment env;
        /// <summary>
        /// Stays null until `Start` or `StartAsync` copies `env.Console`; null selects the plain,
        /// non-echoing branch of `ReadString` and the environment's own output and error streams.
        /// </summary>
        IPtyConsole console;
        Thread thread;
        /// <summary>
        /// Set by `Kill` from another thread; volatile so the process thread sees the change at its
        /// next `ThrowIfClosed`.
        /// </summary>
        volatile bool closed;
        /// <summary>
        /// Set by `Close`; only read in `ProcessMain` to log an `ObjectDisposedException` at debug
        /// level instead of reporting it.
        /// </summary>
        volatile bool closing;
        /// <summary>
        /// Null until `SetExitCode` is called; `ProcessMain` then uses 0.
        /// </summary>
        int? exitCode;

        /// <summary>
        /// The three streams are fetched lazily on first use and cached for the rest of the
        /// process.
        /// </summary>
        Stream inputStream;
        Stream outputStream;
        Stream errorStream;

		/// <summary>
		/// Created in the constructor, so `Completion` can be read before the thread starts;
		/// completed with the exit code by `ProcessMain`, or canceled by the `StartAsync` token,
		/// whichever comes first.
		/// </summary>
		readonly TaskCompletionSource<int> executionResultSource;

        /// <summary>
        /// True right after an ESC byte; a following '[' turns it into `escape_CSI`.
        /// </summary>
        bool EscapeOut;
        /// <summary>
        /// True while the parameter bytes of an ESC [ sequence are being collected, up to the final
        /// letter or '~'.
        /// </summary>
        bool escape_CSI;
        /// <summary>
        /// Cursor position inside `readLine`, kept between 0 and `readLine.Length` by the editing
        /// code.
        /// </summary>
        int readOffset;
        /// <summary>
        /// Toggled by ESC[2~; when true, a character typed mid-line replaces the one at the cursor,
        /// and when false it is inserted.
        /// </summary>
        bool insert_mode;
        /// <summary>
        /// Remembers that the last Enter was a CR, so that an LF directly after it is skipped, even
        /// at the start of the next `ReadString` call.
        /// </summary>
        bool cr_received;

        /// <summary>
        /// Recall list of entered lines, newest at index 0; while browsing, slot 0 holds the draft
        /// that was being typed.
        /// </summary>
        List<string> arguments = new List<string>();
        /// <summary>
        /// -1 when not browsing the recall list; otherwise the index of the entry shown on the
        /// line.
        /// </summary>
        int LastArgsPtr = -1;
        /// <summary>
        /// Parameter characters between ESC [ and the final character, for example "3" for ESC[3~.
        /// </summary>
        StringBuilder CSI = new StringBuilder();
        /// <summary>
        /// Text of the line being edited, kept across calls until Enter or end of input.
        /// </summary>
        StringBuilder readLine = new StringBuilder();

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="ProcessBase"/> class.
		/// </summary>
		/// <param name="env">Process environment.</param>
		protected ProcessBase(IProcessEnvironment env)
        {
            this.env = env;
            // `env` and its `Encoding` must be non-null here, or the constructor throws.
            this.encoding = env.Encoding;
            this.decoder = this.encoding.GetDecoder();
            this.executionResultSource = new TaskCompletionSource<int>();
        }

		#endregion

		#region Protected Properties

		/// <summary>
		/// Sets the process exit code.
		/// </summary>
		/// <param name="exitCode">Process exit code.</param>
		protected void SetExitCode(int exitCode)
		{
			// Read only if `Main` returns normally; any exception out of `Main` replaces it with
			// `PROCESS_TERMINATED`.
			this.exitCode = exitCode;
		}

		/// <summary>
		/// PTY console.
		/// </summary>
		protected IPtyConsole Console
        {
            get { return this.console; }
        }

        /// <summary>
        /// Check if a terminal is available.
        /// </summary>
        protected bool IsTerminalAvailable
        {
            get { return env.IsTerminalAvailable; }
        }

        /// <summary>
        /// Input stream from the user.
        /// </summary>
        protected Stream InputStream
        {
            get
            {
                if (inputStream == null)
                    inputStream = env.GetInputStream();
                return inputStream;
            }
        }

        /// <summary>
        /// Output stream to the user.
        /// </summary>
        protected Stream OutputStream
        {
            get
            {
                // The choice is made once: if this runs before `Start` has set `console`, the
                // environment stream stays in use even after a console appears.
                if (outputStream == null)
                {
                    if (console == null)
                        outputStream = env.GetOutputStream();
                    else
                        outputStream = console.Output;
                }
                return outputStream;
            }
        }

        /// <summary>
        /// Error output stream to the user.
        /// </summary>
        protected Stream ErrorStream
        {
            get
            {
                if (errorStream == null)
                {
                    // With a console, error text goes to the same console output as normal text.
                    if (console == null)
                        errorStream = env.GetErrorStream();
                    else
                        errorStream = console.Output;
                }
                return errorStream;
            }
        }

        /// <summary>
        /// User process environment.
        /// </summary>
        protected IProcessEnvironment Environment
        {
            get { return env; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The result is the exit code; the task is canceled instead if the `StartAsync` token
        /// fires before the process ends.
        /// </summary>
        Task<int> IShellProcess.Completion
        {
            get { return this.executionResultSource.Task; }
        }

        internal void ReportException(Exception ex)
		{
            this.env.ReportError(ex);
        }

        /// <summary>
        /// Starts the process with no cancellation registration; `RunProcess` passes a default one
        /// to `ProcessMain`.
        /// </summary>
        void IShellProcess.Start()
        {
            this.console = env.Console;
            this.thread = new Thread(this.RunProcess);
            // A background thread does not keep the host process alive.
            this.thread.IsBackground = true;
            // If the calling thread has no name, the result is just ".Process".
            this.thread.Name = Thread.CurrentThread.Name + ".Process";
            this.thread.Start();
        }

        /// <summary>
        /// Returns an already completed task as soon as the thread is started; the end of the
        /// process is observed through `Completion`.
        /// </summary>
        Task IShellProcess.StartAsync(CancellationToken cancellationToken)
        {
			var registration = default(CancellationTokenRegistration);
			// Throws before any state is changed if the token is already canceled.
			cancellationToken.ThrowIfCancellationRequested();

			try
			{
                if (cancellationToken.CanBeCanceled)
                {
                    // Cancellation only cancels the `Completion` task through `OnCancellation`; it
                    // does not stop the thread or `Main`.
                    registration = cancellationToken.Register(OnCancellation, executionResultSource);
                }

                this.console = env.Console;
                // The registration goes to the thread, so it is disposed only after `Main`
                // finishes.
                this.thread = new Thread(() => this.ProcessMain(registration));
                this.thread.IsBackground = true;
                this.thread.Name = Thread.CurrentThread.Name + ".Process";
                this.thread.Start();

                return TaskUtils.CompletedTask;
			}
			catch
			{
                // Disposing a default registration does nothing, so this is harmless if the
                // failure came before `Register`.
                registration.Dispose();
				throw;
            }
        }

        /// <summary>
        /// Does not stop the thread; it only changes how a later disposed-stream error is logged.
        /// </summary>
        void IShellProcess.Close()
        {
            this.closing = true;
        }

        /// <summary>
        /// Takes effect only when the process thread next calls `ThrowIfClosed`; a blocked read is
        /// not interrupted here.
        /// </summary>
        void IShellProcess.Kill()
        {
            this.closed = true;
        }

        void ProcessMain(CancellationTokenRegistration registration = default(CancellationTokenRegistration))
        {
            int exitCode = 0;
            try
            {
                this.Main();
                // 0 when `Main` never called `SetExitCode`.
                exitCode = this.exitCode.GetValueOrDefault(0);
            }
            catch (ObjectDisposedException odExc)
            {
                // A `ClosedException` comes from `ThrowIfClosed` after `Kill`; together with
                // disposal after `Close`, it counts as a normal shutdown and is only logged.
                if (this.closing || odExc is ClosedException)
                {
                    this.env.ReportEvent(LogLevel.Debug, "Command failed due to closed channel.");
                }
                else
                {
                    this.ReportException(odExc);
                }

                exitCode = PROCESS_TERMINATED;
            }
            catch (Exception exc)
            {
                this.ReportException(exc);
                exitCode = PROCESS_TERMINATED;
            }
            finally
            {
                // Disposal errors are swallowed so that the `Completion` task is still completed
                // below.
                try
                {
					registration.Dispose();
                }
                catch (ObjectDisposedException)
                {
                }
                // `TrySetResult` is a no-op if the cancellation callback already canceled the
                // task.
                executionResultSource.TrySetResult(exitCode);
            }
        }

        /// <summary>
        /// Processes the command.
        /// Call <see cref="SetExitCode"/> to set the process result code.
        /// </summary>
        protected virtual void Main()
        {
        }

        /// <summary>
        /// Throws an exception if the process was terminated.
        /// </summary>
        protected void ThrowIfClosed()
        {
            if (this.closed)
                throw new ClosedException("ProcessBase", "Process was shut down.");
        }

        void RunProcess()
        {
            // Parameterless entry point for the thread created by `Start`.
            this.ProcessMain(default(CancellationTokenRegistration));
        }

        /// <summary>
        /// Static, with the completion source passed as the state, so the callback holds no
        /// reference to the process.
        /// </summary>
        private static void OnCancellation(object state)
		{
			((TaskCompletionSource<int>)state).TrySetCanceled();
		}

		/// <summary>
		/// Derives from `ObjectDisposedException`, so `ProcessMain` handles it in the same catch
		/// and can tell it apart by type.
		/// </summary>
		class ClosedException : ObjectDisposedException
        {
            public ClosedException(string objectName, string message) : base(objectName, message)
            {
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Clears the screen.
        /// </summary>
        public void Clear()
        {
            this.ThrowIfClosed();
            this.Console.Reset();
            // The reset screen has no typed text before the cursor, so the edit position restarts
            // at 0.
            this.readOffset = 0;
        }

        /// <summary>
        /// Common sink for all writes: checks for `Kill`, appends a bare '\n' if asked, encodes
        /// with the environment encoding and writes to `OutputStream`.
        /// </summary>
        void Write(string str, bool newLine)
        {
            this.ThrowIfClosed();

            if (newLine)
                str += '\n';

            var bytes = encoding.GetBytes(str);
            OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Writes text to the output stream.
        /// </summary>
        /// <param name="text">Text to write.</param>
        /// <param name="args">Optional arguments.</param>
        public void Write(string text, params object[] args)
        {
            // With no arguments the text is written as is, so braces in it are not treated as
            // format items.
            if (args == null || args.Length == 0)
                this.Write(text, false);
            else
                this.Write(StringUtils.Format(text, args), false);
        }

        /// <summary>
        /// Writes a line of text to the output stream.
        /// </summary>
        /// <param name="text">Line of text to write.</param>
        /// <param name="args">Optional arguments.</param>
        public void WriteLine(string text, params object[] args)
        {
            if (args == null || args.Length == 0)
                this.Write(text, true);
            else
                this.Write(StringUtils.Format(text, args), true);
        }

        /// <summary>
        /// Writes text to the output stream.
        /// </summary>
        /// <param name="obj">Text to write.</param>
        public void Write(object obj)
        {
            // Also used by `ReadString` to echo a single char; a null `obj` throws on `ToString`.
            this.Write(obj.ToString(), false);
        }

        /// <summary>
        /// Writes a line of text to the output stream.
        /// </summary>
        /// <param name="obj">Line of text to write.</param>
        public void WriteLine(object obj)
        {
            this.Write(obj.ToString(), true);
        }

        /// <summary>
        /// Writes empty new line.
        /// </summary>
        public void WriteLine()
        {
            this.Write("", true);
        }

        /// <summary>
        /// Moves the terminal cursor to the start of the edited line; for example, an offset of 5
        /// gives `MoveLeft(5)` and an offset of 0.
        /// </summary>
        void CursorUp()
        {
            if (readOffset != 0)
            {
                Console.MoveLeft(readOffset);
                readOffset = 0;
            }
        }

        /// <summary>
        /// Moves the terminal cursor to the end of the line; with a length of 8 and an offset of 3
        /// it calls `MoveRight(5)`.
        /// </summary>
        void CursorDown()
        {
            if (readOffset != readLine.Length)
            {
                Console.MoveRight(readLine.Length - readOffset);
                readOffset = readLine.Length;
            }
        }

        /// <summary>
        /// Shows a recalled line in place of the current one. It goes to the line start, then
        /// writes the new text padded with spaces to the old length so no old characters remain:
        /// "ab" over "abcdef" writes "ab" and four spaces. `readOffset` is then set to where the
        /// write left the terminal cursor, so `CursorDown` computes its move from the real
        /// position.
        /// </summary>
        void ReplaceTtyLine(string str)
        {
            this.CursorUp();
            var padded = str.PadRight(readLine.Length);
            this.Write(padded);
            readLine.Length = 0;
            readLine.Append(str);
            readOffset = padded.Length;
            this.CursorDown();
        }

        /// <summary>
        /// Records `str` as the newest recall entry and ends browsing. An empty slot 0 is the
        /// placeholder that UP saves for an empty line: it is dropped when `str` repeats entry 1,
        /// and overwritten otherwise. Without a placeholder, `str` is inserted at the front unless
        /// it repeats the newest entry. Example: ["ls","cd"] plus "pwd" gives ["pwd","ls","cd"],
        /// and "pwd" again leaves it unchanged.
        /// </summary>
        void ReplaceArgsLine(string str)
        {
            LastArgsPtr = -1;
            if (arguments.Count >= 2 && arguments[0].Length == 0)
            { // first alternative for <enter> keep
                if (arguments[1] == str)
                {
                    arguments.RemoveAt(0); // not inserted
                }
                else
                { // there was an empty argument and the user kept it; we steal that slot
                    arguments[0] = str;
                }
            }
            else
            {
                if (arguments.Count == 0 || arguments[0] != str)
                {
                    arguments.Insert(0, str);
                    if (arguments.Count > MAX_ARGUMENTS)
                        arguments.RemoveAt(arguments.Count - 1);
                }
            }
        }

        /// <summary>
        /// Reads a character.
        /// </summary>
        /// <returns>Input character.</returns>
        public char? ReadChar()
        {
            this.ThrowIfClosed();

            // Reads one byte at a time and stops at the first complete character; a multi-byte
            // character returns no chars until its last byte, because the decoder keeps its state
            // between calls.
            var bytes = new byte[1];
            var chars = new char[1];

            while (true)
            {
                // Blocks until a byte arrives or the stream ends.
                int b = InputStream.ReadByte();
                // End of input gives null, even if the decoder still holds part of a character.
                if (b < 0)
                    return null;

                bytes[0] = (byte)b;
                if (decoder.GetChars(bytes, 0, 1, chars, 0) > 0)
                {
                    return chars[0];
                }
            }
        }

        /// <summary>
        /// Reads a line of text.
        /// </summary>
        /// <returns>Input typed by the user; NULL if error.</returns>
        public string ReadString()
        {
            return ReadString(false);
        }

        /// <summary>
        /// Reads string.
        /// </summary>
        /// <returns>Input typed by the user; NULL if error.</returns>
        public string ReadString(bool password)
        {
            while (true)
            {
                var chBox = this.ReadChar();
                if (!chBox.HasValue)
                {
                    // At end of input a partly typed line is returned without Enter; null only
                    // when nothing was typed.
                    if (readLine.Length == 0)
                        return null;
                    var rest = readLine.ToString();
                    readLine.Length = 0;
                    readOffset = 0;
                    return rest;
                }

                char read_char = chBox.Value;
                // Without a console there is no echo and no editing: CR, LF or CR LF end the line,
                // and control characters are dropped.
                if (console == null)
                {
                    if (cr_received)
                    {
                        cr_received = false;
                        if (read_char == '\n')
                            continue;
                    }
                    switch (read_char)
                    {
                        case '\n':
                        case '\r':
                            { // Enter
                                cr_received = read_char == '\r';
                                var ret = readLine.ToString();
                                readLine.Length = 0;
                                return ret;
                            }
                        default:
                            {
                                // Characters below 32 (tab, ESC and so on) are not added.
                                if (read_char >= 32)
                                    readLine.Append(read_char);
                                break;
                            }
                    }
                }
                else
                {
                    if (escape_CSI)
                    {
                        // An ASCII letter or '~' ends the sequence; any other character (digits,
                        // ';') is a parameter and is added to `CSI`.
                        if ((char.IsLetter(read_char) || (read_char == '~')) && read_char < 128)
                        {
                            escape_CSI = false;
                            string path;
                            switch (read_char)
                            {
                                // Moves to an older recall entry. On the first UP the typed text
                                // is saved as slot 0 and entry 1 is shown: typing "pw" with
                                // ["ls","cd"] gives ["pw","ls","cd"] and shows "ls". With nothing
                                // typed, an empty placeholder is saved, which Enter later removes
                                // or fills.
                                case 'A': // UP
                                    {
                                        if (password)
                                            break;
                                        if (arguments.Count <= 0)
                                            break;
                                        if (LastArgsPtr == -1)
                                        {
                                            ReplaceArgsLine(readLine.ToString());
                                            // With only the saved draft in the list there is
                                            // nothing older to show.
                                            if (arguments.Count < 2)
                                                break;
                                            LastArgsPtr = 1;
                                        }
                                        else
                                        {
                                            // Back at the draft slot after DOWN; edits made there
                                            // are saved before moving up again.
                                            if (LastArgsPtr == 0)
                                                arguments[0] = readLine.ToString();
                                            // At the oldest entry UP does nothing.
                                            if (LastArgsPtr < arguments.Count - 1)
                                                LastArgsPtr++;
                                            else
                                                break;
                                        }
                                        path = arguments[LastArgsPtr];
                                        this.ReplaceTtyLine(path);
                                        break;
                                    }
                                // Moves to a newer entry, down to slot 0 (the saved draft) at
                                // most.
                                case 'B': // DOWN
                                    {
                                        if (password)
                                            break;
                                        if (LastArgsPtr > 0)
                                        {
                                            LastArgsPtr--;
                                            path = arguments[LastArgsPtr];
                                            this.ReplaceTtyLine(path);
                                        }
                                        break;
                                    }
                                case 'C': // RIGHT
                                    {
                                        if (readOffset < readLine.Length)
                                        {
                                            // can't just Write() the text here due to newline conversion
                                            readOffset++;
                                            Console.MoveRight(1);
                                        }
                                        break;
                                    }
                                case 'D': // LEFT
                                    {
                                        if (readOffset > 0)
                                        {
                                            readOffset--;
                                            Console.MoveLeft(1);
                                        }
                                        break;
                                    }
                                // ESC[H and ESC[F are one terminal's home and end keys; the '~'
                                // forms below are another's.
                                case 'H': // HOME
                                    {
                                        CursorUp();
                                        break;
                                    }
                                case 'F': // END
                                    {
                                        CursorDown();
                                        break;
                                    }
                                case '~': // HOME&END escape sequences under Linux
                                    {
                                        // Parameters other than 1 to 4 are ignored.
                                        switch (CSI.ToString())
                                        {
                                            case "1": // HOME
                                                {
                                                    CursorUp();
                                                    break;
                                                }
                                            case "2": // INSERT
                                                {
                                                    insert_mode = !insert_mode;
                                                    break;
                                                }
                                            case "3": // DEL
                                                {
                                                    // Deletes the character under the cursor, then
                                                    // redraws the rest of the line plus one space to
                                                    // blank the freed last column and puts the cursor
                                                    // back; "abcd" at offset 1 becomes "acd" and "cd "
                                                    // is written. In password mode the tail is drawn as
                                                    // '*'.
                                                    if (readOffset < readLine.Length)
                                                    {
                                                        readLine.Remove(readOffset, 1);
                                                        path = readLine.ToString();
                                                        Console.StoreCursorPosition();
                                                        Write((password ? "".PadLeft(path.Length - readOffset, '*') : path.Substring(readOffset)) + ' ');
                                                        Console.RestoreCursorPosition();
                                                    }
                                                    break;
                                                }
                                            case "4": // END
                                                {
                                                    CursorDown();
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                        }
                        else
                        { // collecting a CSI
                            // The '[' that starts the sequence never lands here; it is consumed
                            // below when `EscapeOut` is set.
                            CSI.Append(read_char);
                        }
                    }
                    else
                    {
                        if (cr_received)
                        { // eat a LF after a CR
                            cr_received = false;
                            if (read_char == '\n')
                                continue;
                        }
                        switch (read_char)
                        {
                            // Falls through to the LF code; `cr_received` makes a following LF be
                            // skipped.
                            case '\r': // CR
                                {
                                    cr_received = true;
                                    goto case '\n';
                                }
                            case '\n': // LF
                                {
                                    WriteLine();
                                    // Trailing whitespace is trimmed; only non-empty lines enter
                                    // the recall list.
                                    var ret = readLine.ToString().TrimEnd();
                                    readLine.Length = 0;
                                    readOffset = 0;
                                    if (ret.Length > 0)
                                        ReplaceArgsLine(ret);
                                    return ret;
                                }
                            // DEL (127) and backspace both erase the character before the cursor.
                            case (char)127: // DEL
                            case '\b': // backspace
                                {
                                    if (readOffset <= 0)
                                        break;
                                    // At the end of the line the console's own backspace erases it
                                    // on screen.
                                    if (readOffset == readLine.Length)
                                    {
                                        readOffset--; // removing last char
                                        Console.Backspace();
                                        readLine.Remove(readOffset, 1);
                                        break;
                                    }
                                    // Mid-line: the cursor moves left, the shortened tail plus a
                                    // space is redrawn, and the cursor is restored; "abcd" at
                                    // offset 2 becomes "acd" at offset 1 and "cd " is written.
                                    readOffset--;
                                    readLine.Remove(readOffset, 1);
                                    var path = readLine.ToString();
                                    Console.MoveLeft(1);
                                    Console.StoreCursorPosition();
                                    Write((password ? "".PadLeft(path.Length - readOffset, '*') : path.Substring(readOffset)) + ' ');
                                    Console.RestoreCursorPosition();
                                    break;
                                }
                            case (char)91: // CSI prefix '['
                                {
                                    // A '[' not directly after ESC is typed as a normal character.
                                    if (!EscapeOut)
                                        goto default;
                                    EscapeOut = false; // CSI has already been started
                                    escape_CSI = true;
                                    break;
                                }
                            case (char)27: // ESC
                                {
                                    // Each ESC starts a new sequence, so old parameters are
                                    // cleared.
                                    CSI.Length = 0;
                                    EscapeOut = true; // next char after ESC has not arrived yet
                                    break;
                                }
                            default:
                                {
                                    // Other control characters are ignored.
                                    if (read_char >= 32)
                                    {
                                        if (readOffset == readLine.Length)
                                        {
                                            readLine.Append(read_char);
                                            readOffset++;
                                            // Password input is echoed as '*', but the real
                                            // character is stored.
                                            if (password)
                                                Write('*');
                                            else
                                                Write(read_char);
                                        }
                                        else
                                        {
                                            // Overwrite mode: the character at the cursor is
                                            // replaced, so the line length stays the same.
                                            if (insert_mode)
                                            {
                                                readLine[readOffset] = read_char;
                                                readOffset++;
                                                if (password)
                                                    Write('*');
                                                else
                                                    Write(read_char);
                                            }
                                            else
                                            {
                                                // Insert mode: after the echo, the rest of the line
                                                // is redrawn and the cursor is restored just after
                                                // the new character; "abd" at offset 2 plus 'c'
                                                // gives "abcd", and "d" is written.
                                                readLine.Insert(readOffset, read_char.ToString());
                                                readOffset++;
                                                var path = readLine.ToString();
                                                if (password)
                                                    Write('*');
                                                else
                                                    Write(read_char);
                                                Console.StoreCursorPosition();
                                                if (password)
                                                    Write("".PadLeft(path.Length - readOffset, '*'));
                                                else
                                                    Write(path.Substring(readOffset));
                                                Console.RestoreCursorPosition();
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

        #endregion
    }
}
