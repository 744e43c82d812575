/*
 * Supplies helpers for a shell-style command server: Unix-time conversion against .NET ticks, a
 * locked pool of reusable byte buffers, drive-letter path mapping, ls-style listing lines, and a
 * base command class. ShellCommand runs its Execute override on a background thread started by
 * sssou.Execute. It signals completion through the Completed event and a ManualResetEvent that
 * Wait blocks on. Its terminal-aware ReadLine decodes input one byte at a time and interprets ESC
 * [ sequences for cursor movement and a 64-entry history. Edits are echoed through the same write
 * path, which checks the closed flag that Abort sets.
 */
using System;

namespace grcdc
{
	internal class ValueEventArgs<T> : EventArgs
	{
		public T Value => value;
		public ValueEventArgs(T value)
		{
			this.value = value;
		}
		readonly T value;
	}

	/// <summary>
	/// Converts between DateTime and whole seconds since the Unix epoch; 62135596800 is the number
	/// of seconds from DateTime's year-1 origin to that epoch, and 10000000 is ticks per second.
	/// </summary>
	static class UnixTime
	{
		public static bool TryParse(string text, out DateTime result)
		{
			// Only text that parses as a uint is accepted, so negative or fractional values fail.
			if (!uint.TryParse(text, out var val))
			{
				result = new DateTime(EpochSeconds, DateTimeKind.Utc);
				return false;
			}
			result = FromUnixTime(val, 0);
			return true;
		}

		/// <summary>
		/// Times before the epoch give negative seconds, which are clamped to 0.
		/// </summary>
		public static long ToUnixTimeClamped(DateTime time)
		{
			long val = ToUnixTime(time);
			return (val < 0) ? 0 : val;
		}

		public static long ToUnixTime(DateTime time)
		{
			// Integer division drops sub-second ticks; e.g. ticks 621355968015000000 give
			// 62135596801 - 62135596800 = 1 second.
			return time.Ticks / 10000000 - 62135596800L;
		}

		public static DateTime FromUnixTime(long seconds, int nanoseconds)
		{
			// Nanoseconds become ticks by dividing by 100, so precision finer than 100 ns is lost;
			// the result Kind is Utc.
			return new DateTime((seconds + 62135596800L) * 10000000 + (nanoseconds / 100), DateTimeKind.Utc);
		}

		public static int GetNanoseconds(DateTime time)
		{
			// The tick remainder within the second is multiplied by 100; e.g. a remainder of
			// 1234567 ticks gives 123456700 ns.
			return (int)(time.Ticks % 10000000) * 100;
		}

		private const long EpochSeconds = 62135596800L;

		private const long TicksPerSecond = 10000000L;
	}

	/// <summary>
	/// Hands out fixed-size buffers and takes them back when they are disposed; every access to the
	/// stack holds a Monitor lock on the stack itself, so Acquire and Release can run on different
	/// threads.
	/// </summary>
	class BufferPool
	{
		public BufferPool(int bufferSize, int maxPooled)
		{
			this.bufferSize = bufferSize;
			this.maxPooled = maxPooled;
			pool = new System.Collections.Generic.Stack<zrlhz>();
		}

		public zrlhz Acquire()
		{
			var stack = pool;
			bool flag = false;
			zrlhz result;
			try
			{
				System.Threading.Monitor.Enter(stack, ref flag);
				if (pool.Count > 0)
				{
					result = pool.Pop();
				}
				else
				{
					// An empty pool creates a new buffer bound to this pool, so Acquire never
					// waits for a returned buffer.
					result = new PooledBuffer(bufferSize, this);
				}
			}
			finally
			{
				if (flag)
				{
					System.Threading.Monitor.Exit(stack);
				}
			}
			return result;
		}

