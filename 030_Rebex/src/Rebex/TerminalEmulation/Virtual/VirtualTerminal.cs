using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// A terminal without a window: bound to a shell channel (<see cref="IShellChannelFactory"/>:
	/// 004's serial port, 017's Telnet, 032's SSH), it decodes what the server sends into its
	/// <see cref="Screen"/> and sends keys as their sequences; <see cref="Scripting"/> drives it.
	/// Written from its callers (004's and 017's StartVirtualTerminal, ITerminal).
	/// </summary>
	public class VirtualTerminal : ITerminal
	{
		private readonly object syncRoot = new object();
		private readonly Channel channel = new Channel();
		private readonly TerminalScreen screen;
		private readonly Scripting scripting;
		private readonly TerminalConsoleKeyTranslator keys = new TerminalConsoleKeyTranslator();
		private readonly StringBuilder receiveBuffer = new StringBuilder();
		private TerminalOptions options;
		private EscapeSequenceDetector stripper;
		private TerminalPalette palette = new TerminalPalette();
		private bool disposed;

		public VirtualTerminal(int columns, int rows)
		{
			screen = new TerminalScreen(columns, rows);
			screen.Engine.Palette = palette;
			screen.Reply += SendText;
			screen.ActionRequested += OnActionRequested;
			scripting = new Scripting(this);
			Options = new TerminalOptions();
		}

		public event EventHandler<RemoteResizeEventArgs> RemoteResize;

		public event EventHandler<ActionRequestEventArgs> ActionRequested;

		public event EventHandler<DataReceivedEventArgs> DataReceived;

		public event EventHandler Disconnected;

		public bool IsDisposed
		{
			get { return disposed; }
		}

		public TerminalScreen Screen
		{
			get { return screen; }
		}

		public Scripting Scripting
		{
			get { return scripting; }
		}

		/// <summary>X/YMODEM transfers: their engine (PER, VPR, YAssetTransferReceiver) does not build yet.</summary>
		public FileTransfers Transfers
		{
			get { throw new NotSupportedException("X/YMODEM file transfers are not available."); }
		}

		public TerminalPalette Palette
		{
			get { return palette; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				palette = value;
				screen.Engine.Palette = value;
			}
		}

		public TerminalOptions Options
		{
			get { return options; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				options = value;
				channel.SetOptions(value);
				keys.Options = value;
				screen.Options = value;
				stripper = new EscapeSequenceDetector(value);
			}
		}

		/// <summary>Gets or sets a writer that records all data received.</summary>
		public TextWriter Recorder { get; set; }

		public int HistoryLength
		{
			get { return screen.HistoryLength; }
		}

		/// <summary>Gets the channel the terminal is bound to, or null.</summary>
		internal ShellChannel Channel
		{
			get { return channel.Inner; }
		}

		public void SetScreenSize(int columns, int rows)
		{
			screen.Resize(columns, rows);
			channel.SetTerminalSize(columns, rows);
		}

		public void Bind(IShellChannelFactory factory)
		{
			if (factory == null)
				throw new ArgumentNullException("factory");
			CheckDisposed();
			ShellChannel shellChannel = factory.CreateShellChannel(options, screen.Columns, screen.Rows);
			channel.SetChannel(shellChannel);
		}

		public void Unbind()
		{
			channel.SetChannel(null);
		}

		/// <summary>
		/// Waits up to the given time (microseconds) for data and processes what came into the
		/// screen. Returns the text received (escape sequences stripped), "" when nothing came, or
		/// null when the channel is closed.
		/// </summary>
		internal string Process(int microSeconds)
		{
			lock (syncRoot)
			{
				CheckDisposed();
				int result = channel.Poll(microSeconds);
				if (result == 0)
					return string.Empty;
				receiveBuffer.Length = 0;
				if (result < 0 || channel.Receive(receiveBuffer) == 0 && !channel.IsConnected)
				{
					EventHandler disconnected = Disconnected;
					if (disconnected != null)
						disconnected(this, EventArgs.Empty);
					return null;
				}
				string raw = receiveBuffer.ToString();
				screen.Write(raw);
				TextWriter recorder = Recorder;
				if (recorder != null)
					recorder.Write(raw);
				string text = stripper.StripEscapeSequences(receiveBuffer);
				EventHandler<DataReceivedEventArgs> received = DataReceived;
				if (received != null)
					received(this, new DataReceivedEventArgs(raw, text));
				return text;
			}
		}

		internal void SendText(string text)
		{
			if (text == null)
				throw new ArgumentNullException("text");
			CheckDisposed();
			channel.Send(keys.Process(text));
		}

		internal void SendKey(ConsoleKeyInfo key)
		{
			CheckDisposed();
			string sequence = keys.Process(key);
			if (!string.IsNullOrEmpty(sequence))
				channel.Send(sequence);
		}

		private void OnActionRequested(object sender, ActionRequestEventArgs e)
		{
			EventHandler<ActionRequestEventArgs> handler = ActionRequested;
			if (handler != null)
				handler(this, e);
		}

		private void CheckDisposed()
		{
			if (disposed)
				throw new ObjectDisposedException(GetType().Name);
		}

		[Obsolete("SendToServer has been deprecated. Use Scripting.Send instead.")]
		public void SendToServer(ConsoleKeyInfo key)
		{
			SendKey(key);
		}

		[Obsolete("SendToServer has been deprecated. Use Scripting.Send instead.")]
		public void SendToServer(FunctionKey key, ConsoleModifiers modifiers)
		{
			ConsoleKey consoleKey = (ConsoleKey)Enum.Parse(typeof(ConsoleKey), key.ToString());
			SendKey(new ConsoleKeyInfo('\0', consoleKey,
				(modifiers & ConsoleModifiers.Shift) != 0,
				(modifiers & ConsoleModifiers.Alt) != 0,
				(modifiers & ConsoleModifiers.Control) != 0));
		}

		[Obsolete("SendToServer has been deprecated. Use Scripting.Send instead.")]
		public void SendToServer(FunctionKey key)
		{
			SendToServer(key, 0);
		}

		[Obsolete("SendToServer has been deprecated. Use Scripting.Send instead.")]
		public void SendToServer(string text)
		{
			SendText(text);
		}

		[Obsolete("SendToServer has been deprecated. Use Scripting.Send instead.")]
		public void SendToServer(byte[] data, int offset, int count)
		{
			CheckDisposed();
			channel.Send(data, offset, count);
		}

		public void Save(Stream output, TerminalCaptureFormat format)
		{
			Save(output, format, TerminalCaptureOptions.None);
		}

		public void Save(string path, TerminalCaptureFormat format)
		{
			Save(path, format, TerminalCaptureOptions.None);
		}

		public void Save(string path, TerminalCaptureFormat format, TerminalCaptureOptions captureOptions)
		{
			using (Stream output = File.Create(path))
			{
				Save(output, format, captureOptions);
			}
		}

		/// <summary>Saves the screen as text, ANSI or HTML (the screen engine's formats); images need 025's control.</summary>
		public void Save(Stream output, TerminalCaptureFormat format, TerminalCaptureOptions captureOptions)
		{
			if (output == null)
				throw new ArgumentNullException("output");
			screen.Engine.Save(output, format, captureOptions, null, CaptureBuffer.Current);
		}

		public void Dispose()
		{
			lock (syncRoot)
			{
				if (disposed)
					return;
				disposed = true;
				channel.Close();
			}
		}
	}

	/// <summary>The keys <see cref="ITerminal.SendToServer(FunctionKey)"/> sends; named as the <see cref="ConsoleKey"/> they stand for.</summary>
	public enum FunctionKey
	{
		F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		UpArrow, DownArrow, LeftArrow, RightArrow, Home, End, Insert, Delete, PageUp, PageDown,
	}

	/// <summary>
	/// The colours of the <see cref="TerminalColor"/> indexes: 16 that can be set, then the 6x6x6
	/// cube (16-231) and the grey ramp (232-255) of xterm's 256 colours.
	/// </summary>
	public class TerminalPalette
	{
		private readonly Color[] colors =
		{
			Color.FromArgb(0, 0, 0), Color.FromArgb(205, 0, 0), Color.FromArgb(0, 205, 0), Color.FromArgb(205, 205, 0),
			Color.FromArgb(0, 0, 238), Color.FromArgb(205, 0, 205), Color.FromArgb(0, 205, 205), Color.FromArgb(229, 229, 229),
			Color.FromArgb(127, 127, 127), Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(255, 255, 0),
			Color.FromArgb(92, 92, 255), Color.FromArgb(255, 0, 255), Color.FromArgb(0, 255, 255), Color.FromArgb(255, 255, 255),
		};

		/// <summary>Gets a new palette of the ANSI colours.</summary>
		public static TerminalPalette Ansi
		{
			get { return new TerminalPalette(); }
		}

		public Color this[int index]
		{
			get { return colors[index]; }
			set
			{
				colors[index] = value;
				Revision++;
			}
		}

		/// <summary>Gets the number of colour indexes.</summary>
		internal int ColorCount
		{
			get { return 256; }
		}

		/// <summary>Gets a number that changes whenever a colour is set.</summary>
		internal int Revision { get; private set; }

		internal Color GetColor(int index)
		{
			if (index < 16)
				return colors[index];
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

		/// <summary>Gets the SGR parameters that select a colour index as the foreground or background.</summary>
		internal static string GetSgrCode(int color, bool foreground)
		{
			if (color >= 16)
				return (foreground ? "38;5;" : "48;5;") + color;
			if (color >= 8)
				return ((foreground ? 90 : 100) + color - 8).ToString();
			return ((foreground ? 30 : 40) + color).ToString();
		}
	}

	/// <summary>X/YMODEM file transfers of a terminal; their engine (PER, VPR, YAssetTransferReceiver) does not build yet.</summary>
	public class FileTransfers
	{
		internal FileTransfers()
		{
		}
	}
}
