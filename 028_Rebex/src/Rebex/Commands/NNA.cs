/*
 * Runs a command on its own thread over a channel's input and output streams, writing text in the
 * context's encoding and reading lines either raw or with terminal-style editing. XF stores the
 * streams and terminal, calls the NF hook on the caller's thread, then starts a thread that runs
 * QF. When QF returns or throws, that thread sets exit code 127 on failure, raises Q, clears
 * running and signals the event that BF waits on. GF sets a flag that SA turns into an exception
 * at the next write or check, then calls PF. Line-editing and history state is kept in fields
 * across LA calls.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Text;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols;

namespace Rebex.Commands {

	internal abstract class NNA : CNA, JNA {

		readonly Encoding encoding;
		/// <summary>
		/// One decoder is kept for the life of the command, so a multi-byte character that arrives
		/// across several ReadByte calls is still put together.
		/// </summary>
		readonly Decoder decoder;
		readonly TNA client;
		readonly HZA context;
		readonly UEA channel;
		FPA terminal;
		Thread processThread;
		/// <summary>
		/// These flags are set on the caller's thread and read on the process thread.
		/// </summary>
		volatile bool running;
		volatile bool shutdown;
		volatile bool shutdownTerminal;
		int exitCode;
		Stream input;
		Stream output;
		readonly ManualResetEvent terminated;

		protected NNA(TNA client) {
			this.client = client;
			this.channel = client.LF;
			this.context = client.BF;
			this.encoding = client.BF.Z();
			this.decoder = this.encoding.GetDecoder();
			this.terminated = new ManualResetEvent(false);
		}

		int CNA.RF
		{
			get { return this.exitCode; }
		}

		protected void ZF(int exitCode) {
			this.exitCode = exitCode;
		}

		protected FPA EF {
			get { return this.terminal; }
		}

		protected Stream IA {
			get { return this.input; }
		}

		protected Stream DA {
			get { return this.output; }
		}

		protected TNA FA {
			get { return this.client; }
		}

		internal void AA(Exception e) {
			this.context.DD(this.channel, e);
		}

		bool CNA.UF
		{
			get { return this.running; }
		}

		void CNA.XF(Stream input, Stream output, Stream error) {
			
			// A null terminal selects the LF-terminated line mode without echo in LA.
			this.terminal = this.client.OF;
			this.running = true;

			this.input = input;
			this.output = output;
			this.NF();
			this.processThread = new Thread(new ThreadStart(this.ProcessStart));
			// The process thread is named after the calling thread with ".Process" added.
			this.processThread.Name = Thread.CurrentThread.Name + ".Process";
			this.processThread.Start();

		}

		void CNA.LF() {
			// Only marks the terminal as closed, so that ProcessStart logs the resulting
			// ObjectDisposedException at Info level instead of reporting it.
			this.shutdownTerminal = true;
		}

		void CNA.GF() {
			// The flag is set before PF runs, so any write the process makes afterwards throws
			// from SA.
			this.shutdown = true;
			this.PF();
		}

		bool CNA.BF(int millisecondsTimeout) {

			// True if the process thread finished within the timeout.
			return this.terminated.WaitOne(millisecondsTimeout, false);

		}

		public event EventHandler Q;

		void ProcessStart() {

			try {
				this.QF();
			}
			catch (ObjectDisposedException e) {
				// ProcessShutdownException derives from ObjectDisposedException, so a shutdown
				// raised by SA lands here and is only logged.
				if (!this.shutdownTerminal && !(e is ProcessShutdownException))
					this.AA(e);
				else
					context.FD(LogLevel.Info, "Command failed due to closed channel.");
				// 127 replaces any exit code that QF set through ZF before it failed.
				exitCode = 127;
			}
			catch (Exception e) {
				this.AA(e);
				exitCode = 127;
			}

			// The handler is copied to a local so that an unsubscribe between the null check and
			// the call cannot cause a null call.
			EventHandler handler = Q;
			if (handler != null)
				handler.Invoke(this, EventArgs.Empty);

			// running is cleared before the event is set, so a caller released by BF already sees
			// UF as false.
			running = false;

			this.terminated.Set();

		}

		protected virtual void QF() {
		}

		protected virtual void NF() {
		}

		protected virtual void PF() {
		}

		protected void SA() {
			if (this.shutdown)
				throw new ProcessShutdownException("Process was shut down.");
		}

		public void VA() {
			this.SA();
			this.terminal.Z();
			// The line buffer is kept and only the cursor is reset, because the cleared screen
			// puts the cursor at column zero.
			this.terminalCursor = 0;
		}

		void KF(string text, bool newLine) {

			// Each write checks for shutdown first, so a shut-down process stops at its next
			// output.
			this.SA();
			if (newLine)
				text += '\n';

			// use specified encoding
			byte[] buf = encoding.GetBytes(text);
			output.Write(buf, 0, buf.Length);

		}

		public void KF(string format, params object[] text) {
			// With no arguments the format is written literally, so braces in it are not parsed by
			// string.Format.
			if (text == null || text.Length == 0) {
				this.KF(format, false);
			} else {
				this.KF(string.Format(format, text), false);
			}
		}

		public void YF(string format, params object[] text) {
			if (text == null || text.Length == 0) {
				this.KF(format, true);
			} else {
				this.KF(string.Format(format, text), true);
			}
		}

		public void KF(object text) {

			this.KF(text.ToString(), false);

		}

		public void YF(object text) {

			this.KF(text.ToString(), true);

		}

		public void YF() {

			this.KF("", true);

		}

		#region LineRead

		/* Lines are read in two modes:
		 * 
		 *   1. Without a terminal
		 *      
		 *      Printable characters are buffered until LF character is received.
		 *      
		 *   2. With a terminal
		 *      
		 *      Input is echoed and the line ends with CR character.
		 *      Control sequences are handled for backspace, delete, insert,
		 *      home, end, arrows and history.
		 */

		int historyPosition = -1;
		List<string> history = new List<string>();
		StringBuilder escapeBuffer = new StringBuilder();
		StringBuilder lineBuffer = new StringBuilder();
		int terminalCursor; // cursor position within the line
		bool isEscape; // ESC has been received
		bool isEscapeCode; // escape sequence after ESC [ is being read
		bool isOverwriteMode;

		void MoveCursorHome() {
			if (this.terminalCursor != 0) {
				this.terminal.VD(this.terminalCursor);
				this.terminalCursor = 0;
			}
		}

		void MoveCursorEnd() {
			if (this.terminalCursor != this.lineBuffer.Length) {
				this.terminal.SD(this.lineBuffer.Length - this.terminalCursor);
				this.terminalCursor = this.lineBuffer.Length;
			}
		}

		void ReplaceLine(string text) {
			this.MoveCursorHome();
			// Padding to the old length overwrites leftovers: with an old line "hello" and new
			// text "hi", "hi   " is written and the cursor becomes 5. MoveCursorEnd then passes 2
			// − 5 = −3 to SD and sets the cursor to 2.
			string padded = text.PadRight(this.lineBuffer.Length);
			this.KF(padded);
			this.lineBuffer.Length = 0;
			this.lineBuffer.Append(text);
			this.terminalCursor = padded.Length;
			this.MoveCursorEnd();
		}

		void AddToHistory(string line) {

			// Index 0 is the newest entry, and any new line ends history browsing.
			this.historyPosition = -1;

			// the first entry may hold the line being edited
			if (this.history.Count >= 2 && this.history[0].Length == 0) {
				if (this.history[1] == line) {
					this.history.RemoveAt(0);
					return;
				}
				this.history[0] = line;
				return;
			}

			// A line equal to the newest entry is not stored again, and the list is capped at 64
			// entries with the oldest dropped.
			if (this.history.Count == 0 || this.history[0] != line) {
				this.history.Insert(0, line);
				if (this.history.Count > 64)
					this.history.RemoveAt(this.history.Count - 1);
			}
		}

		public char? BA() {

			byte[] buf = new byte[1];
			char[] chars = new char[1];
			// Bytes are fed to the decoder one at a time until it yields a character. End of
			// stream returns null.
			do {
				int b = this.input.ReadByte();
				if (b < 0)
					return null;
				buf[0] = (byte)b;
			} while (this.decoder.GetChars(buf, 0, 1, chars, 0) == 0);

			return chars[0];
		}

		public string LA() {
			return this.LA(false);
		}

		/// <summary>
		/// When masked, characters are echoed as '*' and history is neither used nor updated.
		/// </summary>
		public string LA(bool masked) {

			string line;
			while (true) {

				char? read = this.BA();
				if (!read.HasValue) {
					// end of input
					if (this.lineBuffer.Length == 0)
						return null;
					line = this.lineBuffer.ToString();
					this.lineBuffer.Length = 0;
					this.terminalCursor = 0;
					return line;
				}

				char c = read.Value;

				if (this.terminal == null) {

					// no terminal: lines end with LF
					if (c == '\n') {
						line = this.lineBuffer.ToString();
						this.lineBuffer.Length = 0;
						return line;
					}
					// Control characters are dropped, so the CR of a CRLF pair never reaches the
					// line.
					if (c >= ' ')
						this.lineBuffer.Append(c);

				}
				else if (this.isEscapeCode) {

					// A letter or '~' ends the sequence; anything else, such as digits, is
					// collected. For example, ESC [ 3 ~ leaves "3" in escapeBuffer, which means
					// delete.
					if ((char.IsLetter(c) || c == '~') && c < 128) {
						this.isEscapeCode = false;
						switch (c) {
							case 'A': // up: older history entry
								if (masked || this.history.Count <= 0)
									continue;
								// The first up press saves the edited line into history and jumps
								// to entry 1, because entry 0 now holds that saved line.
								if (this.historyPosition == -1) {
									this.AddToHistory(this.lineBuffer.ToString());
									if (this.history.Count < 2)
										continue;
									this.historyPosition = 1;
								}
								else {
									// Edits made while showing slot 0 are written back into it
									// before moving to an older entry.
									if (this.historyPosition == 0)
										this.history[0] = this.lineBuffer.ToString();
									if (this.historyPosition >= this.history.Count - 1)
										continue;
									this.historyPosition++;
								}
								this.ReplaceLine(this.history[this.historyPosition]);
								continue;

							case 'B': // down: newer history entry
								if (masked || this.historyPosition <= 0)
									continue;
								this.historyPosition--;
								this.ReplaceLine(this.history[this.historyPosition]);
								continue;

							case 'C': // right
								if (this.terminalCursor < this.lineBuffer.Length) {
									this.terminalCursor++;
									this.terminal.SD(1);
								}
								continue;

							case 'D': // left
								if (this.terminalCursor > 0) {
									this.terminalCursor--;
									this.terminal.VD(1);
								}
								continue;

							case 'H': // home
								this.MoveCursorHome();
								continue;

							case 'F': // end
								this.MoveCursorEnd();
								continue;

							case '~':
								switch (this.escapeBuffer.ToString()) {
									case "1": // home
										this.MoveCursorHome();
										break;
									case "2": // insert
										this.isOverwriteMode = !this.isOverwriteMode;
										break;
									case "3": // delete
										if (this.terminalCursor < this.lineBuffer.Length) {
											this.lineBuffer.Remove(this.terminalCursor, 1);
											line = this.lineBuffer.ToString();
											this.terminal.DD();
											// The tail after the cursor is rewritten, followed by
											// one space that blanks the column freed by the
											// removed character.
											this.KF((masked ? "".PadLeft(line.Length - this.terminalCursor, '*') : line.Substring(this.terminalCursor)) + ' ');
											this.terminal.FD();
										}
										break;
									case "4": // end
										this.MoveCursorEnd();
										break;
								}
								continue;

							default:
								continue;
						}
					}

					this.escapeBuffer.Append(c);

				}
				else {

					// The escape flag applies only to the very next character; an ESC not followed
					// by '[' is dropped and that character is handled normally.
					bool escaped = this.isEscape;
					this.isEscape = false;
					switch (c) {
						case '[':
							if (escaped) {
								this.isEscapeCode = true;
								continue;
							}
							break;

						case '\u001B':
							this.escapeBuffer.Length = 0;
							this.isEscape = true;
							continue;

						case '\r':
							this.YF();
							// Trailing spaces are trimmed, and empty or masked lines stay out of
							// history.
							line = this.lineBuffer.ToString().TrimEnd();
							this.lineBuffer.Length = 0;
							this.terminalCursor = 0;
							if (line.Length > 0 && !masked)
								this.AddToHistory(line);
							return line;

						case '\b':
						case '\u007F':
							if (this.terminalCursor <= 0)
								continue;
							// At the end of the line a single MD call erases the character; in
							// mid-line the tail has to be redrawn.
							if (this.terminalCursor == this.lineBuffer.Length) {
								this.terminalCursor--;
								this.terminal.MD();
								this.lineBuffer.Remove(this.terminalCursor, 1);
								continue;
							}
							this.terminalCursor--;
							this.lineBuffer.Remove(this.terminalCursor, 1);
							line = this.lineBuffer.ToString();
							this.terminal.VD(1);
							this.terminal.DD();
							this.KF((masked ? "".PadLeft(line.Length - this.terminalCursor, '*') : line.Substring(this.terminalCursor)) + ' ');
							this.terminal.FD();
							continue;
					}

					if (c >= ' ') {
						if (this.terminalCursor == this.lineBuffer.Length) {
							this.lineBuffer.Append(c);
							this.terminalCursor++;
							this.KF(masked ? '*' : c);
						}
						else if (this.isOverwriteMode) {
							this.lineBuffer[this.terminalCursor] = c;
							this.terminalCursor++;
							this.KF(masked ? '*' : c);
						}
						else {
							this.lineBuffer.Insert(this.terminalCursor, c);
							this.terminalCursor++;
							line = this.lineBuffer.ToString();
							this.KF(masked ? '*' : c);
							this.terminal.DD();
							if (!masked)
								this.KF(line.Substring(this.terminalCursor));
							else
								this.KF("".PadLeft(line.Length - this.terminalCursor, '*'));
							this.terminal.FD();
						}
					}

				}
			}
		}

		#endregion

		/// <summary>
		/// Deriving from ObjectDisposedException routes a shutdown into the closed-channel branch
		/// of ProcessStart.
		/// </summary>
		class ProcessShutdownException : ObjectDisposedException {

			public ProcessShutdownException(string message)
					: base(message) {
			}

		}

	}
}