		private void Release(PooledBuffer buffer)
		{
			var stack = pool;
			bool flag = false;
			try
			{
				System.Threading.Monitor.Enter(stack, ref flag);
				// Once maxPooled buffers are held, further released buffers are not kept and are
				// left to the garbage collector.
				if (pool.Count < maxPooled)
				{
					pool.Push(buffer);
					// Both fields are reset to 0 so the next Acquire gets the buffer back in its
					// starting state.
					buffer.bbdql = 0;
					buffer.revbf = 0;
				}
			}
			finally
			{
				if (flag)
				{
					System.Threading.Monitor.Exit(stack);
				}
			}
		}

		private class PooledBuffer : zrlhz
		{
			/// <summary>
			/// Disposing hands the buffer back to its pool instead of freeing it, so it may be
			/// given to another caller right away and must not be used afterwards.
			/// </summary>
			public override void Dispose()
			{
				owner.Release(this);
			}

			public PooledBuffer(int size, BufferPool owner) : base(new byte[size])
			{
				this.owner = owner;
			}

			private readonly BufferPool owner;
		}

		private readonly int bufferSize;

		private readonly int maxPooled;

		private readonly System.Collections.Generic.Stack<zrlhz> pool;
	}

	static class ShellUtil
	{
		/// <summary>
		/// With mapDrives, a path starting with '/' that does not map directly is retried from one
		/// character before the first occurrence of a marker string, so a drive letter later in the
		/// path can still be found.
		/// </summary>
		public static string ResolvePath(string path, emfit fileSystem, bool mapDrives)
		{
			if (mapDrives)
			{
				string text = MapDrivePath(path, fileSystem);
				if (text == null && path.Length > 0 && path[0] == '/')
				{
					int num = path.IndexOf(cf.cu(30812));
					if (num > 0)
					{
						text = MapDrivePath(path.Substring(num - 1), fileSystem);
					}
				}
				if (text != null)
				{
					return text;
				}
			}
			// Only reached when no mapping applied; a mapped path is returned without this check.
			if (fileSystem.mxorp(path))
			{
				throw new hyazq(ijfrs.DirectoryNotFound);
			}
			return path;
		}

		/// <summary>
		/// Accepts 'X:', '/X:' or '\X:', optionally followed by a slash and a rest. It returns null
		/// when there is no colon in the drive position, so the caller treats the text as an
		/// ordinary path. E.g. '/D:/a' gives num 1, letter 'd', num 3 (a slash), and rest 'a'.
		/// </summary>
		private static string MapDrivePath(string path, emfit fileSystem)
		{
			if (path.Length < 2)
			{
				return null;
			}
			int num;
			if (IsSlash(path[0]))
			{
				if (path.Length < 3 || path[2] != ':')
				{
					return null;
				}
				num = 1;
			}
			else
			{
				if (path[1] != ':')
				{
					return null;
				}
				num = 0;
			}
			char c = path[num];
			if (c >= 'A' && c <= 'Z')
			{
				// Upper-case letters are lowered by adding 32, e.g. 'C' (67) becomes 'c' (99); any
				// other non-letter in the drive position throws instead of returning null.
				c = (char)(c + 97 - 65);
			}
			else if (c < 'a' || c > 'z')
			{
				throw new hyazq(ijfrs.DirectoryNotFound);
			}
			num += 2;
			string text = cf.cu(30809) + c;
			// A bare drive such as 'C:' yields the prefix plus one trailing separator string.
			if (path.Length <= num)
			{
				return text + cf.cu(30809);
			}
			// Anything but a slash right after the colon, as in 'C:x', is an error rather than a
			// relative path.
			if (!IsSlash(path[num]))
			{
				throw new hyazq(ijfrs.DirectoryNotFound);
			}
			num++;
			path = path.Substring(num).Replace(cf.cu(30823), cf.cu(30809));
			path = fileSystem.byels(cf.cu(30809), path);
			return text + path;
		}

		private static bool IsSlash(char c)
		{
			return c == '/' || c == '\\';
		}

		public static string FormatListItem(btvtd item, DateTime now, bool ignoreDaylightSaving, mpmla settings, int detailLevel)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			AppendListItem(stringBuilder, item, now, ignoreDaylightSaving, settings, detailLevel);
			return stringBuilder.ToString();
		}

