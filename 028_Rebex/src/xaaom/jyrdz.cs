/*
 * Runs a command's body on a dedicated background thread and reports its exit code through a
 * completion object, using 127 when the body throws. Input, output and error streams are obtained
 * lazily, either from the core or from the attached terminal. On top of them it offers
 * text-writing helpers and a line reader. Without a terminal, the reader returns raw lines. With a
 * terminal, it acts as a line editor that echoes input, handles cursor and history escape
 * sequences, and can mask input with '*'. Shutdown requests are checked before I/O through kelid
 * and surface as an ObjectDisposedException that Run logs at debug level.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace xaaom {

	/// <summary>
	/// Process base (internal class connecting public Process class to the core). Handles the whole process run.
	/// </summary>
	internal abstract class jyrdz : zhjey, hhzrx {
		/// <summary>
		/// Exit code reported whenever the process body ends with an exception.
		/// </summary>
		public const int mmzgg = 127;

		// IO

		private readonly System.Text.Encoding encoding;
		/// <summary>
		/// One decoder is kept for all reads, so a multi-byte character split across calls to wxoin
		/// is still decoded.
		/// </summary>
		private readonly System.Text.Decoder decoder;
		private readonly mitdg core;

		private ilsdn terminal;

		private Thread processThread;

		private volatile bool closed;
		private volatile bool shutDown;

		/// <summary>
		/// Left null unless upuvo is called, in which case Run reports 0.
		/// </summary>
		private int? exitCode;

		private Stream inputStream;
		private Stream outputStream;
		private Stream errorStream;

		private readonly kxyew<int> completion;

		Task<int> zhjey.pyslr => completion.ulvvh;

		protected void upuvo(int code) {
			this.exitCode = code;
		}

		protected ilsdn luaka => terminal;

		protected bool xkqyl => core.jyvga;

		/// <summary>
		/// Fetched from the core on first use and then reused.
		/// </summary>
		protected Stream dgykl
		{
			get
			{
				if (inputStream == null) {
					inputStream = core.znpyf();
				}

				return inputStream;
			}
		}

		/// <summary>
		/// Goes to the terminal's stream when a terminal is attached, otherwise to the core's
		/// output stream. The terminal is assigned before the thread starts, so the first access
		/// sees it.
		/// </summary>
		protected Stream jiqrg
		{
			get
			{
				if (outputStream == null)
				{
					if (terminal == null)
					{
						outputStream = core.kahtl();
					}
					else
					{
						outputStream = terminal.gpydo;
					}
				}

				return outputStream;
			}
		}

		/// <summary>
		/// With a terminal, error text shares the same terminal stream as normal output.
		/// </summary>
		protected Stream efbxf
		{
			get
			{
				if (errorStream == null)
				{
					if (terminal == null)
					{
						errorStream = core.yedlc();
					}
					else
					{
						errorStream = terminal.gpydo;
					}
				}

				return errorStream;
			}
		}

		protected mitdg axiht => core;

		protected jyrdz(mitdg processCore) {
			core = processCore;

			encoding = processCore.wsnhk;
			decoder = encoding.GetDecoder();

			completion = new kxyew<int>();
		}

		internal void ukkll(Exception error) {
			core.qjqbc(error);
		}

		/// <summary>
		/// Starts the process body without a cancellation token.
		/// </summary>
		void zhjey.niesl() {
			terminal = core.tdslj;

			processThread = new Thread(RunWithoutCancellation);
			processThread.IsBackground = true;
			processThread.Name = Thread.CurrentThread.Name + ".Process";
			processThread.Start();
		}

		/// <summary>
		/// Throws at once if the token is already cancelled. Otherwise it registers a callback that
		/// calls jvreu on the completion object and starts the thread. The registration is disposed
		/// in Run's finally block, or here if startup fails.
		/// </summary>
		Task zhjey.yhlaq(CancellationToken cancellationToken) {
			cancellationToken.ThrowIfCancellationRequested();

			CancellationTokenRegistration registration = default;

			try {
				if (cancellationToken.CanBeCanceled) {
					// Important! Join this registration with pt by calling Dispose
					// explicitly. This is mitigation for race condition between Dispose
					// on registration that is returned and external - done at end of
					// your function - underlying CancellationTokenSource that can stay
					// alive and wait for your call after your function returns.
					registration = cancellationToken.Register(static state => ((kxyew<int>)state).jvreu(), completion);
				}

				terminal = core.tdslj;

				processThread = new Thread(
					() => {
						Run(registration);
					}
				);
				processThread.IsBackground = true;
				processThread.Name = Thread.CurrentThread.Name + ".Process";
				processThread.Start();

				// Returns right after the thread starts; the exit code is delivered through pyslr.
				return lkjse.lxwob;
			}
			catch {
				registration.Dispose();

				throw;
			}
		}

		void zhjey.pgilr() {
			closed = true;
		}

		void zhjey.zgwpc() {
			shutDown = true;
		}

		/// <summary>
		/// Runs iknws and always passes a result to completion.fyndn, even if the body throws.
		/// </summary>
		private void Run(CancellationTokenRegistration registration = default) {
			int result = 0;

			try
			{
				iknws();
				result = exitCode.GetValueOrDefault();
			}
			catch (ObjectDisposedException error) {
				// Failures caused by a closed channel or a shutdown request are expected, so they
				// are logged at debug level instead of being reported as errors.
				if (closed || error is ProcessShutDownException) {
					core.yjsdj(LogLevel.Debug, "Command failed due to closed channel.");
				}
				else {
					ukkll(error);
				}
				result = mmzgg;
			}
			catch (Exception error) {
				ukkll(error);
				result = mmzgg;
			}
			finally {
				try {
					registration.Dispose();
				}
				catch (ObjectDisposedException) {
					// Expected, sometimes the dispose already ran by calling Dispose on core.
				}

				completion.fyndn(result);
			}
		}

		protected virtual void iknws() {
		}

		/// <summary>
		/// Derives from ObjectDisposedException so that Run treats a shutdown like a closed
		/// channel.
		/// </summary>
		private class ProcessShutDownException : ObjectDisposedException {
			public ProcessShutDownException(string objectName, string message) : base(objectName, message) {
			}
		}

		/// <summary>
		/// Called before every read and write, so setting shutDown makes the next I/O call throw.
		/// </summary>
		protected void kelid() {
			if (shutDown) {
				throw new ProcessShutDownException("ProcessBase", "Process was shut down.");
			}
		}

		/// <summary>
		/// Uses the terminal and must only be called when one is attached.
		/// </summary>
		public void urzny() {
			kelid();

			terminal.ltyqk();

			cursor = 0;
		}

		/// <summary>
		/// Appends a bare "\n", encodes with the core's encoding and writes to the output stream.
		/// </summary>
		private void WriteText(string text, bool newLine) {
			kelid();

			if (newLine) {
				text += "\n";
			}

			byte[] data = encoding.GetBytes(text);

			jiqrg.Write(data, 0, data.Length);
		}

		/// <summary>
		/// Without arguments, the text is written as is, so braces in it aren't treated as
		/// placeholders.
		/// </summary>
		public void sxpyq(string format, params object[] args) {
			if (args == null || args.Length == 0) {
				WriteText(format, false);
			}
			else {
				WriteText(qugru.eifgz(format, args), false);
			}
		}

		public void tkvhv(string format, params object[] args) {
			if (args == null || args.Length == 0) {
				WriteText(format, true);
			}
			else {
				WriteText(qugru.eifgz(format, args), true);
			}
		}

		public void awzsv(object value) {
			WriteText(value.ToString(), false);
		}

		public void sagye(object value) {
			WriteText(value.ToString(), true);
		}

		public void qgwvt() {
			WriteText("", true);
		}

		/// <summary>
		/// Moves the terminal cursor back by the current offset to the line start.
		/// </summary>
		private void MoveCursorToStart() {
            if (cursor != 0) {
                terminal.sbomx(cursor);

                cursor = 0;
            }
        }

		private void MoveCursorToEnd() {
			if (cursor != line.Length) {
				terminal.angms(line.Length - cursor);

				cursor = line.Length;
			}
		}

		/// <summary>
		/// Pads the new text to the old line's length so leftover characters on screen are
		/// overwritten with spaces. Example: replacing "hello" with "hi" writes "hi" followed by
		/// three spaces.
		/// </summary>
		private void ReplaceLine(string text) {
			MoveCursorToStart();

			string padded = text.PadRight(line.Length);

			sxpyq(padded);

			line.Length = 0;
			line.Append(text);

			// After writing, the terminal cursor sits at the end of the padded text.
			cursor = padded.Length;

			MoveCursorToEnd();
		}

		/// <summary>
		/// Keeps the newest entry at index 0 and ends any history browsing. An empty entry at index
		/// 0 is the placeholder left when browsing began on an empty line.
		/// </summary>
		private void AddToHistory(string text)
        {
            historyIndex = -1;

            // Example: with ["", "ls"], entering "ls" drops the placeholder, while entering "cd"
            // replaces it, giving ["cd", "ls"].
            if (history.Count >= 2 && history[0].Length == 0) {
                if (history[1] == text) {
                    history.RemoveAt(0);
                }
                else {
                    history[0] = text;
                }
            }
            else if (history.Count == 0 || history[0] != text) {
                // A line equal to the newest entry isn't added twice.
                history.Insert(0, text);

                // Holds at most 64 entries; the oldest is dropped.
                if (history.Count > 64) {
                    history.RemoveAt(history.Count - 1);
                }
            }
        }

        /// <summary>
        /// Feeds one byte at a time to the decoder until it produces a character. It returns null
        /// at end of input.
        /// </summary>
        public char? wxoin() {
            kelid();

            // Reuses the same decoder instance, so bytes of a partly decoded character stay
            // buffered in it between calls.
            byte[] bytes = new byte[1];
            char[] chars = new char[1];

            Stream stream = dgykl;

            for (;;) {
                int value = stream.ReadByte();

                if (value < 0) {
                    return null;
                }

                bytes[0] = (byte)value;

                if (decoder.GetChars(bytes, 0, 1, chars, 0) > 0) {
                    return chars[0];
                }
            }
        }

        public string dkncs() {
            return vnksn(false);
        }

        /// <summary>
        /// Reads one line; with mask true, echo shows '*' and history is neither used nor updated.
        /// It returns null only at end of input with nothing buffered.
        /// </summary>
        public string vnksn(bool mask) {
            string text;

            for (;;) {
                char? next = wxoin();

                // At end of input a partial line is still returned, and the line buffer is
                // cleared.
                if (next == null) {
                    if (line.Length == 0) {
                        return null;
                    }
                    else {
                        text = line.ToString();
                        line.Length = 0;
                        cursor = 0;
                        return text;
                    }
                }

                char c = next.Value;

                // Without a terminal there is no echo or editing. CR or LF ends the line, and
                // characters below space are dropped.
                if (terminal == null) {
                    if (c == '\n' || c == '\r') {
                        text = line.ToString();
                        line.Length = 0;
                        return text;
                    }

                    if (c >= ' ') {
                        line.Append(c);
                    }

                    continue;
                }

                if (inEscapeSequence) {
                    if (Char.IsLetter(c) || c == '~') {
                        // Only an ASCII letter or '~' ends a sequence. Non-ASCII letters are
                        // stored like parameter characters.
                        if (c < 128) {
                            inEscapeSequence = false;

                            switch (c) {
                                default:
                                {
                                    continue;
                                }
                                case 'A':
                                {
                                    // Up arrow. The first press saves the current line into
                                    // history and shows the next-older entry. Example: history
                                    // ["ls", "cd"] with "ab" typed becomes ["ab", "ls", "cd"] and
                                    // shows "ls".
                                    if (mask) {
                                        continue;
                                    }
                                    if (history.Count > 0) {
                                        if (historyIndex == -1) {
                                            AddToHistory(line.ToString());
                                            historyIndex = Math.Min(1, history.Count - 1);
                                        }
                                        else {
                                            // Edits made while the saved line (index 0) is shown
                                            // are written back before moving up.
                                            if (historyIndex == 0) {
                                                history[0] = line.ToString();

                                            }
                                            if (historyIndex < history.Count - 1) {
                                                historyIndex++;
                                            }
                                            else {
                                                continue;
                                            }
                                        }

                                        text = history[historyIndex];

                                        ReplaceLine(text);
                                    }
                                    continue;
                                }
                                case 'B':
                                {
                                    if (mask) {
                                        continue;
                                    }
                                    // Down arrow moves toward newer entries and stops at index 0,
                                    // the saved line.
                                    if (historyIndex > 0) {
                                        historyIndex--;

                                        text = history[historyIndex];

                                        ReplaceLine(text);
                                    }
                                    continue;
                                }
                                case 'C':
                                {
                                    // Right and left arrows move the cursor one step within the
                                    // line bounds.
                                    if (cursor < line.Length) {
                                        cursor++;

                                        terminal.angms(1);
                                    }
                                    continue;
                                }
                                case 'D':
                                {
                                    if (cursor > 0) {
                                        cursor--;

                                        terminal.sbomx(1);
                                    }
                                    continue;
                                }
                                case 'E':
                                {
                                    continue;
                                }
                                case 'F':
                                {
                                    MoveCursorToEnd();
                                    continue;
                                }
                                case 'G':
                                {
                                    continue;
                                }
                                case 'H':
                                {
                                    MoveCursorToStart();
                                    continue;
                                }
                                case '~':
                                {
                                    // The collected parameter picks the action: 1 is home, 2
                                    // toggles overwrite, 3 deletes under the cursor, 4 is end, and
                                    // 5 and 6 are ignored.
                                    switch (escapeSequence.ToString()) {
                                        case "1":
                                        {
                                            MoveCursorToStart();
                                            break;
                                        }
                                        case "2":
                                        {
                                            overwrite = !overwrite;
                                            break;
                                        }
                                        case "3":
                                        {
                                            // Redraws the rest of the line plus one space to blank
                                            // the last column. The calls to uheut and pgsyh
                                            // surround the redraw.
                                            if (cursor < line.Length) {
                                                line.Remove(cursor, 1);

                                                text = line.ToString();

                                                terminal.uheut();

                                                sxpyq((mask ? "".PadLeft(text.Length - cursor, '*') : text.Substring(cursor)) + " ");

                                                terminal.pgsyh();
                                            }
                                            break;
                                        }
                                        case "4":
                                        {
                                            MoveCursorToEnd();
                                            break;
                                        }
                                        case "5":
                                        {
                                            break;
                                        }
                                        case "6":
                                        {
                                            break;
                                        }
                                    }
                                    continue;
                                }
                            }
                        }
                    }
                    // Parameter characters such as digits accumulate until the final character
                    // arrives.
                    escapeSequence.Append(c);

                    continue;
                }

                // After a CR, an immediately following LF is swallowed, so CRLF ends only one
                // line.
                if (skipLineFeed) {
                    skipLineFeed = false;

                    if (c == '\n') {
                        continue;
                    }
                }

                // Echoes a newline and returns the line with trailing whitespace removed. Only
                // non-empty, unmasked lines enter history.
                if (c == '\n' || c == '\r') {
                    skipLineFeed = c == '\r';

                    qgwvt();

                    text = line.ToString().TrimEnd();

                    line.Length = 0;
                    cursor = 0;

                    if (text.Length > 0 && !mask) {
                        AddToHistory(text);
                    }

                    return text;
                }

                if (c == '\u001B') {
                    escapeSequence.Length = 0;
                    escapeStarted = true;
                    continue;
                }

                // Only "ESC [" starts a sequence; any other character after ESC is handled as
                // ordinary input.
                if (escapeStarted) {
                    escapeStarted = false;
                    if (c == '[') {
                        inEscapeSequence = true;
                        continue;
                    }
                }

                // Both DEL and backspace delete before the cursor. At the end of the line this is
                // a single terminal call; in the middle, the tail is redrawn and a trailing space
                // blanks the last column.
                if (c == '\u007F' || c == '\b') {
                    if (cursor > 0) {
                        if (cursor == line.Length) {
                            cursor--;

                            terminal.swhfa();

                            line.Remove(cursor, 1);
                        }
                        else {
                            cursor--;

                            line.Remove(cursor, 1);

                            text = line.ToString();

                            terminal.sbomx(1);

                            terminal.uheut();

                            sxpyq((mask ? "".PadLeft(text.Length - cursor, '*') : text.Substring(cursor)) + " ");

                            terminal.pgsyh();
                        }
                    }

                    continue;
                }

                if (c >= ' ') {
                    if (cursor == line.Length) {
                        line.Append(c);

                        cursor++;

                        if (mask) {
                            awzsv('*');
                        }
                        else {
                            awzsv(c);
                        }
                    }
                    else if (overwrite) {
                        // Overwrite mode replaces the character under the cursor and echoes only
                        // that character.
                        line[cursor] = c;

                        cursor++;

                        if (mask) {
                            awzsv('*');
                        }
                        else {
                            awzsv(c);
                        }
                    }
                    else {
                        // Insert mode echoes the character, then redraws the shifted tail, with
                        // the cursor saved and restored around the redraw.
                        line.Insert(cursor, c);

                        cursor++;

                        text = line.ToString();

                        if (mask) {
                            awzsv('*');
                        }
                        else {
                            awzsv(c);
                        }

                        terminal.uheut();

                        if (mask) {
                            sxpyq("".PadLeft(text.Length - cursor, '*'));
                        }
                        else {
                            sxpyq(text.Substring(cursor));
                        }

                        terminal.pgsyh();
                    }
                }
            }

        }

        private void RunWithoutCancellation() {
            Run();
        }

        /// <summary>
        /// Command history, newest first.
        /// </summary>
        private readonly List<string> history = new List<string>();
        /// <summary>
        /// Index of the entry being shown, or -1 when history isn't being browsed.
        /// </summary>
        private int historyIndex = -1;

        private readonly StringBuilder escapeSequence = new StringBuilder();

        private readonly StringBuilder line = new StringBuilder();

        private bool escapeStarted;
        private bool inEscapeSequence;
        /// <summary>
        /// Position within line that matches the terminal cursor; every edit keeps the two in step.
        /// </summary>
        private int cursor;
        /// <summary>
        /// Toggled by the "2~" sequence; when set, typed characters replace instead of insert.
        /// </summary>
        private bool overwrite;
        private bool skipLineFeed;
    }
}
