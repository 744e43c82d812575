using System;
using System.Collections.Generic;
using System.Text;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// The screen of a <see cref="VirtualTerminal"/>. Its cells, cursor, scroll region, history,
	/// tab stops and the alternate screen are the screen engine <see cref="Terminal"/>'s
	/// (TerminalControl.cs); this class reads them and decodes received text into the engine's
	/// <see cref="IScreenWriter"/> calls: the VT100/ANSI (xterm) control functions. No file of the
	/// first commit decodes into IScreenWriter, so the decoder is written from the functions the
	/// detectors of this part know.
	/// </summary>
	public class TerminalScreen
	{
		private const char ESC = '\u001B';
		private const int DefaultForeColor = TerminalColor.LightGray;
		private const int DefaultBackColor = TerminalColor.Black;
		private const int MaxHistory = 1000;

		private enum State { Text, Escape, EscapeSkip, EscapeHash, Csi, Osc, OscEscape }

		private readonly Terminal engine;
		private readonly ITransfer writer;
		private readonly List<TerminalGlyph> pending = new List<TerminalGlyph>();
		private readonly StringBuilder parameters = new StringBuilder();
		private readonly StringBuilder oscText = new StringBuilder();
		private int foreColor = DefaultForeColor;
		private int backColor = DefaultBackColor;
		private bool inverse;
		private char highSurrogate;
		private int savedLeft;
		private int savedTop;
		private Attributes saved;
		private State state;

		/// <summary>The text attributes ESC 7 / CSI s save with the cursor.</summary>
		private struct Attributes
		{
			public int ForeColor;
			public int BackColor;
			public bool Inverse;
			public TextWeight Weight;
			public bool Italic;
			public ConsoleUnderline Underline;
			public BlinkMode Blink;
		}

		internal TerminalScreen(int columns, int rows)
		{
			TerminalEvents events = new TerminalEvents();
			events.ActionRequested += (sender, e) => OnActionRequested(e);
			engine = new Terminal(new HeadlessCanvas(), null, events, columns, rows, null);
			engine.SetTerminalOptions(new TerminalOptions());
			engine.HistorySize = MaxHistory;
			writer = engine;
			ResetAttributes();
			saved = SaveAttributes();
		}

		/// <summary>Raised for a reply the terminal sends back (a cursor position report).</summary>
		internal event Action<string> Reply;

		/// <summary>Raised for an action the remote side asks for (bell, window title).</summary>
		internal event EventHandler<ActionRequestEventArgs> ActionRequested;

		private TerminalOptions options;

		/// <summary>Terminal options; the screen switches their cursor-key, VT52, wrap and reverse video modes.</summary>
		internal TerminalOptions Options
		{
			get { return options; }
			set
			{
				options = value;
				engine.SetTerminalOptions(value ?? new TerminalOptions());
			}
		}

		/// <summary>The screen engine.</summary>
		internal Terminal Engine
		{
			get { return engine; }
		}

		public int Columns
		{
			get { return engine.Width; }
		}

		public int Rows
		{
			get { return engine.Height; }
		}

		public int CursorLeft
		{
			get { return writer.CursorColumn; }
		}

		public int CursorTop
		{
			get { return writer.CursorY; }
		}

		public bool CursorVisible
		{
			get { return writer.CursorVisible; }
		}

		/// <summary>Gets the number of lines scrolled off the top of the screen that are kept.</summary>
		public int HistoryLength
		{
			get { return engine.HistoryLineCount; }
		}

		/// <summary>Gets a cell of the screen.</summary>
		public TerminalCell GetCell(int column, int row)
		{
			lock (engine.SyncLock)
			{
				if (column < 0 || column >= engine.Width)
					throw new ArgumentOutOfRangeException("column");
				if (row < 0 || row >= engine.Height)
					throw new ArgumentOutOfRangeException("row");
				return writer.ScreenCells[row * engine.Width + column];
			}
		}

		/// <summary>Gets the text of a row, trailing blanks removed.</summary>
		public string GetLine(int row)
		{
			lock (engine.SyncLock)
			{
				if (row < 0 || row >= engine.Height)
					throw new ArgumentOutOfRangeException("row");
				return LineText(writer.ScreenCells, row * engine.Width, engine.Width);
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
			lock (engine.SyncLock)
			{
				StringBuilder text = new StringBuilder();
				if (includeHistory)
				{
					for (int i = engine.HistoryLineCount - 1; i >= 0; i--)
					{
						TerminalCell[] line = writer.GetHistoryLine(i);
						text.Append(LineText(line, 0, line.Length)).Append('\n');
					}
				}
				int rows = engine.Height;
				for (int row = 0; row < rows; row++)
				{
					text.Append(LineText(writer.ScreenCells, row * engine.Width, engine.Width));
					if (row + 1 < rows)
						text.Append('\n');
				}
				return text.ToString();
			}
		}

		/// <summary>Gets the text of the cursor's row left of the cursor (where a prompt stands).</summary>
		internal string GetTextBeforeCursor()
		{
			lock (engine.SyncLock)
			{
				int end = Math.Min(writer.CursorX, engine.Width);
				return LineText(writer.ScreenCells, writer.CursorY * engine.Width, end, false);
			}
		}

		private static string LineText(TerminalCell[] cells, int offset, int length, bool trim = true)
		{
			StringBuilder text = new StringBuilder(length);
			for (int i = offset; i < offset + length; i++)
			{
				if (!cells[i].RightHalfOfWideChar)
					GlyphHelper.Append(text, cells[i].Glyph);
			}
			return trim ? text.ToString().TrimEnd(' ') : text.ToString();
		}

		/// <summary>Changes the size; the content is kept from the top left.</summary>
		internal void Resize(int newColumns, int newRows)
		{
			if (newColumns < 1 || newRows < 1)
				throw new ArgumentOutOfRangeException(newColumns < 1 ? "columns" : "rows");
			engine.Resize(newColumns, newRows);
		}

		private void ResetAttributes()
		{
			foreColor = DefaultForeColor;
			backColor = DefaultBackColor;
			inverse = false;
			writer.Weight = TextWeight.Normal;
			writer.Italic = false;
			writer.Underline = ConsoleUnderline.None;
			writer.Blink = BlinkMode.None;
			ApplyColors();
		}

		/// <summary>Hands the colours to the engine; reverse (SGR 7) swaps them.</summary>
		private void ApplyColors()
		{
			writer.ForegroundColor = inverse ? backColor : foreColor;
			writer.BackgroundColor = inverse ? foreColor : backColor;
		}

		private Attributes SaveAttributes()
		{
			Attributes a = new Attributes();
			a.ForeColor = foreColor;
			a.BackColor = backColor;
			a.Inverse = inverse;
			a.Weight = writer.Weight;
			a.Italic = writer.Italic;
			a.Underline = writer.Underline;
			a.Blink = writer.Blink;
			return a;
		}

		/// <summary>Processes received text: prints characters and carries out control functions.</summary>
		internal void Write(string data)
		{
			lock (engine.SyncLock)
			{
				for (int i = 0; i < data.Length; i++)
					Process(data[i]);
				Flush();
			}
		}

		/// <summary>Writes the text collected so far (characters, CR, LF, BS, HT) in one run.</summary>
		private void Flush()
		{
			if (pending.Count == 0)
				return;
			writer.PutText(pending);
			pending.Clear();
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
				case State.EscapeHash:
					state = State.Text;
					if (c == '8')
						writer.ApplyFeature(ScreenFeature.AlignmentTest);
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
			{
				ProcessControl(c);
			}
			else if (char.IsHighSurrogate(c))
			{
				highSurrogate = c;
			}
			else if (char.IsLowSurrogate(c) && highSurrogate != '\0')
			{
				pending.Add(new TerminalGlyph(char.ConvertToUtf32(highSurrogate, c)));
				highSurrogate = '\0';
			}
			else
			{
				pending.Add(new TerminalGlyph(c));
			}
		}

		private void ProcessControl(char c)
		{
			switch (c)
			{
				case '\r':
				case '\n':
				case '\b':
				case '\t':
					pending.Add(new TerminalGlyph(c));
					return;
				case '\u000B':
				case '\u000C':
					pending.Add(new TerminalGlyph('\n'));
					return;
			}
			Flush();
			switch (c)
			{
				case ESC:
					state = State.Escape;
					break;
				case '\u0007':
					writer.RequestAction(new ActionRequestEventArgs(RequestedAction.RingBell, null));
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
					pending.Add(new TerminalGlyph('\n'));
					break;
				case 'E':
					pending.Add(new TerminalGlyph('\r'));
					pending.Add(new TerminalGlyph('\n'));
					break;
				case 'M':
					ReverseLineFeed();
					break;
				case 'H':
					writer.ApplyFeature(ScreenFeature.SetTabStop);
					break;
				case '7':
					SaveCursor();
					break;
				case '8':
					RestoreCursor();
					break;
				case 'c':
					writer.SwitchScreenBuffer(ScreenBufferType.Main, false);
					ResetAttributes();
					writer.SetScrollRegion(0, -1);
					writer.FillBlock(0, 0, engine.Width, engine.Height);
					writer.SetCursorPosition(0, 0);
					writer.CursorVisible = true;
					break;
				case '#':
					state = State.EscapeHash;
					break;
				case '(':
				case ')':
				case '*':
				case '+':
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
				writer.RequestAction(new ActionRequestEventArgs(RequestedAction.WindowTitle, text.Substring(separator + 1)));
			else if (kind == "1")
				writer.RequestAction(new ActionRequestEventArgs(RequestedAction.IconName, text.Substring(separator + 1)));
		}

		private void OnActionRequested(ActionRequestEventArgs e)
		{
			EventHandler<ActionRequestEventArgs> handler = ActionRequested;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>RI: up one row; at the top of the scroll region the region scrolls down.</summary>
		private void ReverseLineFeed()
		{
			int top = writer.ScrollRegionTop;
			if (writer.CursorY == top)
				ScrollDown(top, 1);
			else if (writer.CursorY > 0)
				writer.SetCursorPosition(writer.CursorColumn, writer.CursorY - 1);
		}

		/// <summary>Moves the rows from first to the bottom of the scroll region down by count; blank rows come in at first.</summary>
		private void ScrollDown(int first, int count)
		{
			int rows = writer.ScrollRegionBottom - first + 1;
			if (rows <= 0)
				return;
			count = Math.Min(count, rows);
			if (count < rows)
				writer.CopyBlock(0, first, engine.Width, rows - count, 0, first + count);
			writer.FillBlock(0, first, engine.Width, count);
		}

		/// <summary>Moves the rows below first up to first, up to the bottom of the scroll region; blank rows come in at the bottom.</summary>
		private void ScrollUp(int first, int count)
		{
			int rows = writer.ScrollRegionBottom - first + 1;
			if (rows <= 0)
				return;
			count = Math.Min(count, rows);
			if (count < rows)
				writer.CopyBlock(0, first + count, engine.Width, rows - count, 0, first);
			writer.FillBlock(0, first + rows - count, engine.Width, count);
		}

		private void SaveCursor()
		{
			savedLeft = writer.CursorColumn;
			savedTop = writer.CursorY;
			saved = SaveAttributes();
		}

		private void RestoreCursor()
		{
			writer.SetCursorPosition(savedLeft, savedTop);
			foreColor = saved.ForeColor;
			backColor = saved.BackColor;
			inverse = saved.Inverse;
			writer.Weight = saved.Weight;
			writer.Italic = saved.Italic;
			writer.Underline = saved.Underline;
			writer.Blink = saved.Blink;
			ApplyColors();
		}

		private static int[] ParseParameters(string text)
		{
			if (text.Length == 0)
				return new int[0];
			string[] parts = text.Split(';', ':');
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
			Flush();
			bool isPrimary = text.Length == 0 || text == "0";
			bool isPrivate = text.StartsWith("?", StringComparison.Ordinal);
			if (isPrivate || text.StartsWith(">", StringComparison.Ordinal) || text.StartsWith("!", StringComparison.Ordinal))
				text = text.Substring(1);
			int[] p = ParseParameters(text);
			int n = Parameter(p, 0, 1);
			int columns = engine.Width;
			int rows = engine.Height;
			int left = writer.CursorColumn;
			int top = writer.CursorY;
			int regionTop = writer.ScrollRegionTop;
			int regionBottom = writer.ScrollRegionBottom;

			switch (final)
			{
				case 'A':
					writer.SetCursorPosition(left, Math.Max(top >= regionTop ? regionTop : 0, top - n));
					break;
				case 'B':
					writer.SetCursorPosition(left, Math.Min(top <= regionBottom ? regionBottom : rows - 1, top + n));
					break;
				case 'C':
					writer.SetCursorPosition(left + n, top);
					break;
				case 'D':
					writer.SetCursorPosition(left - n, top);
					break;
				case 'E':
					writer.SetCursorPosition(0, top + n);
					break;
				case 'F':
					writer.SetCursorPosition(0, top - n);
					break;
				case 'G':
				case '`':
					writer.SetCursorPosition(n - 1, top);
					break;
				case 'd':
					writer.SetCursorPosition(left, n - 1);
					break;
				case 'H':
				case 'f':
					writer.SetCursorPosition(Parameter(p, 1, 1) - 1, Parameter(p, 0, 1) - 1);
					break;
				case 'J':
					switch (p.Length > 0 ? p[0] : 0)
					{
						case 0:
							writer.FillBlock(left, top, columns - left, 1);
							if (top + 1 < rows)
								writer.FillBlock(0, top + 1, columns, rows - top - 1);
							break;
						case 1:
							if (top > 0)
								writer.FillBlock(0, 0, columns, top);
							writer.FillBlock(0, top, left + 1, 1);
							break;
						case 2:
							writer.ClearScreen(ClearScreenMode.Normal);
							break;
						case 3:
							writer.ClearScreen(ClearScreenMode.ClearHistory);
							break;
					}
					break;
				case 'K':
					switch (p.Length > 0 ? p[0] : 0)
					{
						case 0:
							writer.FillBlock(left, top, columns - left, 1);
							break;
						case 1:
							writer.FillBlock(0, top, left + 1, 1);
							break;
						case 2:
							writer.FillBlock(0, top, columns, 1);
							break;
					}
					break;
				case 'X':
					writer.FillBlock(left, top, Math.Min(n, columns - left), 1);
					break;
				case '@':
					if (n < columns - left)
						writer.CopyBlock(left, top, columns - left - n, 1, left + n, top);
					writer.FillBlock(left, top, Math.Min(n, columns - left), 1);
					break;
				case 'P':
					if (n < columns - left)
						writer.CopyBlock(left + n, top, columns - left - n, 1, left, top);
					writer.FillBlock(Math.Max(left, columns - n), top, Math.Min(n, columns - left), 1);
					break;
				case 'L':
				case 'M':
					if (top >= regionTop && top <= regionBottom)
					{
						if (final == 'L')
							ScrollDown(top, n);
						else
							ScrollUp(top, n);
						writer.SetCursorPosition(0, top);
					}
					break;
				case 'S':
					if (regionTop == 0 && regionBottom == rows - 1)
					{
						// as xterm, the lines leaving the top of the full screen go to the history, as at a line feed
						writer.SetCursorPosition(left, regionBottom);
						for (int i = 0; i < Math.Min(n, rows); i++)
							pending.Add(new TerminalGlyph('\n'));
						Flush();
						writer.SetCursorPosition(left, top);
					}
					else
						ScrollUp(regionTop, n);
					break;
				case 'T':
					ScrollDown(regionTop, n);
					break;
				case 'g':
					if (p.Length == 0 || p[0] == 0)
						writer.ApplyFeature(ScreenFeature.ClearTabStop);
					else if (p[0] == 3)
						writer.ApplyFeature(ScreenFeature.ClearAllTabStops);
					break;
				case 'm':
					SelectGraphicRendition(p);
					break;
				case 'r':
					{
						int first = Parameter(p, 0, 1) - 1;
						int last = Math.Min(rows, Parameter(p, 1, rows)) - 1;
						if (first < last)
						{
							writer.SetScrollRegion(first, last);
							writer.SetCursorPosition(0, 0);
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
						OnReply(string.Format("\u001B[{0};{1}R", top + 1, left + 1));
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

		private void SetPrivateModes(int[] modes, bool set)
		{
			TerminalOptions options = Options;
			foreach (int mode in modes)
			{
				switch (mode)
				{
					case 1:
						if (options != null)
							options.ApplicationCursorKeys = set;
						break;
					case 2:
						if (options != null && !set)
							options.UseVt52Mode = true;
						break;
					case 5:
						if (options != null)
							options.ReverseVideo = set;
						break;
					case 7:
						if (options != null)
							options.AutoWrap = set;
						break;
					case 45:
						if (options != null)
							options.ReverseWrap = set;
						break;
					case 25:
						writer.CursorVisible = set;
						break;
					case 9:
						writer.MouseMode = set ? MouseMode.X10 : MouseMode.None;
						break;
					case 1000:
						writer.MouseMode = set ? MouseMode.Normal : MouseMode.None;
						break;
					case 1002:
						writer.MouseMode = set ? MouseMode.ButtonEvent : MouseMode.None;
						break;
					case 1003:
						writer.MouseMode = set ? MouseMode.AnyEvent : MouseMode.None;
						break;
					case 47:
					case 1047:
					case 1049:
						// the alternate screen of full-screen programs; leaving it shows the main screen again
						if (set)
						{
							if (mode == 1049)
								SaveCursor();
							writer.SwitchScreenBuffer(ScreenBufferType.Alternate, mode != 47);
						}
						else
						{
							writer.SwitchScreenBuffer(ScreenBufferType.Main, false);
							if (mode == 1049)
								RestoreCursor();
						}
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
					case 1: writer.Weight = TextWeight.Bold; break;
					case 3: writer.Italic = true; break;
					case 4: writer.Underline = ConsoleUnderline.Single; break;
					case 5: writer.Blink = BlinkMode.Slow; break;
					case 6: writer.Blink = BlinkMode.Rapid; break;
					case 7: inverse = true; break;
					case 21: writer.Underline = ConsoleUnderline.Double; break;
					case 22: writer.Weight = TextWeight.Normal; break;
					case 23: writer.Italic = false; break;
					case 24: writer.Underline = ConsoleUnderline.None; break;
					case 25: writer.Blink = BlinkMode.None; break;
					case 27: inverse = false; break;
					case 39: foreColor = DefaultForeColor; break;
					case 49: backColor = DefaultBackColor; break;
					case 38:
					case 48:
						{
							// 38;5;n picks from the 256-colour table; 38;2;r;g;b the nearest colour of that table
							int color = -1;
							if (i + 2 < p.Length && p[i + 1] == 5)
							{
								color = p[i + 2];
								i += 2;
							}
							else if (i + 4 < p.Length && p[i + 1] == 2)
							{
								color = NearestColor(p[i + 2], p[i + 3], p[i + 4]);
								i += 4;
							}
							if (color >= 0 && color < 256)
							{
								if (code == 38)
									foreColor = color;
								else
									backColor = color;
							}
						}
						break;
					default:
						if (code >= 30 && code <= 37)
							foreColor = code - 30;
						else if (code >= 40 && code <= 47)
							backColor = code - 40;
						else if (code >= 90 && code <= 97)
							foreColor = code - 90 + 8;
						else if (code >= 100 && code <= 107)
							backColor = code - 100 + 8;
						break;
				}
			}
			ApplyColors();
		}

		/// <summary>The index of the 256-colour table (cube or grey ramp) nearest to a 24-bit colour.</summary>
		private static int NearestColor(int r, int g, int b)
		{
			int cube = 16 + 36 * CubeIndex(r) + 6 * CubeIndex(g) + CubeIndex(b);
			int grey = Math.Max(0, Math.Min(23, ((r + g + b) / 3 - 3) / 10));
			int greyLevel = 8 + grey * 10;
			int cr = CubeLevel(CubeIndex(r)), cg = CubeLevel(CubeIndex(g)), cb = CubeLevel(CubeIndex(b));
			int cubeDistance = Square(r - cr) + Square(g - cg) + Square(b - cb);
			int greyDistance = Square(r - greyLevel) + Square(g - greyLevel) + Square(b - greyLevel);
			return greyDistance < cubeDistance ? 232 + grey : cube;
		}

		private static int CubeIndex(int value)
		{
			value = Math.Max(0, Math.Min(255, value));
			return value < 48 ? 0 : value < 115 ? 1 : (value - 35) / 40;
		}

		private static int CubeLevel(int index)
		{
			return index == 0 ? 0 : 55 + index * 40;
		}

		private static int Square(int value)
		{
			return value * value;
		}
	}
}