		/// <summary>
		/// At detailLevel 0 only the name is written. Above 0, a long-format entry comes first: a
		/// type character, nine permission characters, a group of link count and settings.eoqas,
		/// the size right-aligned in 10 columns, and the modification time.
		/// </summary>
		public static void AppendListItem(System.Text.StringBuilder sb, btvtd item, DateTime now, bool ignoreDaylightSaving, mpmla settings, int detailLevel)
		{
			if (detailLevel > 0)
			{
				// If bit 1 of item.wauvs is set, the base mode is 0, otherwise settings.bayli; the
				// type-specific bits are OR-ed on top either way.
				int mode = (((int)item.wauvs & 1) != 0) ? 0 : settings.bayli;
				int linkCount = 1;
				switch (item.ivqvg)
				{
				case Rebex.IO.ItemType.Directory:
					sb.Append(cf.cu(30821));
					mode |= settings.anreg;
					// Directories report a link count of 2, every other item 1.
					linkCount = 2;
					break;
				case Rebex.IO.ItemType.File:
					sb.Append(cf.cu(30819));
					mode |= settings.wtikr;
					break;
				default:
					sb.Append(cf.cu(30817));
					mode |= settings.wtikr;
					break;
				}
				// Walks nine bits from 256 (octal 400) down to 1, three per group; e.g. mode 493
				// (octal 755) prints rwxr-xr-x.
				int bit = 256;
				for (int i = 0; i < 3; i++)
				{
					sb.Append(((mode & bit) != 0) ? 'r' : '-');
					bit >>= 1;
					sb.Append(((mode & bit) != 0) ? 'w' : '-');
					bit >>= 1;
					sb.Append(((mode & bit) != 0) ? 'x' : '-');
					bit >>= 1;
				}
				ktxjz.ijtsq(sb, cf.cu(30831), new object[] { linkCount, settings.eoqas, cf.cu(30833) });
				sb.Append(item.crktl.ToString().PadLeft(10));
				sb.Append(cf.cu(30814));
				DateTime modified = item.grdaq;
				DateTime dateTime = modified.ToLocalTime();
				// When daylight saving is to be ignored, a local time that falls in DST is shifted
				// back one hour.
				if (ignoreDaylightSaving && dateTime.IsDaylightSavingTime())
				{
					dateTime = dateTime.AddHours(-1.0);
				}
				if (detailLevel > 1)
				{
					// 600000000 ticks is one minute, so this is the offset of the displayed time
					// from the stored value in minutes; e.g. 90 prints '+', 1 and 30.
					long offset = (dateTime.Ticks - modified.Ticks) / 600000000L;
					bool flag = offset >= 0L;
					offset = Math.Abs(offset);
					ktxjz.tuotg(sb, cf.cu(30843), dateTime);
					ktxjz.ijtsq(sb, cf.cu(30744), new object[] { flag ? '+' : '-', offset / 60L, offset % 60L });
				}
				else if (now.Year != dateTime.Year || (now - dateTime).Duration().TotalDays >= 180.0)
				{
					ktxjz.tuotg(sb, cf.cu(30775), dateTime);
				}
				else
				{
					ktxjz.tuotg(sb, cf.cu(31173), dateTime);
				}
			}
			// Names with no control, C1, no-break-space or soft-hyphen characters are appended
			// directly; others go through AppendSanitized.
			if (IsPrintable(item.evgep))
			{
				sb.Append(item.evgep);
				return;
			}
			AppendSanitized(sb, item.evgep, false);
		}

