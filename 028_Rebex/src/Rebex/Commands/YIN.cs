/*
 * Base class for commands that run on a session channel. EIN.QZ takes the terminal from the
 * context, calls the EG hook and starts a thread that runs the PG override. When PG returns or
 * throws, RunProcess sets the exit code, raises GE, clears isRunning and signals finishedEvent so
 * that WZ callers wake up. EIN.LZ sets the shutdown flag. The next FG check, made before every
 * write, then throws ShutdownException. The input, output and error streams are fetched lazily
 * from the context, or from the terminal when one exists. LG reads text lines, either as plain
 * newline-terminated input or, when a terminal is present, through a line editor with cursor keys,
 * history and masked entry.
 */
using System;
using System.IO;
using System.Threading;
using System.Text;
using System.Collections.Generic;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Commands
{
	internal abstract class YIN : EIN, Rebex.Net.Protocols.NIN
	{
		private readonly Encoding encoding;

		/// <summary>
		/// A single decoder is kept so that a multi-byte character split across reads still decodes
		/// correctly in AG.
		/// </summary>
		private readonly Decoder decoder;

		private readonly ZIN context;

		private readonly Rebex.Net.Protocols.WKN logger;

		private readonly IHN session;

		private KIN terminal;

		private Thread processThread;

		/// <summary>
		/// These flags are volatile because other threads set them through EIN.AZ and EIN.LZ while
		/// the process thread reads them.
		/// </summary>
		private volatile bool isRunning;

		private volatile bool isAborted;

		private volatile bool isShutDown;

		private int exitCode;

		private Stream inputStream;

		private Stream outputStream;

		private Stream errorStream;

		private readonly ManualResetEvent finishedEvent;

		/// <summary>
		/// Index 0 is the newest entry. While history is being browsed, slot 0 holds the line that
		/// was being typed.
		/// </summary>
		private List<string> history = new List<string>();

		/// <summary>
		/// -1 means the user is not browsing history.
		/// </summary>
		private int historyIndex = -1;

		/// <summary>
		/// Holds the parameter characters between "ESC [" and the final character, for example "3"
		/// in "ESC [3~".
		/// </summary>
		private StringBuilder escapeSequence = new StringBuilder();

		/// <summary>
		/// True when the previous character was ESC, so that a following '[' starts a sequence.
		/// </summary>
		private bool escapePending;

		private StringBuilder lineBuffer = new StringBuilder();

		private bool inEscapeSequence;

		/// <summary>
		/// The offset in lineBuffer that matches the terminal cursor. Every edit keeps the two in
		/// step.
		/// </summary>
		private int cursorPosition;

		private bool overwriteMode;

		protected YIN(ZIN context)
		{
			this.context = context;
			this.session = context.DZ;
			this.logger = context.OZ;
			this.encoding = context.OZ.ME();
			this.decoder = this.encoding.GetDecoder();
			this.finishedEvent = new ManualResetEvent(false);
		}

		int EIN.KZ
		{
			get
			{
				return this.exitCode;
			}
		}

		protected void GG(int exitCode)
		{
			this.exitCode = exitCode;
		}

		protected KIN NG
		{
			get
			{
				return this.terminal;
			}
		}

		/// <summary>
		/// The stream is created on first use and cached.
		/// </summary>
		protected Stream MG
		{
			get
			{
				if (this.inputStream == null)
				{
					this.inputStream = this.context.PG();
				}
				return this.inputStream;
			}
		}

		/// <summary>
		/// It is cached on first use, so the choice between the terminal stream and the context
		/// stream depends on whether a terminal was set at that moment.
		/// </summary>
		protected Stream YG
		{
			get
			{
				if (this.outputStream == null)
				{
					if (this.terminal == null)
					{
						this.outputStream = this.context.EG();
					}
					else
					{
						this.outputStream = this.terminal.B;
					}
				}
				return this.outputStream;
			}
		}

		/// <summary>
		/// When a terminal is present, error text goes to the same stream as normal output.
		/// </summary>
		protected Stream UG
		{
			get
			{
				if (this.errorStream == null)
				{
					if (this.terminal == null)
					{
						this.errorStream = this.context.ZG();
					}
					else
					{
						this.errorStream = this.terminal.B;
					}
				}
				return this.errorStream;
			}
		}

		protected ZIN IG
		{
			get
			{
				return this.context;
			}
		}

		internal void HG(Exception error)
		{
			this.logger.YE(this.session, error);
		}

		bool EIN.SZ
		{
			get
			{
				return this.isRunning;
			}
		}

		/// <summary>
		/// The terminal is taken before EG runs and before the thread starts, so the hook and the
		/// stream getters can see it.
		/// </summary>
		void EIN.QZ()
		{
			this.terminal = this.context.RZ;
			this.isRunning = true;
			this.EG();
			this.processThread = new Thread(new ThreadStart(this.RunProcess));
			this.processThread.Name = Thread.CurrentThread.Name + ".Process";
			this.processThread.Start();
		}

		void EIN.AZ()
		{
			this.isAborted = true;
		}

		/// <summary>
		/// Only sets a flag and runs the ZG hook. The process thread stops at its next FG check.
		/// </summary>
		void EIN.LZ()
		{
			this.isShutDown = true;
			this.ZG();
		}

		/// <summary>
		/// Returns true if the process finished within the timeout, given in milliseconds.
		/// </summary>
		bool EIN.WZ(int timeout)
		{
			return this.finishedEvent.WaitOne(timeout, false);
		}

		public event EventHandler GE;

		/// <summary>
		/// Any exception leaves exit code 127. GE is raised before isRunning is cleared and before
		/// finishedEvent is set.
		/// </summary>
		private void RunProcess()
		{
			try
			{
				this.PG();
			}
			catch (ObjectDisposedException ex)
			{
				// ShutdownException derives from ObjectDisposedException, so it lands here. Abort
				// and shutdown are logged at Info level instead of as errors.
				if (!this.isAborted && !(ex is YIN.ShutdownException))
				{
					this.HG(ex);
				}
				else
				{
					this.logger.UE(LogLevel.Info, "Command failed due to closed channel.", new object[0]);
				}
				this.exitCode = 127;
			}
			catch (Exception ex2)
			{
				this.HG(ex2);
				this.exitCode = 127;
			}
			EventHandler eventHandler = this.GE;
			if (eventHandler != null)
			{
				eventHandler(this, EventArgs.Empty);
			}
			this.isRunning = false;
			this.finishedEvent.Set();
		}

		protected virtual void PG()
		{
		}

		protected virtual void EG()
		{
		}

		protected virtual void ZG()
		{
		}

		protected void FG()
		{
			if (this.isShutDown)
			{
				throw new YIN.ShutdownException("Process was shut down.");
			}
		}

		/// <summary>
		/// Needs a terminal, and resets the cursor offset after calling terminal.ME.
		/// </summary>
		public void KG()
		{
			this.FG();
			this.terminal.ME();
			this.cursorPosition = 0;
		}

		/// <summary>
		/// Appends '\n' before encoding when newLine is true. Every write first checks for
		/// shutdown.
		/// </summary>
		private void WriteText(string text, bool newLine)
		{
			this.FG();
			if (newLine)
			{
				text = text + '\n';
			}
			byte[] bytes = this.encoding.GetBytes(text);
			this.YG.Write(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// string.Format is used only when arguments are given, so a text with braces and no
		/// arguments is written as it is.
		/// </summary>
		public void OZ(string format, params object[] args)
		{
			if (args == null || args.Length == 0)
			{
				this.WriteText(format, false);
				return;
			}
			this.WriteText(string.Format(format, args), false);
		}

		public void DZ(string format, params object[] args)
		{
			if (args == null || args.Length == 0)
			{
				this.WriteText(format, true);
				return;
			}
			this.WriteText(string.Format(format, args), true);
		}

		public void OZ(object value)
		{
			this.WriteText(value.ToString(), false);
		}

		public void DZ(object value)
		{
			this.WriteText(value.ToString(), true);
		}

		public void DZ()
		{
			this.WriteText("", true);
		}

		private void MoveCursorHome()
		{
			if (this.cursorPosition != 0)
			{
				this.terminal.FE(this.cursorPosition);
				this.cursorPosition = 0;
			}
		}

		private void MoveCursorEnd()
		{
			if (this.cursorPosition != this.lineBuffer.Length)
			{
				this.terminal.XE(this.lineBuffer.Length - this.cursorPosition);
				this.cursorPosition = this.lineBuffer.Length;
			}
		}

		/// <summary>
		/// The new line is padded with spaces to the old line's length so that leftover characters
		/// are overwritten. The cursor then moves from the end of the padded text to the end of the
		/// new line.
		/// </summary>
		private void ReplaceLine(string line)
		{
			this.MoveCursorHome();
			string text = line.PadRight(this.lineBuffer.Length);
			this.OZ(text, new object[0]);
			this.lineBuffer.Length = 0;
			this.lineBuffer.Append(line);
			this.cursorPosition = text.Length;
			this.MoveCursorEnd();
		}

		/// <summary>
		/// Leaves browsing mode. If slot 0 is a placeholder and the line matches entry 1, the
		/// placeholder is removed. If it does not match, the line fills slot 0. Otherwise the line
		/// is inserted at the front unless it repeats the newest entry, and the oldest entry is
		/// dropped once there are more than 64.
		/// </summary>
		private void AddToHistory(string line)
		{
			this.historyIndex = -1;
			if (this.history.Count >= 2 && this.history[0].Length == 0)
			{
				if (this.history[1] == line)
				{
					this.history.RemoveAt(0);
					return;
				}
				this.history[0] = line;
				return;
			}
			else
			{
				if (this.history.Count == 0 || this.history[0] != line)
				{
					this.history.Insert(0, line);
					if (this.history.Count > 64)
					{
						this.history.RemoveAt(this.history.Count - 1);
						return;
					}
				}
				return;
			}
		}

		/// <summary>
		/// Feeds one byte at a time into the decoder until it produces a character. Returns null at
		/// the end of the stream.
		/// </summary>
		public char? AG()
		{
			byte[] array = new byte[1];
			char[] array2 = new char[1];
			Stream stream = this.MG;
			int chars;
			do
			{
				int num = stream.ReadByte();
				if (num < 0)
				{
					return null;
				}
				array[0] = (byte)num;
				chars = this.decoder.GetChars(array, 0, 1, array2, 0);
			}
			while (chars == 0);
			return new char?(array2[0]);
		}

		public string LG()
		{
			return this.LG(false);
		}

		public string LG(bool masked)
		{
			for (; ; )
			{
				char? c = this.AG();
				char c2;
				// At the end of the stream, a partly typed line is still returned. Null is
				// returned only when nothing is pending.
				if (c == null)
				{
					if (this.lineBuffer.Length == 0)
					{
						return null;
					}
					string partial = this.lineBuffer.ToString();
					this.lineBuffer.Length = 0;
					this.cursorPosition = 0;
					return partial;
				}
				else
				{
					c2 = c.Value;
					// Without a terminal, '\n' ends the line and other control characters are
					// dropped. For example, "abc\r\n" yields "abc".
					if (this.terminal == null)
					{
						char c3 = c2;
						if (c3 != '\n')
						{
							if (c2 >= ' ')
							{
								this.lineBuffer.Append(c2);
							}
						}
						else
						{
							string text = this.lineBuffer.ToString();
							this.lineBuffer.Length = 0;
							return text;
						}
					}
					else if (!this.inEscapeSequence)
					{
						bool escaped = this.escapePending;
						this.escapePending = false;
						if (c2 == '\u001b')
						{
							this.escapeSequence.Length = 0;
							this.escapePending = true;
						}
						else if (c2 == '[' && escaped)
						{
							this.inEscapeSequence = true;
						}
						else if (c2 == '\r')
						{
							this.DZ();
							string text2 = this.lineBuffer.ToString().TrimEnd(new char[0]);
							this.lineBuffer.Length = 0;
							this.cursorPosition = 0;
							if (text2.Length > 0)
							{
								this.AddToHistory(text2);
							}
							return text2;
						}
						else if (c2 == '\b' || c2 == '\u007f')
						{
							if (this.cursorPosition > 0)
							{
								if (this.cursorPosition == this.lineBuffer.Length)
								{
									this.cursorPosition--;
									this.terminal.HE();
									this.lineBuffer.Remove(this.cursorPosition, 1);
								}
								else
								{
									this.cursorPosition--;
									this.lineBuffer.Remove(this.cursorPosition, 1);
									string text3 = this.lineBuffer.ToString();
									this.terminal.FE(1);
									this.terminal.YE();
									this.OZ((masked ? "".PadLeft(text3.Length - this.cursorPosition, '*') : text3.Substring(this.cursorPosition)) + ' ', new object[0]);
									this.terminal.UE();
								}
							}
						}
						else if (c2 >= ' ')
						{
							if (this.cursorPosition == this.lineBuffer.Length)
							{
								this.lineBuffer.Append(c2);
								this.cursorPosition++;
								if (!masked)
								{
									this.OZ(c2);
								}
								else
								{
									this.OZ('*');
								}
							}
							else if (this.overwriteMode)
							{
								this.lineBuffer[this.cursorPosition] = c2;
								this.cursorPosition++;
								if (!masked)
								{
									this.OZ(c2);
								}
								else
								{
									this.OZ('*');
								}
							}
							else
							{
								this.lineBuffer.Insert(this.cursorPosition, c2);
								this.cursorPosition++;
								string text4 = this.lineBuffer.ToString();
								if (!masked)
								{
									this.OZ(c2);
								}
								else
								{
									this.OZ('*');
								}
								this.terminal.YE();
								if (!masked)
								{
									this.OZ(text4.Substring(this.cursorPosition), new object[0]);
								}
								else
								{
									string text5 = "";
									this.OZ(text5.PadLeft(text4.Length - this.cursorPosition, '*'), new object[0]);
								}
								this.terminal.UE();
							}
						}
					}
					else if (!char.IsLetter(c2) && c2 != '~')
					{
						this.escapeSequence.Append(c2);
					}
					else if (c2 >= '\u0080')
					{
						this.escapeSequence.Append(c2);
					}
					else
					{
						this.inEscapeSequence = false;
						char c4 = c2;
						switch (c4)
						{
						// Up arrow: the first press saves the current line into slot 0 and shows
						// entry 1. Masked input ignores history.
						case 'A':
							{
								if (!masked && this.history.Count > 0)
								{
									if (this.historyIndex == -1)
									{
										this.AddToHistory(this.lineBuffer.ToString());
										if (this.history.Count < 2)
										{
											continue;
										}
										this.historyIndex = 1;
									}
									else
									{
										// Index 0 is the saved line, so any edits made to it are
										// kept before moving away.
										if (this.historyIndex == 0)
										{
											this.history[0] = this.lineBuffer.ToString();
										}
										if (this.historyIndex >= this.history.Count - 1)
										{
											continue;
										}
										this.historyIndex++;
									}
									string text6 = this.history[this.historyIndex];
									this.ReplaceLine(text6);
								}
								continue;
							}
						// Down arrow moves toward the newer entries and stops at slot 0.
						case 'B':
							{
								if (!masked && this.historyIndex > 0)
								{
									this.historyIndex--;
									string text7 = this.history[this.historyIndex];
									this.ReplaceLine(text7);
								}
								continue;
							}
						case 'C':
							{
								if (this.cursorPosition < this.lineBuffer.Length)
								{
									this.cursorPosition++;
									this.terminal.XE(1);
								}
								continue;
							}
						case 'D':
							{
								if (this.cursorPosition > 0)
								{
									this.cursorPosition--;
									this.terminal.FE(1);
								}
								continue;
							}
						case 'F':
							this.MoveCursorEnd();
							continue;
						case 'H':
							this.MoveCursorHome();
							continue;
						// "1~" moves home, "2~" toggles overwrite mode, "3~" deletes the character
						// under the cursor and "4~" moves to the end.
						case '~':
							{
								string text8 = this.escapeSequence.ToString();
								if (text8 == "1")
								{
									this.MoveCursorHome();
								}
								else if (text8 == "2")
								{
									this.overwriteMode = !this.overwriteMode;
								}
								else if (text8 == "3")
								{
									if (this.cursorPosition < this.lineBuffer.Length)
									{
										this.lineBuffer.Remove(this.cursorPosition, 1);
										string text9 = this.lineBuffer.ToString();
										this.terminal.YE();
										this.OZ((masked ? "".PadLeft(text9.Length - this.cursorPosition, '*') : text9.Substring(this.cursorPosition)) + ' ', new object[0]);
										this.terminal.UE();
									}
								}
								else if (text8 == "4")
								{
									this.MoveCursorEnd();
								}
								continue;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Derives from ObjectDisposedException so that RunProcess handles a shutdown like a closed
		/// channel.
		/// </summary>
		private class ShutdownException : ObjectDisposedException
		{
			public ShutdownException(string message) : base(message)
			{
			}
		}
	}
}
