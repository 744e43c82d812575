using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using xaaom;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Windows Forms control that shows a terminal: it binds a shell channel (<see cref="Bind"/>), draws the
	/// <see cref="VirtualTerminal"/> screen's cells in their colours and sends the keys typed into it to the
	/// other end. TelnetTerminalControl and SshTerminalControl derive from it.
	/// </summary>
	public class TerminalControl : Control, ITerminal
	{
		internal readonly object sync = new object();
		internal int terminalWidth;
		internal int terminalHeight;
		internal bool hideCursor;

		private readonly VirtualTerminal terminal;
		private readonly Timer reader;
		private TerminalFont font;

		public TerminalControl()
			: this(80, 25)
		{
		}

		public TerminalControl(int columns, int rows)
		{
			terminal = new VirtualTerminal(columns, rows);
			terminal.RemoteResize += (s, e) => OnRemoteResize(e);
			terminal.ActionRequested += (s, e) => OnActionRequested(e);
			terminal.DataReceived += (s, e) => OnDataReceived(e);
			terminal.Disconnected += (s, e) => OnDisconnected(e);
			terminalWidth = columns;
			terminalHeight = rows;
			font = TerminalFont.DefaultFont;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
			BackColor = terminal.Palette[TerminalColor.Black];
			Size = new Size(columns * font.Width, rows * font.Height);
			reader = new Timer();
			reader.Interval = 20;
			reader.Tick += OnReaderTick;
		}

		public event EventHandler<RemoteResizeEventArgs> RemoteResize;
		public event EventHandler<ActionRequestEventArgs> ActionRequested;
		public event EventHandler<DataReceivedEventArgs> DataReceived;
		public event EventHandler Disconnected;

		/// <summary>The font the cells are drawn with.</summary>
		[Browsable(false)]
		public TerminalFont TerminalFont
		{
			get { return font; }
			set
			{
				font = value ?? TerminalFont.DefaultFont;
				Invalidate();
			}
		}

		[Browsable(false)]
		public TerminalScreen Screen
		{
			get { return terminal.Screen; }
		}

		[Browsable(false)]
		public Scripting Scripting
		{
			get { return terminal.Scripting; }
		}

		[Browsable(false)]
		public FileTransfers Transfers
		{
			get { return terminal.Transfers; }
		}

		[Browsable(false)]
		public TerminalPalette Palette
		{
			get { return terminal.Palette; }
			set
			{
				terminal.Palette = value;
				Invalidate();
			}
		}

		[Browsable(false)]
		public TerminalOptions Options
		{
			get { return terminal.Options; }
			set { terminal.Options = value; }
		}

		[Browsable(false)]
		public TextWriter Recorder
		{
			get { return terminal.Recorder; }
			set { terminal.Recorder = value; }
		}

		public int HistoryLength
		{
			get { return terminal.HistoryLength; }
		}

		public void SetScreenSize(int columns, int rows)
		{
			lock (sync)
			{
				terminal.SetScreenSize(columns, rows);
				terminalWidth = columns;
				terminalHeight = rows;
			}
			Invalidate();
		}

		/// <summary>Binds the control to a channel and starts showing what the other end writes.</summary>
		public void Bind(IShellChannelFactory factory)
		{
			terminal.Bind(factory);
			reader.Start();
		}

		public void Unbind()
		{
			reader.Stop();
			terminal.Unbind();
		}

		public void SendToServer(ConsoleKeyInfo key)
		{
			terminal.SendKey(key);
		}

		public void SendToServer(FunctionKey key, ConsoleModifiers modifiers)
		{
#pragma warning disable 0618
			terminal.SendToServer(key, modifiers);
#pragma warning restore 0618
		}

		public void SendToServer(FunctionKey key)
		{
			SendToServer(key, 0);
		}

		public void SendToServer(string text)
		{
			terminal.SendText(text);
		}

		public void SendToServer(byte[] data, int offset, int count)
		{
#pragma warning disable 0618
			terminal.SendToServer(data, offset, count);
#pragma warning restore 0618
		}

		public void Save(Stream output, TerminalCaptureFormat format)
		{
			Save(output, format, TerminalCaptureOptions.None);
		}

		public void Save(string path, TerminalCaptureFormat format)
		{
			Save(path, format, TerminalCaptureOptions.None);
		}

		public void Save(string path, TerminalCaptureFormat format, TerminalCaptureOptions options)
		{
			using (Stream output = File.Create(path))
				Save(output, format, options);
		}

		/// <summary>Saves the screen as text (VirtualTerminal's formats) or as an image of its cells.</summary>
		public void Save(Stream output, TerminalCaptureFormat format, TerminalCaptureOptions options)
		{
			System.Drawing.Imaging.ImageFormat imageFormat = ImageExtensions.ImageFormatFromTerminalCaptureFormat(format);
			if (imageFormat == null)
				terminal.Save(output, format, options);
			else
				this.SaveTerminalImage(output, imageFormat, options, font);
		}

		/// <summary>Draws the cells from column x, row y, width by height cells, at their place in the graphics.</summary>
		internal void Paint(Graphics graphics, TerminalFont cellFont, int x, int y, int width, int height)
		{
			lock (sync)
			{
				TerminalScreen screen = terminal.Screen;
				int columns = Math.Min(x + width, screen.Columns);
				int rows = Math.Min(y + height, screen.Rows);
				for (int row = y; row < rows; row++)
				{
					for (int column = x; column < columns; column++)
					{
						TerminalCell cell = screen.GetCell(column, row);
						Color fore = GetColor(cell.ForeColor);
						Color back = GetColor(cell.BackColor);
						bool cursor = !hideCursor && screen.CursorVisible && column == screen.CursorLeft && row == screen.CursorTop;
						if (cursor)
						{
							Color swap = fore;
							fore = back;
							back = swap;
						}
						cellFont.DrawChar(graphics, cell.Character, column * cellFont.Width, row * cellFont.Height, cell.Bold, back, fore);
					}
				}
			}
		}

		// the 16 colours come from the palette; 16-231 are the 6x6x6 cube, 232-255 the grey ramp
		private Color GetColor(int index)
		{
			if (index < 16)
				return terminal.Palette[index];
			if (index >= 232)
			{
				int grey = 8 + (index - 232) * 10;
				return Color.FromArgb(grey, grey, grey);
			}
			index -= 16;
			return Color.FromArgb(CubeLevel(index / 36), CubeLevel(index / 6 % 6), CubeLevel(index % 6));
		}

		private static int CubeLevel(int level)
		{
			return level == 0 ? 0 : 55 + level * 40;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle clip = e.ClipRectangle;
			int x = clip.Left / font.Width;
			int y = clip.Top / font.Height;
			Paint(e.Graphics, font, x, y, clip.Right / font.Width + 1 - x, clip.Bottom / font.Height + 1 - y);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return true;
		}

		// keys without a character (arrows, function keys, Home...) are sent as their sequences
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || !IsSequenceKey(e.KeyCode))
				return;
			SendToServer(new ConsoleKeyInfo('\0', (ConsoleKey)e.KeyCode, e.Shift, e.Alt, e.Control));
			e.Handled = true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled)
				return;
			terminal.SendText(e.KeyChar.ToString());
			e.Handled = true;
		}

		private static bool IsSequenceKey(Keys key)
		{
			return key >= Keys.PageUp && key <= Keys.Down || key == Keys.Insert || key == Keys.Delete || key >= Keys.F1 && key <= Keys.F12;
		}

		private void OnReaderTick(object sender, EventArgs e)
		{
			string text = terminal.Process(0);
			if (text == null)
				reader.Stop();
			else if (text.Length > 0)
				Invalidate();
		}

		protected virtual void OnRemoteResize(RemoteResizeEventArgs e)
		{
			lock (sync)
			{
				terminalWidth = terminal.Screen.Columns;
				terminalHeight = terminal.Screen.Rows;
			}
			EventHandler<RemoteResizeEventArgs> handler = RemoteResize;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnActionRequested(ActionRequestEventArgs e)
		{
			EventHandler<ActionRequestEventArgs> handler = ActionRequested;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnDataReceived(DataReceivedEventArgs e)
		{
			EventHandler<DataReceivedEventArgs> handler = DataReceived;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnDisconnected(EventArgs e)
		{
			EventHandler handler = Disconnected;
			if (handler != null)
				handler(this, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				reader.Dispose();
				terminal.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