		/// <summary>
		/// Maps C0 and C1 control characters to '?', a no-break space to a plain space, and drops
		/// soft hyphens. When doubleQuotes is set, each '"' is written twice. E.g. "a\tb" becomes
		/// "a?b".
		/// </summary>
		public static void AppendSanitized(System.Text.StringBuilder sb, string text, bool doubleQuotes = false)
		{
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c < ' ' || (c >= '\u007f' && c < '\u00a0'))
				{
					c = '?';
				}
				else if (c == '\u00a0')
				{
					c = ' ';
				}
				else if (c == '\u00AD')
				{
					continue;
				}
				else if (doubleQuotes && c == '"')
				{
					sb.Append('"');
				}
				sb.Append(c);
			}
		}

		/// <summary>
		/// Returns false on exactly the characters AppendSanitized changes, leaving quote doubling
		/// aside, so a true result means sanitizing would leave the text unchanged.
		/// </summary>
		public static bool IsPrintable(string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c < ' ' || (c >= '\u007f' && c <= '\u00a0') || c == '\u00AD')
				{
					return false;
				}
			}
			return true;
		}
	}

	/// <summary>
	/// Base for commands that run on their own thread: a subclass overrides Execute and uses the
	/// read and write helpers, which edit and echo on the terminal when one is attached and use the
	/// context streams otherwise.
	/// </summary>
	internal abstract class ShellCommand : sssou, sxjil
	{
		public event EventHandler Completed
		{
			// Handlers are combined in a compare-and-swap loop that retries whenever another
			// thread changed the delegate in between, so concurrent subscribe and unsubscribe
			// calls don't lose handlers.
			add
			{
				EventHandler eventHandler = completedHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref completedHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = completedHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref completedHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		int sssou.ExitCode => exitCode;

		protected void SetExitCode(int code)
		{
			exitCode = code;
		}

		protected cftuq Terminal => terminal;

		/// <summary>
		/// Streams are fetched from the context on first use and then cached; with a terminal
		/// attached, output and error share terminal.rjnni.
		/// </summary>
		protected System.IO.Stream InputStream => input ?? (input = context.iwnqy());

		protected System.IO.Stream OutputStream => output ?? (output = ((terminal != null) ? terminal.rjnni : context.hhnzs()));

		protected System.IO.Stream ErrorStream => error ?? (error = ((terminal != null) ? terminal.rjnni : context.ybzce()));

		protected fccli Context => context;

		protected ShellCommand(fccli context)
		{
			this.context = context;
			session = context.rqlzm;
			server = context.vtvdr;
			encoding = context.vtvdr.ahhlu();
			decoder = encoding.GetDecoder();
			finishedEvent = new System.Threading.ManualResetEvent(false);
		}

		internal void ReportError(Exception ex)
		{
			server.tnhzv(session, ex);
		}

		bool sssou.IsRunning => running;

		void sssou.Execute()
		{
			// The terminal is read from the context here, not in the constructor, so it reflects
			// the context at the time Execute is called.
			terminal = context.mkbqg;
			running = true;
			OnStarting();
			// As a background thread, the worker does not keep the process alive; its name is the
			// caller thread's name plus a suffix.
			thread = new System.Threading.Thread(RunThread);
			thread.IsBackground = true;
			thread.Name = System.Threading.Thread.CurrentThread.Name + cf.cu(31187);
			thread.Start();
		}

		void sssou.Cancel()
		{
			// Only sets a flag; in this class it decides whether an ObjectDisposedException from
			// the worker is logged at Debug level rather than reported.
			stopRequested = true;
		}

		void sssou.Abort()
		{
			// From here on EnsureNotClosed makes every read and write throw ClosedException, which
			// the worker treats as a quiet stop.
			closed = true;
			OnClosing();
		}

		bool sssou.Wait(int timeout)
		{
			// Returns true once RunThread has finished, after Completed handlers ran; false on
			// timeout.
			return finishedEvent.WaitOne(timeout, false);
		}

		private void RunThread()
		{
			try
			{
				Execute();
			}
			catch (ObjectDisposedException ex)
			{
				// Disposal errors after Cancel, or caused by Abort, are expected during shutdown
				// and only logged; in every failure case the exit code becomes 127.
				if (stopRequested || ex is ClosedException)
				{
					server.yadxg(scnxi.Debug, cf.cu(31194), Array.Empty<object>());
				}
				else
				{
					ReportError(ex);
				}
				exitCode = 127;
			}
			catch (Exception p)
			{
				ReportError(p);
				exitCode = 127;
			}
			// The delegate is copied to a local so a concurrent unsubscribe cannot null it between
			// the check and the call.
			var handler = completedHandler;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
			running = false;
			finishedEvent.Set();
		}

		protected virtual void Execute()
		{
		}

		protected virtual void OnStarting()
		{
		}

		protected virtual void OnClosing()
		{
		}

		protected void EnsureNotClosed()
		{
			if (closed)
			{
				throw new ClosedException(cf.cu(31108), cf.cu(31112));
			}
		}

		public void ResetTerminal()
		{
			EnsureNotClosed();
			terminal.jjgjy();
			cursor = 0;
		}

		public void Write(string format, params object[] args)
		{
			// Without arguments the text is written as-is, bypassing xtexa.mrkno.
			if (args == null || args.Length == 0)
			{
				WriteText(format, false);
				return;
			}
			WriteText(xtexa.mrkno(format, args), false);
		}

		public void WriteLine(string format, params object[] args)
		{
			if (args == null || args.Length == 0)
			{
				WriteText(format, true);
				return;
			}
			WriteText(xtexa.mrkno(format, args), true);
		}

		public void Write(object value)
		{
			WriteText(value.ToString(), false);
		}

		public void WriteLine(object value)
		{
			WriteText(value.ToString(), true);
		}

		public void WriteLine()
		{
			WriteText("", true);
		}

		private void MoveCursorToStart()
		{
			if (cursor != 0)
			{
				terminal.mzkru(cursor);
				cursor = 0;
			}
		}

		private void MoveCursorToEnd()
		{
			if (cursor != line.Length)
			{
				terminal.uyfwt(line.Length - cursor);
				cursor = line.Length;
			}
		}

		private void ReplaceLine(string text)
		{
			MoveCursorToStart();
			// Padding to the old line length overwrites leftover characters when the new text is
			// shorter; the cursor is set to the written length, and MoveCursorToEnd then
			// reconciles it with the new line length.
			string padded = text.PadRight(line.Length);
			Write(padded);
			line.Length = 0;
			line.Append(text);
			cursor = padded.Length;
			MoveCursorToEnd();
		}

		private void AddToHistory(string text)
		{
			// Index 0 may hold a draft pushed when history browsing began from an empty line. If
			// the entered text equals the entry after it, the draft is removed; otherwise it is
			// replaced. E.g. ["", "ls", "pwd"] plus "ls" gives ["ls", "pwd"].
			historyIndex = -1;
			if (history.Count >= 2 && history[0].Length == 0)
			{
				if (history[1] == text)
				{
					history.RemoveAt(0);
					return;
				}
				history[0] = text;
				return;
			}
			// Consecutive duplicates are not stored, and the list is capped at 64 by dropping the
			// oldest entry.
			if (history.Count == 0 || history[0] != text)
			{
				history.Insert(0, text);
				if (history.Count > 64)
				{
					history.RemoveAt(history.Count - 1);
				}
			}
		}

		public char? ReadChar()
		{
			EnsureNotClosed();
			// Bytes go to the stateful decoder one at a time without flushing, so a multi-byte
			// character is returned only when its last byte arrives; null means end of stream.
			byte[] array = new byte[1];
			char[] array2 = new char[1];
			while (true)
			{
				int num = InputStream.ReadByte();
				if (num < 0)
				{
					break;
				}
				array[0] = (byte)num;
				if (decoder.GetChars(array, 0, 1, array2, 0, false) != 0)
				{
					return array2[0];
				}
			}
			return null;
		}

		public string ReadLine()
		{
			return ReadLine(false);
		}

		public string ReadLine(bool masked)
		{
			while (true)
			{
				char? c = ReadChar();
				if (!c.HasValue)
				{
					// At end of stream a partial line is returned once, and the next call gets
					// null.
					if (line.Length != 0)
					{
						string rest = line.ToString();
						line.Length = 0;
						cursor = 0;
						return rest;
					}
					return null;
				}
				char value = c.Value;
				if (terminal == null)
				{
					// Without a terminal there is no echo or editing: CR or LF ends the line and
					// control characters are dropped.
					if (value == '\r' || value == '\n')
					{
						string result = line.ToString();
						line.Length = 0;
						return result;
					}
					if (value >= ' ')
					{
						line.Append(value);
					}
					continue;
				}
				// Inside an ESC [ sequence, characters are collected until an ASCII letter or '~'
				// ends it. The final character picks the action, and the collected parameters tell
				// the '~' keys apart.
				if (inEscapeSequence)
				{
					if ((char.IsLetter(value) || value == '~') && value < '\u0080')
					{
						inEscapeSequence = false;
						switch (value)
						{
						case 'A':
							if (masked || history.Count <= 0)
							{
								continue;
							}
							// Starting to browse saves the current line as entry 0 and shows entry
							// 1; when already at 0, the draft is refreshed before moving to older
							// entries.
							if (historyIndex == -1)
							{
								AddToHistory(line.ToString());
								historyIndex = 1;
								if (historyIndex >= history.Count)
								{
									continue;
								}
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
							ReplaceLine(history[historyIndex]);
							continue;
						case 'B':
							if (masked)
							{
								continue;
							}
							// Moving to newer entries stops at index 0, the saved draft.
							if (historyIndex <= 0)
							{
								continue;
							}
							historyIndex--;
							ReplaceLine(history[historyIndex]);
							continue;
						case 'C':
							if (cursor >= line.Length)
							{
								continue;
							}
							cursor++;
							terminal.uyfwt(1);
							continue;
						case 'D':
							if (cursor <= 0)
							{
								continue;
							}
							cursor--;
							terminal.mzkru(1);
							continue;
						case 'F':
							MoveCursorToEnd();
							continue;
						case 'H':
							MoveCursorToStart();
							continue;
						case '~':
						{
							string text = escapeSequence.ToString();
							if (text == cf.cu(31151))
							{
								MoveCursorToStart();
							}
							else if (text == cf.cu(31149))
							{
								overwriteMode = !overwriteMode;
							}
							else if (text == cf.cu(31147))
							{
								// Removes the character under the cursor and repaints the rest of
								// the line, as '*' when masked, between terminal.xbxeb and
								// terminal.fhgyf.
								if (cursor < line.Length)
								{
									line.Remove(cursor, 1);
									string text2 = line.ToString();
									terminal.xbxeb();
									Write((masked ? "".PadLeft(text2.Length - cursor, '*') : text2.Substring(cursor)) + cf.cu(30814));
									terminal.fhgyf();
								}
							}
							else if (text == cf.cu(31145))
							{
								MoveCursorToEnd();
							}
							continue;
						}
						default:
							continue;
						}
					}
					escapeSequence.Append(value);
					continue;
				}
				// A CR sets skipLineFeed, so the LF of a CRLF pair is swallowed instead of ending
				// a second, empty line.
				if (skipLineFeed)
				{
					skipLineFeed = false;
					if (value == '\n')
					{
						continue;
					}
				}
				// ESC arms escapePending for exactly one character: only a '[' right after it
				// starts a sequence, and any other character is handled normally.
				bool escaped = escapePending;
				escapePending = false;
				switch (value)
				{
				case '[':
					if (escaped)
					{
						inEscapeSequence = true;
						continue;
					}
					break;
				case '\u001b':
					escapeSequence.Length = 0;
					escapePending = true;
					continue;
				case '\r':
				case '\n':
				{
					if (value == '\r')
					{
						skipLineFeed = true;
					}
					WriteLine();
					// Trailing spaces are trimmed, and empty or masked lines are not added to history.
					string entered = line.ToString().TrimEnd();
					line.Length = 0;
					cursor = 0;
					if (entered.Length > 0 && !masked)
					{
						AddToHistory(entered);
					}
					return entered;
				}
				case '\b':
				case '\u007f':
				{
					// Backspace at the line end erases just the last cell; in the middle, the tail
					// is shifted left and repainted.
					if (cursor <= 0)
					{
						continue;
					}
					if (cursor == line.Length)
					{
						cursor--;
						terminal.rfntb();
						line.Remove(cursor, 1);
					}
					else
					{
						cursor--;
						line.Remove(cursor, 1);
						string text3 = line.ToString();
						terminal.mzkru(1);
						terminal.xbxeb();
						Write((masked ? "".PadLeft(text3.Length - cursor, '*') : text3.Substring(cursor)) + cf.cu(30814));
						terminal.fhgyf();
					}
					continue;
				}
				}
				// Remaining control characters are ignored.
				if (value < ' ')
				{
					continue;
				}
				if (cursor == line.Length)
				{
					line.Append(value);
					cursor++;
					if (!masked)
					{
						Write(value);
						continue;
					}
					Write('*');
					continue;
				}
				// In overwrite mode the character under the cursor is replaced; otherwise it is
				// inserted and the tail is repainted after the echo.
				if (overwriteMode)
				{
					line[cursor] = value;
					cursor++;
					if (!masked)
					{
						Write(value);
						continue;
					}
					Write('*');
					continue;
				}
				line.Insert(cursor, value);
				cursor++;
				string text4 = line.ToString();
				if (!masked)
				{
					Write(value);
				}
				else
				{
					Write('*');
				}
				terminal.xbxeb();
				if (!masked)
				{
					Write(text4.Substring(cursor));
				}
				else
				{
					Write("".PadLeft(text4.Length - cursor, '*'));
				}
				terminal.fhgyf();
			}
		}

		private void WriteText(string text, bool newLine)
		{
			EnsureNotClosed();
			if (newLine)
			{
				// Every WriteLine overload ends up here, so all lines get the same terminator; the
				// text is then encoded with the server encoding taken in the constructor.
				text += cf.cu(31137);
			}
			byte[] bytes = encoding.GetBytes(text);
			OutputStream.Write(bytes, 0, bytes.Length);
		}

		private readonly System.Text.Encoding encoding;

		private readonly System.Text.Decoder decoder;

		private readonly fccli context;

		private readonly mpmla server;

		private readonly pgsvb session;

		private cftuq terminal;

		private System.Threading.Thread thread;

		private volatile bool running;

		private volatile bool stopRequested;

		private volatile bool closed;

		private int exitCode;

		private System.IO.Stream input;

		private System.IO.Stream output;

		private System.IO.Stream error;

		private readonly System.Threading.ManualResetEvent finishedEvent;

		private EventHandler completedHandler;

		/// <summary>
		/// Newest entry first, with at most 64 entries.
		/// </summary>
		private System.Collections.Generic.List<String> history = new System.Collections.Generic.List<String>();

		/// <summary>
		/// -1 when not browsing history; otherwise the index of the entry shown, where 0 is the
		/// saved draft.
		/// </summary>
		private int historyIndex = -1;

		private System.Text.StringBuilder escapeSequence = new System.Text.StringBuilder();

		private System.Text.StringBuilder line = new System.Text.StringBuilder();

		private bool escapePending;

		private bool inEscapeSequence;

		/// <summary>
		/// Position as an index into line, from 0 to line.Length.
		/// </summary>
		private int cursor;

		private bool overwriteMode;

		private bool skipLineFeed;

		/// <summary>
		/// A distinct subtype lets RunThread tell a close through Abort from other disposal errors.
		/// </summary>
		private class ClosedException : ObjectDisposedException
		{
			public ClosedException(string objectName, string message) : base(objectName, message)
			{
			}
		}
	}
}
