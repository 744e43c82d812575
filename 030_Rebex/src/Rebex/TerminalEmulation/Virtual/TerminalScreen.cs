using System;
using System.Collections.Generic;
using System.Text;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// The screen of a <see cref="VirtualTerminal"/>: a grid of <see cref="TerminalCell"/>s with a
	/// cursor, a scroll region and the lines scrolled off the top. Received text goes through
	/// <see cref="Write"/>, which carries out the VT100/ANSI (xterm) control functions: cursor
	/// movement, erasing, colours and attributes (SGR), scroll regions, insert/delete. The screen
	/// engine that these functions drive stands nowhere in readable form, so this class is written
	/// from its callers and the functions the decoders of this part detect.
	/// </summary>
	public class TerminalScreen
	{
		private const char ESC = '\u001B';
		private const int DefaultForeColor = TerminalColor.LightGray;
		private const int DefaultBackColor = TerminalColor.Black;
		private const int MaxHistory = 1000;

		private enum State { Text, Escape, EscapeSkip, Csi, Osc, OscEscape }

		private readonly object syncRoot = new object();
		private readonly List<TerminalCell[]> history = new List<TerminalCell[]>();
		private readonly StringBuilder parameters = new StringBuilder();
		private readonly StringBuilder oscText = new StringBuilder();
		private TerminalCell[][] lines;
		private int columns;
		private int rows;
		private int cursorLeft;
		private int cursorTop;
		private int savedLeft;
		private int savedTop;
		private TerminalCell savedAttributes;
		private int scrollTop;
		private int scrollBottom;
		private TerminalCell attributes;
		private State state;
		private bool cursorVisible = true;

		internal TerminalScreen(int columns, int rows)
		{
			ResetAttributes();
			Resize(columns, rows);
		}

		/// <summary>Raised for a reply the terminal sends back (a cursor position report).</summary>
		internal event Action<string> Reply;

		/// <summary>Raised for an action the remote side asks for (bell, window title).</summary>
		internal event EventHandler<ActionRequestEventArgs> ActionRequested;

		/// <summary>Terminal options; the screen switches their cursor-key and VT52 modes.</summary>
		internal TerminalOptions Options { get; set; }

		public int Columns
		{
			get { return columns; }
		}

		public int Rows
		{
			get { return rows; }
		}

		public int CursorLeft
		{
			get { lock (syncRoot) return Math.Min(cursorLeft, columns - 1); }
		}

		public int CursorTop
		{
			get { lock (syncRoot) return cursorTop; }
		}

		public bool CursorVisible
		{
			get { return cursorVisible; }
		}

		/// <summary>Gets the number of lines scrolled off the top of the screen that are kept.</summary>
		public int HistoryLength
		{
			get { lock (syncRoot) return history.Count; }
		}

		/// <summary>Gets a cell of the screen.</summary>
		public TerminalCell GetCell(int column, int row)
		{
			lock (syncRoot)
			{
				if (column < 0 || column >= columns)
					throw new ArgumentOutOfRangeException("column");
				if (row < 0 || row >= rows)
					throw new ArgumentOutOfRangeException("row");
				return lines[row][column];
			}
		}

		/// <summary>Gets the text of a row, trailing blanks removed.</summary>
		public string GetLine(int row)
		{
			lock (syncRoot)
			{
				if (row < 0 || row >= rows)
					throw new ArgumentOutOfRangeException("row");
				return LineText(lines[row]);
			}
		}

		/// <summary>Gets the text of the screen, one line per row, trailing blanks removed.</summary>
		public string GetText()
		{
			return GetText(false);
		}

		/// <summary>Gets the text of the screen, optionally preceded by the lines scrolled off it.</summary>
		public string GetText(bool includeHistory)
		{
			lock (syncRoot)
			{
				StringBuilder text = new StringBuilder();
				if (includeHistory)
				{
					foreach (TerminalCell[] line in history)
						text.Append(LineText(line)).Append('\n');
				}
				for (int row = 0; row < rows; row++)
				{
					text.Append(LineText(lines[row]));
					if (row + 1 < rows)
						text.Append('\n');
				}
				return text.ToString();
			}
		}

		/// <summary>Gets the text of the cursor's row left of the cursor (where a prompt stands).</summary>
		internal string GetTextBeforeCursor()
		{
			lock (syncRoot)
			{
				TerminalCell[] line = lines[cursorTop];
				StringBuilder text = new StringBuilder();
				int end = Math.Min(cursorLeft, columns);
				for (int i = 0; i < end; i++)
					text.Append(line[i].Character);
				return text.ToString();
			}
		}

		private static string LineText(TerminalCell[] line)
		{
			StringBuilder text = new StringBuilder(line.Length);
			for (int i = 0; i < line.Length; i++)
				text.Append(line[i].Character);
			return text.ToString().TrimEnd(' ');
		}

		/// <summary>Changes the size; the content is kept from the top left.</summary>
		internal void Resize(int newColumns, int newRows)
		{
			if (newColumns < 1 || newRows < 1)
				throw new ArgumentOutOfRangeException(newColumns < 1 ? "columns" : "rows");
			lock (syncRoot)
			{
				TerminalCell[][] newLines = new TerminalCell[newRows][];
				for (int row = 0; row < newRows; row++)
				{
					newLines[row] = BlankLine(newColumns);
					if (lines != null && row < rows)
						Array.Copy(lines[row], newLines[row], Math.Min(columns, newColumns));
				}
				lines = newLines;
				columns = newColumns;
				rows = newRows;
				scrollTop = 0;
				scrollBottom = rows - 1;
				cursorLeft = Math.Min(cursorLeft, columns - 1);
				cursorTop = Math.Min(cursorTop, rows - 1);
			}
		}

		private void ResetAttributes()
		{
			attributes = new TerminalCell { Character = ' ', ForeColor = DefaultForeColor, BackColor = DefaultBackColor };
		}

		private TerminalCell Blank()
		{
			return new TerminalCell { Character = ' ', ForeColor = DefaultForeColor, BackColor = attributes.BackColor };
		}

		private TerminalCell[] BlankLine(int count)
		{
			TerminalCell[] line = new TerminalCell[count];
			TerminalCell blank = Blank();
			for (int i = 0; i < count; i++)
				line[i] = blank;
			return line;
		}

		/// <summary>Processes received text: prints characters and carries out control functions.</summary>
		internal void Write(string data)
		{
			lock (syncRoot)
			{
				for (int i = 0; i < data.Length; i++)
					Process(data[i]);
			}
		}

		private void Process(char c)
		{
			switch (state)
			{
				case State.Escape:
					ProcessEscape(c);
					return;
				case State.EscapeSkip:
					state = State.Text;
					return;
				case State.Csi:
					if ((c >= '0' && c <= '9') || c == ';' || c == '?' || c == '>' || c == '!' || c == ':')
					{
						parameters.Append(c);
					}
					else if (c >= '@' && c <= '~')
					{
						state = State.Text;
						ProcessCsi(c, parameters.ToString());
					}
					else if (c == ESC)
					{
						state = State.Escape;
					}
					else if (c < ' ')
					{
						ProcessControl(c);
					}
					return;
				case State.Osc:
					if (c == '\u0007')
						EndOsc();
					else if (c == ESC)
						state = State.OscEscape;
					else
						oscText.Append(c);
					return;
				case State.OscEscape:
					EndOsc();
					return;
			}

			if (c < ' ' || c == '\u007F')
				ProcessControl(c);
			else
				Print(c);
		}

		private void ProcessControl(char c)
		{
			switch (c)
			{
				case ESC:
					state = State.Escape;
					break;
				case '\r':
					cursorLeft = 0;
					break;
				case '\n':
				case '\u000B':
				case '\u000C':
					LineFeed();
					break;
				case '\b':
					cursorLeft = Math.Max(0, Math.Min(cursorLeft, columns - 1) - 1);
					break;
				case '\t':
					cursorLeft = Math.Min(columns - 1, (Math.Min(cursorLeft, columns - 1) / 8 + 1) * 8);
					break;
				case '\u0007':
					OnActionRequested(RequestedAction.RingBell, null);
					break;
			}
		}

		private void ProcessEscape(char c)
		{
			state = State.Text;
			switch (c)
			{
				case '[':
					parameters.Length = 0;
					state = State.Csi;
					break;
				case ']':
					oscText.Length = 0;
					state = State.Osc;
					break;
				case 'D':
					LineFeed();
					break;
				case 'E':
					cursorLeft = 0;
					LineFeed();
					break;
				case 'M':
					ReverseLineFeed();
					break;
				case '7':
					SaveCursor();
					break;
				case '8':
					RestoreCursor();
					break;
				case 'c':
					ResetAttributes();
					scrollTop = 0;
					scrollBottom = rows - 1;
					EraseRows(0, rows - 1);
					cursorLeft = cursorTop = 0;
					break;
				case '(':
				case ')':
				case '*':
				case '+':
				case '#':
				case '%':
					state = State.EscapeSkip;
					break;
			}
		}

		private void EndOsc()
		{
			state = State.Text;
			string text = oscText.ToString();
			int separator = text.IndexOf(';');
			if (separator < 0)
				return;
			string kind = text.Substring(0, separator);
			if (kind == "0" || kind == "2")
				OnActionRequested(RequestedAction.WindowTitle, text.Substring(separator + 1));
			else if (kind == "1")
				OnActionRequested(RequestedAction.IconName, text.Substring(separator + 1));
		}

		private void OnActionRequested(RequestedAction action, string parameter)
		{
			EventHandler<ActionRequestEventArgs> handler = ActionRequested;
			if (handler != null)
				handler(this, new ActionRequestEventArgs(action, parameter));
		}

		private void Print(char c)
		{
			if (cursorLeft >= columns)
			{
				// deferred wrap: the cursor stays on the last column until the next character
				cursorLeft = 0;
				LineFeed();
			}
			TerminalCell cell = attributes;
			cell.Character = c;
			lines[cursorTop][cursorLeft] = cell;
			cursorLeft++;
		}

		private void LineFeed()
		{
			if (cursorTop == scrollBottom)
				ScrollUp(1);
			else if (cursorTop < rows - 1)
				cursorTop++;
		}

		private void ReverseLineFeed()
		{
			if (cursorTop == scrollTop)
				ScrollDown(1);
			else if (cursorTop > 0)
				cursorTop--;
		}

		private void ScrollUp(int count)
		{
			ScrollUp(count, true);
		}

		/// <summary>Scrolls the region up; lines leaving the top of the screen go to the history unless they are deleted (DL).</summary>
		private void ScrollUp(int count, bool keep)
		{
			for (int n = 0; n < count; n++)
			{
				if (keep && scrollTop == 0)
				{
					history.Add(lines[0]);
					if (history.Count > MaxHistory)
						history.RemoveAt(0);
				}
				for (int row = scrollTop; row < scrollBottom; row++)
					lines[row] = lines[row + 1];
				lines[scrollBottom] = BlankLine(columns);
			}
		}

		private void ScrollDown(int count)
		{
			for (int n = 0; n < count; n++)
			{
				for (int row = scrollBottom; row > scrollTop; row--)
					lines[row] = lines[row - 1];
				lines[scrollTop] = BlankLine(columns);
			}
		}

		private void EraseRows(int first, int last)
		{
			for (int row = first; row <= last; row++)
				lines[row] = BlankLine(columns);
		}

		private void EraseInRow(int row, int first, int last)
		{
			TerminalCell blank = Blank();
			for (int i = Math.Max(0, first); i <= Math.Min(last, columns - 1); i++)
				lines[row][i] = blank;
		}

		private void SaveCursor()
		{
			savedLeft = Math.Min(cursorLeft, columns - 1);
			savedTop = cursorTop;
			savedAttributes = attributes;
		}

		private void RestoreCursor()
		{
			cursorLeft = savedLeft;
			cursorTop = savedTop;
			if (savedAttributes.Character != '\0')
				attributes = savedAttributes;
		}

		private static int[] ParseParameters(string text)
		{
			if (text.Length == 0)
				return new int[0];
			string[] parts = text.Split(';');
			int[] values = new int[parts.Length];
			for (int i = 0; i < parts.Length; i++)
			{
				int value;
				values[i] = int.TryParse(parts[i], out value) ? value : 0;
			}
			return values;
		}

		/// <summary>The parameter at the index; 0 or missing gives the default.</summary>
		private static int Parameter(int[] values, int index, int defaultValue)
		{
			return (index < values.Length && values[index] > 0) ? values[index] : defaultValue;
		}

		private void ProcessCsi(char final, string text)
		{
			bool isPrimary = text.Length == 0 || text == "0";
			bool isPrivate = text.StartsWith("?", StringComparison.Ordinal);
			if (isPrivate || text.StartsWith(">", StringComparison.Ordinal) || text.StartsWith("!", StringComparison.Ordinal))
				text = text.Substring(1);
			int[] p = ParseParameters(text);
			int n = Parameter(p, 0, 1);
			int left = Math.Min(cursorLeft, columns - 1);

			switch (final)
			{
				case 'A':
					cursorTop = Math.Max(cursorTop >= scrollTop ? scrollTop : 0, cursorTop - n);
					cursorLeft = left;
					break;
				case 'B':
					cursorTop = Math.Min(cursorTop <= scrollBottom ? scrollBottom : rows - 1, cursorTop + n);
					cursorLeft = left;
					break;
				case 'C':
					cursorLeft = Math.Min(columns - 1, left + n);
					break;
				case 'D':
					cursorLeft = Math.Max(0, left - n);
					break;
				case 'E':
					cursorTop = Math.Min(rows - 1, cursorTop + n);
					cursorLeft = 0;
					break;
				case 'F':
					cursorTop = Math.Max(0, cursorTop - n);
					cursorLeft = 0;
					break;
				case 'G':
				case '`':
					cursorLeft = Math.Min(columns - 1, n - 1);
					break;
				case 'd':
					cursorTop = Math.Min(rows - 1, n - 1);
					cursorLeft = left;
					break;
				case 'H':
				case 'f':
					cursorTop = Math.Min(rows - 1, Parameter(p, 0, 1) - 1);
					cursorLeft = Math.Min(columns - 1, Parameter(p, 1, 1) - 1);
					break;
				case 'J':
					switch (p.Length > 0 ? p[0] : 0)
					{
						case 0:
							EraseInRow(cursorTop, left, columns - 1);
							if (cursorTop + 1 < rows)
								EraseRows(cursorTop + 1, rows - 1);
							break;
						case 1:
							if (cursorTop > 0)
								EraseRows(0, cursorTop - 1);
							EraseInRow(cursorTop, 0, left);
							break;
						case 2:
							EraseRows(0, rows - 1);
							break;
						case 3:
							history.Clear();
							break;
					}
					break;
				case 'K':
					switch (p.Length > 0 ? p[0] : 0)
					{
						case 0:
							EraseInRow(cursorTop, left, columns - 1);
							break;
						case 1:
							EraseInRow(cursorTop, 0, left);
							break;
						case 2:
							EraseInRow(cursorTop, 0, columns - 1);
							break;
					}
					break;
				case 'X':
					EraseInRow(cursorTop, left, left + n - 1);
					break;
				case '@':
					InsertCells(left, n);
					break;
				case 'P':
					DeleteCells(left, n);
					break;
				case 'L':
				case 'M':
					if (cursorTop >= scrollTop && cursorTop <= scrollBottom)
					{
						int top = scrollTop;
						scrollTop = cursorTop;
						if (final == 'L')
							ScrollDown(Math.Min(n, scrollBottom - cursorTop + 1));
						else
							ScrollUp(Math.Min(n, scrollBottom - cursorTop + 1), false);
						scrollTop = top;
						cursorLeft = 0;
					}
					break;
				case 'S':
					ScrollUp(n);
					break;
				case 'T':
					ScrollDown(n);
					break;
				case 'm':
					SelectGraphicRendition(p);
					break;
				case 'r':
					{
						int top = Parameter(p, 0, 1) - 1;
						int bottom = Math.Min(rows, Parameter(p, 1, rows)) - 1;
						if (top < bottom)
						{
							scrollTop = top;
							scrollBottom = bottom;
							cursorLeft = 0;
							cursorTop = 0;
						}
					}
					break;
				case 's':
					SaveCursor();
					break;
				case 'u':
					RestoreCursor();
					break;
				case 'h':
				case 'l':
					if (isPrivate)
						SetPrivateModes(p, final == 'h');
					break;
				case 'n':
					if (p.Length > 0 && p[0] == 6)
						OnReply(string.Format("\u001B[{0};{1}R", cursorTop + 1, left + 1));
					else if (p.Length > 0 && p[0] == 5)
						OnReply("\u001B[0n");
					break;
				case 'c':
					if (isPrimary)
						OnReply("\u001B[?1;2c");
					break;
			}
		}

		private void OnReply(string reply)
		{
			Action<string> handler = Reply;
			if (handler != null)
				handler(reply);
		}

		private void InsertCells(int column, int count)
		{
			TerminalCell[] line = lines[cursorTop];
			count = Math.Min(count, columns - column);
			Array.Copy(line, column, line, column + count, columns - column - count);
			EraseInRow(cursorTop, column, column + count - 1);
		}

		private void DeleteCells(int column, int count)
		{
			TerminalCell[] line = lines[cursorTop];
			count = Math.Min(count, columns - column);
			Array.Copy(line, column + count, line, column, columns - column - count);
			EraseInRow(cursorTop, columns - count, columns - 1);
		}

		private void SetPrivateModes(int[] modes, bool set)
		{
			foreach (int mode in modes)
			{
				switch (mode)
				{
					case 1:
						if (Options != null)
							Options.ApplicationCursorKeys = set;
						break;
					case 2:
						if (Options != null && !set)
							Options.UseVt52Mode = true;
						break;
					case 25:
						cursorVisible = set;
						break;
					case 47:
					case 1047:
					case 1049:
						// the alternate screen: a full-screen application starts and ends on a clean screen
						if (set && mode == 1049)
							SaveCursor();
						EraseRows(0, rows - 1);
						if (!set && mode == 1049)
							RestoreCursor();
						break;
				}
			}
		}

		private void SelectGraphicRendition(int[] p)
		{
			if (p.Length == 0)
			{
				ResetAttributes();
				return;
			}
			for (int i = 0; i < p.Length; i++)
			{
				int code = p[i];
				switch (code)
				{
					case 0: ResetAttributes(); break;
					case 1: attributes.Bold = true; break;
					case 3: attributes.Italic = true; break;
					case 4: attributes.Underline = ConsoleUnderline.Single; break;
					case 5:
					case 6: attributes.Blink = true; break;
					case 7: attributes.Inverse = true; break;
					case 21: attributes.Underline = ConsoleUnderline.Double; break;
					case 22: attributes.Bold = false; break;
					case 23: attributes.Italic = false; break;
					case 24: attributes.Underline = ConsoleUnderline.None; break;
					case 25: attributes.Blink = false; break;
					case 27: attributes.Inverse = false; break;
					case 39: attributes.ForeColor = DefaultForeColor; break;
					case 49: attributes.BackColor = DefaultBackColor; break;
					case 38:
					case 48:
						{
							// 38;5;n picks from the 256-colour table; 38;2;r;g;b (true colour) is skipped
							int color = -1;
							if (i + 2 < p.Length && p[i + 1] == 5)
							{
								color = p[i + 2];
								i += 2;
							}
							else if (i + 4 < p.Length && p[i + 1] == 2)
							{
								i += 4;
							}
							if (color >= 0)
							{
								if (code == 38)
									attributes.ForeColor = color;
								else
									attributes.BackColor = color;
							}
						}
						break;
					default:
						if (code >= 30 && code <= 37)
							attributes.ForeColor = code - 30;
						else if (code >= 40 && code <= 47)
							attributes.BackColor = code - 40;
						else if (code >= 90 && code <= 97)
							attributes.ForeColor = code - 90 + 8;
						else if (code >= 100 && code <= 107)
							attributes.BackColor = code - 100 + 8;
						break;
				}
			}
		}
	}
}
