/*
 * Runs a Telnet shell channel over a socket made by the given factory. The constructor connects
 * and, unless local echo is set, asks the server to echo. Poll and Receive refill the 16 KB
 * m_buffer through ReceiveInternal. Receive copies plain data straight to the caller and hands
 * each IAC sequence to ProcessInput, a byte-at-a-time state machine whose state survives between
 * reads, so commands split across packets still complete. ProcessInput answers option requests
 * through AcceptOption, DenyOption and SendSubnegotiation. These keep per-option state in
 * m_optionTable and build each reply in the shared OptionResponse buffer. m_buffer also serves as
 * the lock around socket polls, sends, receives and close.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace TelnetClient
{
	/// <summary>
	/// Implementation of working Telnet channel.
	/// </summary>
	internal class TelnetChannel : ShellChannel
	{
		// default constant parameters
		public const string DefaultTerminalName = "DEC-VT100";
		/// <summary>
		/// A width or height below zero passed to the constructor falls back to these, giving
		/// 80x25.
		/// </summary>
		public const int DefaultWidth = 80;
		public const int DefaultHeight = 25;
		/// <summary>
		/// Both speeds go out together as the ASCII text "38400,38400" when the server asks for the
		/// terminal speed.
		/// </summary>
		public const int InputSpeed = 38400;
		public const int OutputSpeed = 38400;

		private const byte DEL = 127;

		// option codes
		private const byte OPT_TRANSMIT_BINARY = 0;
		private const byte OPT_ECHO = 1;
		private const byte OPT_SUPPRESS_GO_AHEAD = 3;
		private const byte OPT_STATUS = 5;
		private const byte OPT_TERMINAL_TYPE = 24;
		private const byte OPT_EOR = 25;
		private const byte OPT_WINDOW_SIZE = 31;
		private const byte OPT_TERMINAL_SPEED = 32;
		private const byte OPT_REMOTE_FLOW_CONTROL = 33;
		private const byte OPT_X_DISPLAY_LOCATION = 35;
		private const byte OPT_ENVIRONMENT = 36;
		private const byte OPT_AUTHENTICATION = 37;
		private const byte OPT_NEW_ENVIRONMENT = 39;

		// telnet commands and values
		private const byte TEL_SE = 240;
		private const byte TEL_NOP = 241;
		private const byte TEL_DM = 242;
		private const byte TEL_BRK = 243;
		private const byte TEL_IP = 244;
		private const byte TEL_AO = 245;
		private const byte TEL_AYT = 246;
		private const byte TEL_EC = 247;
		private const byte TEL_EL = 248;
		private const byte TEL_GA = 249;
		private const byte TEL_SB = 250;
		private const byte TEL_WILL = 251;
		private const byte TEL_WONT = 252;
		private const byte TEL_DO = 253;
		private const byte TEL_DONT = 254;
		private const byte IAC = 255;

		private const byte TEL_IS = 0;
		private const byte TEL_SEND = 1;

		/// <summary>
		/// Counter shared by all channels; each constructor takes the next value so log entries of
		/// different channels can be told apart.
		/// </summary>
		private static int s_chno;

		private readonly int m_chno;

		private readonly ShellChannelOptions m_options;
		private readonly TerminalOptions m_terminalOptions;

		private Telnet m_session;

		private ISocket m_socket;

		/// <summary>
		/// Sent as two 16-bit big-endian values in the window size subnegotiation; only the low 16
		/// bits of each are sent.
		/// </summary>
		private int m_terminalWidth;
		private int m_terminalHeight;
		/// <summary>
		/// When true, the server's offer to echo is refused and no echo request is sent at connect
		/// time.
		/// </summary>
		private bool m_local = false;

		private string m_terminalType;
		/// <summary>
		/// Bytes from m_receiveBufferCount up to m_receiveBufferLength are received but not yet
		/// consumed; when the two are equal, the next Poll reads the socket.
		/// </summary>
		private int m_receiveBufferCount;
		private int m_receiveBufferLength;

		/// <summary>
		/// Kept between calls so a command cut off at the end of one socket read is finished from
		/// the next. Data means the next byte to parse is the IAC that starts a command.
		/// </summary>
		private ParserState m_parsingState = ParserState.Data;

		// Subnegotiation progress kept across reads. IAC means that no IS or SEND byte has been
		// seen yet in the current subnegotiation.
		private byte m_subnegValue = IAC;
		/// <summary>
		/// Option record of the subnegotiation being parsed; its Local side answers a SEND once the
		/// block closes.
		/// </summary>
		private TelnetOption m_subneg;

		private byte[] m_optionResponse;

		/// <summary>
		/// Index 0 is set to IAC once and never overwritten, so each reply fills bytes from index 1
		/// on. The terminal type reply needs 6 bytes plus the name length, so a name fits in up to
		/// 58 bytes.
		/// </summary>
		private byte[] OptionResponse
		{
			get
			{
				if (m_optionResponse == null)
				{
					m_optionResponse = new byte[64];
					m_optionResponse[0] = IAC;
				}

				return m_optionResponse;
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal TelnetChannel(ISocketFactory factory, Telnet session)
			: this(factory, session, ShellChannelOptions.AllVirtual, null, -1, -1)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal TelnetChannel(ISocketFactory factory, Telnet session, TerminalOptions options, int width, int height)
			: this(factory, session, ShellChannelOptions.AllVirtual, options, width, height)
		{
		}

		/// <summary>
		/// Filled by Poll; the same array object is the lock that orders socket calls with Close,
		/// so it must not be reassigned.
		/// </summary>
		private byte[] m_buffer = new byte[16384];
		/// <summary>
		/// Maps an option code byte to its TelnetOption; GetRecord adds entries on first use, and
		/// none are removed.
		/// </summary>
		private Hashtable m_optionTable = new Hashtable();

		/// <summary>
		/// Initializes a new instance of the <see cref="TelnetChannel"/> class.
		/// </summary>
		/// <param name="factory"><see cref="ISocketFactory"/> object.</param>
		/// <param name="session">The <p>Telnet</p> session.</param>
		/// <param name="options">The shell channel options.</param>
		/// <param name="terminalOptions">The terminal options.</param>
		/// <param name="width">The terminal width.</param>
		/// <param name="height">The terminal height.</param>
		private TelnetChannel(ISocketFactory factory, Telnet session, ShellChannelOptions options, TerminalOptions terminalOptions, int width, int height)
		{
			// Interlocked gives each channel a distinct number even when channels are created on
			// several threads; it tags every log entry of this channel.
			m_chno = Interlocked.Increment(ref s_chno);
			m_session = session;

			m_options = options;
			m_terminalWidth = width < 0 ? DefaultWidth : width;
			m_terminalHeight = height < 0 ? DefaultHeight : height;

			m_terminalOptions = terminalOptions;
			if (terminalOptions != null)
			{
				m_terminalType = terminalOptions.TerminalName;
				m_local = terminalOptions.LocalEcho;
			}

			// A missing or blank terminal name falls back to DEC-VT100, so the terminal type reply
			// is not sent with an empty name.
			if (m_terminalType == null || m_terminalType.Trim().Length == 0)
			{
				m_terminalType = DefaultTerminalName;
			}

			if (factory == null)
			{
				factory = new Proxy();
			}

			m_socket = factory.CreateSocket();
			m_socket.Timeout = session.Timeout;

			Log(LogLevel.Info, "Connecting to {0}:{1} using {2} {3}.", session.HostName, session.Port, "Telnet", Shared.Utils.GetAssemblyVersionLabel(GetType()));

			try
			{
				m_socket.Connect(session.HostName, session.Port);

				// set OOB processing parameters
				ProxySocket sc = m_socket as ProxySocket;
				// Only a ProxySocket exposes the underlying socket; there, out-of-band bytes are
				// delivered inline, so the parser sees them in stream order.
				if (sc != null)
				{
					sc.Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, 1);
				}
			}
			catch(SocketException ex)
			{
				throw LogAndWrap(ex);
			}
			catch(Exception ex)
			{
				// LogAndRethrow only writes the log entry; the bare throw below rethrows the
				// original exception with its stack trace.
				LogAndRethrow(ex);				
				throw;
			}

			// ask the server to echo unless local echo is used
			if (!m_local)
			{
				// Sends IAC DO ECHO and marks the remote echo side Requested, so the server's
				// later WILL ECHO is taken as an acknowledgement and not answered again.
				OptionSide echo = GetRecord(OPT_ECHO).Remote;

				EnableOption(echo);
			}
		}

		#region Log methods

		private Exception LogAndWrap(SocketException ex)
		{
			// Logs first, then builds a TelnetException with the WinSock error text and the
			// original as inner exception; the caller throws it.
			LogAndRethrow(ex);

			string error = Utils.GetWinSockErrorMessage(ex);
			return new TelnetException(error, ex);
		}


		private void LogAndRethrow(Exception ex)
		{
			// Writes the full exception text at Error level when a log writer is set; it does not
			// rethrow.
			if (m_session.LogWriter != null)
			{
				Log(LogLevel.Error, ex.ToString());
			}
		}

		internal void Log(LogLevel level, string message, byte[] buffer, int offset, int count)
		{
			ILogWriter logger = m_session.LogWriter;
			if (logger != null && logger.Level <= level)
			{
				logger.Write(level, typeof(Telnet), m_chno, "Info", message, buffer, offset, count);
			}
		}

		internal void Log(LogLevel level, string message, params object[] args)
		{
			ILogWriter logger = m_session.LogWriter;
			if (logger != null && logger.Level <= level)
			{
				string msg;
				// Without arguments the message is used as is, so text with braces, such as an
				// exception dump, does not go through String.Format.
				if (args == null || args.Length == 0)
				{
					msg = message;
				}
				else
				{
					msg = String.Format(message, args);
				}
				logger.Write(level, typeof(Telnet), m_chno, "Info", msg);
			}
		}

		#endregion

		/// <summary>
		/// Returns true if the byte at the given offset yields data for the caller.
		/// </summary>
		private bool IsInstructionAllowed(byte[] buffer, int offset, int end)
		{
			// Looks ahead without changing m_parsingState. A plain byte in Data state yields data
			// at once; otherwise the walk goes from the IAC to the command byte. Example: IAC EC
			// gives true, IAC WILL gives false, and a lone IAC at the end of the buffer gives
			// false because the command byte has not arrived.
			if (m_parsingState == ParserState.Data && buffer[offset] != IAC)
				return true;

			ParserState s = m_parsingState;

			for (; offset < end; offset++)
			{

				ParserState x = s;
				switch (x)
				{
					case ParserState.Data:
						s = ParserState.Iac;
						break;

					case ParserState.Iac:

						byte inst = buffer[offset];
						if (inst == TEL_EC || inst == IAC)
							return true;
						else
							return false;

					default:
						return false;
				}
			}

			// fallback
			return false;
		}

		#region ShellChannel implementation

		/// <summary>
		/// Gets a <see cref="ShellChannelOptions"/> object the shell channel was opened with.
		/// </summary>
		public override ShellChannelOptions Options
		{
			get { return m_options; }
		}

		/// <summary>
		/// Gets the number of bytes available in a receive buffer.
		/// </summary>
		public override int Available
		{
			get 
			{
				// Reports 1 or 0, not a byte count: 1 only when a 100 µs poll finds bytes that
				// decode to caller data.
				if (Poll(100) == PollResult.DataAvailable)
					return 1;
				else
					return 0;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the channel is connected.
		/// </summary>
		public override bool Connected
		{
			get
			{
				// Unconsumed bytes keep the channel reported as connected even after the socket
				// closed, so a caller can still drain them.
				if (m_receiveBufferCount < m_receiveBufferLength)
					return true;
				lock (m_buffer)
				{
					if (m_socket == null)
						return false;
					else
						return m_socket.Connected;
				}
			}
		}

		/// <summary>
		/// Gets the current width of the terminal window.
		/// </summary>
		public override int TerminalWidth
		{
			get { return m_terminalWidth; }
		}

		/// <summary>
		/// Gets the current height of the terminal window.
		/// </summary>
		public override int TerminalHeight
		{
			get { return m_terminalHeight; }
		}


		/// <summary>
		/// Gets the current connection state.
		/// </summary>
		/// <returns>The current connection state.</returns>
		/// <remarks>
		/// This method does not cause network traffic, it just examines the current state.
		/// </remarks>
		public override ShellChannelState GetConnectionState()
		{
			lock (m_buffer)
			{
				if (m_socket == null || m_socket.GetConnectionState() == SocketState.None)
					return ShellChannelState.None;

				return ShellChannelState.Connected;
			}
		}

		/// <summary>
		/// Polls the channel and determines whether there is data available to read or space available to write.
		/// </summary>
		/// <param name="microSeconds">The maximum amount of time in microseconds that the Poll method should wait before reporting network status.</param>
		/// <returns>The unread status of the buffer.</returns>
		public override PollResult Poll(int microSeconds)
		{
			// The socket is only polled and read once every buffered byte has been consumed; a
			// zero-byte read means the peer closed.
			if (m_receiveBufferCount >= m_receiveBufferLength)
			{
				try
				{
					lock (m_buffer)
					{
						if (m_socket == null)
							return PollResult.ChannelClosed;

						if (!m_socket.Poll(microSeconds, SocketSelectMode.SelectRead))
							return PollResult.NoData;
					}

					m_receiveBufferCount = 0;
					m_receiveBufferLength = ReceiveInternal(m_buffer, 0, m_buffer.Length);

					if (m_receiveBufferLength == 0)
					{
						return PollResult.ChannelClosed;
					}
				}
				catch (SocketException ex)
				{
					throw LogAndWrap(ex);
				}
				catch (Exception ex)
				{
					LogAndRethrow(ex);
					throw;
				}
			}

			int dummyOffset = 0;
			// Consumes leading commands, sending any replies, until a byte that decodes to caller
			// data is found. No destination is passed because IsInstructionAllowed has already
			// ruled out IAC IAC and IAC EC, the only cases that write data. If the buffer held
			// only commands, all are consumed and NoData is returned.
			while (m_receiveBufferCount < m_receiveBufferLength)
			{
				if (IsInstructionAllowed(m_buffer, m_receiveBufferCount, m_receiveBufferLength))
					return PollResult.DataAvailable;

				ProcessInput(m_buffer, ref m_receiveBufferCount, m_receiveBufferLength, null, ref dummyOffset, ref dummyOffset);
			}

			return PollResult.NoData;
		}

		/// <summary>
		/// Sends data to the channel.
		/// </summary>
		/// <param name="buffer">An array of type <b>Byte</b> that contains data to be sent.</param>
		/// <param name="offset">The location in <i>buffer</i> of the beginning of the data to send.</param>
		/// <param name="count">The number of bytes to be sent.</param>
		/// <returns>Returns number of bytes sent.</returns>
		public override int Send(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer");
			}

			if (count < 0)
			{
				throw new ArgumentOutOfRangeException("count");
			}

			if (offset < 0)
			{
				throw new ArgumentOutOfRangeException("offset");
			}

			if (offset + count > buffer.Length)
			{
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");
			}

			if (count == 0)
			{
				return 0;
			}

			return SendInternal(buffer, offset, count, SocketFlags.None);

		}

		private int SendInternal(byte[] buffer, int offset, int count, SocketFlags flags)
		{
			// Copying the field to a local first means a concurrent Close that nulls m_socket
			// cannot cause a null dereference after the check; a closed channel raises
			// ObjectDisposedException.
			ISocket socket = m_socket;
			if (socket == null)
			{
				throw new ObjectDisposedException("Telnet channel has been already closed.");
			}

			try
			{
				int bytesSent;
				lock (m_buffer)
				{
					bytesSent = socket.Send(buffer, offset, count, flags);
				}

				Log(LogLevel.Debug, "Sent {0} byte(s) of data.", bytesSent);
				Log(LogLevel.Verbose, "Sent data: ", buffer, offset, bytesSent);
				return bytesSent;
			}
			catch (SocketException ex)
			{
				throw LogAndWrap(ex);
			}
			catch (Exception ex)
			{
				LogAndRethrow(ex);
				throw;
			}
		}

		/// <summary>
		/// Receives data from the channel.
		/// </summary>
		/// <param name="buffer">An array of type <b>Byte</b> that is the storage location for incoming data.</param>
		/// <param name="offset">The location in <i>buffer</i> of the beginning of the data to send.</param>
		/// <param name="count">The number of bytes to be sent.</param>
		/// <returns>Returns number of bytes received.</returns>
		public override int Receive(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer");
			}

			if (count < 0)
			{
				throw new ArgumentOutOfRangeException("count");
			}

			if (offset < 0)
			{
				throw new ArgumentOutOfRangeException("offset");
			}

			if (offset + count > buffer.Length)
			{
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");
			}

			if (count == 0)
			{
				return 0;
			}

			// With nothing buffered, waits in 60-second polls; NoData just repeats the wait, so
			// this blocks until caller data arrives or the channel closes, which returns 0.
			if (m_receiveBufferCount >= m_receiveBufferLength)
			{
				bool blocking = true;
				while (blocking)
				{
					switch (Poll(60000000))
					{
						case PollResult.DataAvailable:
							blocking = false;
							break;

						case PollResult.ChannelClosed:
							return 0;
					}
				}
			}

			int end;
			int bytesRead = 0;
			// Alternates between copying runs of plain bytes and decoding one command. Example
			// with count 10 and buffered 'a' 'b' IAC IAC 'c': 'a' 'b' are copied, ProcessInput
			// turns IAC IAC into one 255 byte, then 'c' is copied, giving 4.
			while (bytesRead < count)
			{
				// A command left unfinished by the previous read must complete before the bytes
				// after it count as data.
				if (m_parsingState != ParserState.Data)
				{
					// continue processing a pending command
					ProcessInput(m_buffer, ref m_receiveBufferCount, m_receiveBufferLength, buffer, ref offset, ref bytesRead);
				}

				// data must be copied separately
				// NVT data can contain IAC, because IAC IAC encodes it;
				end = Array.IndexOf(m_buffer, IAC, m_receiveBufferCount, m_receiveBufferLength - m_receiveBufferCount);
				int copyCount;

				// end is -1 when no IAC remains and equals the read position when the next byte is
				// IAC. Copies are capped by the room left: with count 3 and four plain bytes, one
				// byte stays buffered for the next call.
				if (end > m_receiveBufferCount)
				{
					// (IAC was not found at the beginning of the buffer)
					// count of bytes remaining until the end of the user buffer
					copyCount = Math.Min(end - m_receiveBufferCount, count - bytesRead);
				}
				else if (end == m_receiveBufferCount)
				{
					// no data available (first byte in the buffer is IAC)
					copyCount = 0;
				}
				else
				{
					// (IAC was not found)
					copyCount = Math.Min(m_receiveBufferLength - m_receiveBufferCount, count - bytesRead);
				}

				if (copyCount > 0)
				{
					Array.Copy(m_buffer, m_receiveBufferCount, buffer, offset, copyCount);
					m_receiveBufferCount += copyCount;
					offset += copyCount;
					bytesRead += copyCount;
				}

				// Called only while the caller's buffer has room, because IAC IAC and IAC EC each
				// write one byte into it.
				if (bytesRead < count)
				{
					// possibly process other NVT bytes
					ProcessInput(m_buffer, ref m_receiveBufferCount, m_receiveBufferLength, buffer, ref offset, ref bytesRead);
				}

				// exit when no more data is available.
				if (m_receiveBufferCount == m_receiveBufferLength && Poll(100) != PollResult.DataAvailable)
				{
					// A partial result comes back once the buffer is drained and a 100 µs poll,
					// which may refill m_buffer, finds no more caller data.
					return bytesRead;
				}
			}

			return bytesRead;
		}

		private int ReceiveInternal(byte[] buffer, int offset, int count)
		{
			// A return of 0 is passed on; Poll treats it as the channel being closed.
			ISocket socket = m_socket;
			if (socket == null)
			{
				throw new ObjectDisposedException("Telnet channel has been already closed.");
			}

			try
			{
				int bytesRead;
				lock (m_buffer)
				{
					bytesRead = socket.Receive(buffer, offset, count, SocketFlags.None);
				}

				Log(LogLevel.Debug, "Received {0} byte(s) of data.", bytesRead);
				Log(LogLevel.Verbose, "Received data: ", buffer, offset, bytesRead);
				return bytesRead;
			}
			catch (SocketException ex)
			{
				throw LogAndWrap(ex);
			}
			catch (Exception ex)
			{
				LogAndRethrow(ex);
				throw;
			}
		}

		/// <summary>
		/// Sets the dimensions of the terminal window.
		/// </summary>
		/// <param name="width">The new terminal width.</param>
		/// <param name="height">The new terminal height.</param>
		public override void SetTerminalSize(int width, int height)
		{
			// The size is stored first so that it is what gets sent. If the window size option is
			// active, the size goes out at once. Otherwise IAC WILL for that option is offered,
			// and the size follows when the server replies DO. While an offer is pending,
			// EnableOption sends nothing.
			m_terminalWidth = width;
			m_terminalHeight = height;
			Log(LogLevel.Debug, "Set terminal size to {0}x{1}.", width, height);

			OptionSide tt = GetRecord(OPT_WINDOW_SIZE).Local;
			if (tt.State == OptionState.Active)
			{
				SendSubnegotiation(tt);
			}
			else
			{
				EnableOption(tt);
			}
		}

		/// <summary>
		/// Sends a BREAK signal.
		/// </summary>
		/// <param name="breakLength">Duration of the BREAK signal [in milliseconds].</param>
		public override void SendBreak(int breakLength)
		{
			Log(LogLevel.Debug, "Send BREAK.");
			// Without terminal options, the Telnet BREAK command is sent; any BreakSequence value
			// not listed below also falls back to it.
			if (m_terminalOptions == null)
			{
				SendInternal(cmdTelnetBreak, 0, cmdTelnetBreak.Length, SocketFlags.None);
				return;
			}

			switch (m_terminalOptions.BreakSequence)
			{
				case BreakSequence.Telnet:
				default:
					SendInternal(cmdTelnetBreak, 0, cmdTelnetBreak.Length, SocketFlags.None);
					break;
				case BreakSequence.ShiftF6:
					SendInternal(cmdShiftF6, 0, cmdShiftF6.Length, SocketFlags.None);
					break;
				case BreakSequence.Ctrl_C:
					SendInternal(cmdCtrlC, 0, cmdCtrlC.Length, SocketFlags.None);
					break;
				case BreakSequence.Ctrl_X:
					SendInternal(cmdCtrlX, 0, cmdCtrlX.Length, SocketFlags.None);
					break;
				case BreakSequence.Ctrl_Z:
					SendInternal(cmdCtrlZ, 0, cmdCtrlZ.Length, SocketFlags.None);
					break;
			}
		}

		/// <summary>
		/// Closes the <b>Channel</b> object and releases any system resources associated with the <b>Channel</b>.
		/// </summary>
		public override void Close()
		{
			// The lock makes Close wait for a socket call in progress; a second call does nothing
			// because the socket is already null.
			lock (m_buffer)
			{
				if (m_socket != null)
				{
					m_socket.Close();
					m_socket = null;
				}
			}
		}
		#endregion

		/// <summary>
		/// Processes Telnet commands in the receive buffer and copies decoded data bytes into the buffer.
		/// </summary>
		public void ProcessInput(byte[] receiveBuffer, ref int receiveBufferCount, int receiveBufferLength, byte[] buffer, ref int offset, ref int copiedBytes)
		{
			// Consumes bytes until one command is complete, then returns so the caller can resume
			// copying plain data. In Data state the next byte must be an IAC, because callers stop
			// their plain runs there. Only IAC IAC and IAC EC write to buffer, advancing offset
			// and copiedBytes. If input ends mid-command, the state is kept for the next call.
			while (receiveBufferCount < receiveBufferLength)
			{
				byte c = receiveBuffer[receiveBufferCount++];

				switch (m_parsingState)
				{
					case ParserState.Data:
						m_parsingState = ParserState.Iac;
						break;

					case ParserState.Iac:

						switch (c)
						{
							case IAC:
								buffer[offset++] = c;
								copiedBytes++;
								m_parsingState = ParserState.Data;
								return;

							// Erase Character reaches the caller as a DEL byte (127).
							case TEL_EC:
								buffer[offset++] = 127; // backspace character (DEL)
								copiedBytes++;
								m_parsingState = ParserState.Data;
								return;

							case TEL_SB:
								m_parsingState = ParserState.SubnegotiationBegin;
								break;

							case TEL_WILL:
								m_parsingState = ParserState.Will;
								break;

							case TEL_DO:
								m_parsingState = ParserState.Do;
								break;

							case TEL_WONT:
								m_parsingState = ParserState.Wont;
								break;

							case TEL_DONT:
								m_parsingState = ParserState.Dont;
								break;

							// Any other command byte, such as NOP, GA or AYT, is consumed and
							// dropped.
							default:
								m_parsingState = ParserState.Data;
								return;
						}
						break;

					case ParserState.Will:
						{
							// The server offers to perform option c: binary and suppress-go-ahead
							// are agreed, echo is agreed unless local echo is on, and anything
							// else gets DONT.
							OptionSide opt = GetRecord(c).Remote;
							switch (c)
							{
								case OPT_TRANSMIT_BINARY:
								case OPT_SUPPRESS_GO_AHEAD:
									AcceptOption(opt);
									break;

								case OPT_ECHO:
									if (m_local)
										DenyOption(opt);
									else
										AcceptOption(opt);
									break;

								default:
									DenyOption(opt);
									break;
							}
							m_parsingState = ParserState.Data;
							return;
						}

					case ParserState.Do:
						{
							// The server asks this side to perform option c. Agreed options reply
							// WILL, and window size also sends the current size right away; every
							// other code gets WONT.
							OptionSide opt = GetRecord(c).Local;

							switch (c)
							{
								case OPT_TRANSMIT_BINARY:
								case OPT_SUPPRESS_GO_AHEAD:
								case OPT_TERMINAL_TYPE:
								case OPT_TERMINAL_SPEED:
									AcceptOption(opt);
									break;

								case OPT_WINDOW_SIZE:
									AcceptOption(opt);
									SendSubnegotiation(opt);
									break;

								case OPT_X_DISPLAY_LOCATION:
								case OPT_AUTHENTICATION:
								case OPT_NEW_ENVIRONMENT:
									DenyOption(opt);
									break;

								default:
									DenyOption(opt);
									break;
							}
							m_parsingState = ParserState.Data;
							return;
						}

					case ParserState.Wont:
					case ParserState.Dont:
						{
							OptionSide opt;
							if (m_parsingState == ParserState.Wont)
								opt = GetRecord(c).Remote;
							else
								opt = GetRecord(c).Local;

							// A refusal is recorded without a reply; a later EnableOption may
							// request the option again.
							opt.State = OptionState.Refused;
							Log(LogLevel.Debug, "Received {0} option refuse for: {1}.", opt.Counterpart.RefuseVerb, opt.OptionName);

							m_parsingState = ParserState.Data;
							return;
						}

					case ParserState.SubnegotiationBegin:
						// The byte after IAC SB is the option code; resetting m_subnegValue makes
						// only this block's first IS or SEND byte count.
						m_subneg = GetRecord(c);
						m_subnegValue = IAC;
						m_parsingState = ParserState.SubnegotiationData;
						break;

					case ParserState.SubnegotiationData:
						switch (c)
						{
							case TEL_SEND:
							case TEL_IS:
								// All other bytes of the block are skipped.
								if (m_subnegValue == IAC)
								{
									m_subnegValue = c;
								}
								break;

							case IAC:
								m_parsingState = ParserState.SubnegotiationIac;
								break;
						}
						break;

					case ParserState.SubnegotiationIac:
						switch (c)
						{
							case TEL_SE:
								m_parsingState = ParserState.Data;
								break;

							// IAC IAC inside a block is an escaped data byte, so parsing stays
							// inside the block.
							case IAC:
								m_parsingState = ParserState.SubnegotiationData;
								break;

							// Any other byte after IAC ends the block; a SEND seen before it is
							// still answered below.
							default:
								Log(LogLevel.Error, "Unexpected byte ({0:X2}) received during option subnegotiation.", c);
								m_parsingState = ParserState.Data;
								break;
						}
						break;

					default:
						throw new InvalidOperationException();
				}

				// Reached only when a subnegotiation block ends. A SEND is answered from this
				// side's Local record of that option; for example, IAC SB 24 SEND IAC SE yields
				// IAC SB 24 IS, the terminal name, then IAC SE.
				if (m_parsingState == ParserState.Data)
				{
					if (m_subnegValue == TEL_SEND)
					{
						m_subnegValue = IAC;
						SendSubnegotiation(m_subneg.Local);
					}

					return;
				}
			}
		}

		private void AcceptOption(OptionSide opt)
		{
			// Inactive or Refused means the peer asked first, so agreement is sent: WILL for a
			// Local side, DO for a Remote side. Requested means the peer is confirming this side's
			// own request, and replying would start a confirmation loop. Example: after the
			// constructor's DO ECHO, the server's WILL ECHO is only logged. An Active side also
			// sends nothing.
			switch (opt.State)
			{
				case OptionState.Inactive:
				case OptionState.Refused:
					OptionResponse[1] = opt.RequestCode;
					OptionResponse[2] = opt.OptionCode;

					Log(LogLevel.Debug, "Accepting {0} option request for: {1}.", opt.Counterpart.RequestVerb, opt.OptionName);

					SendInternal(OptionResponse, 0, 3, SocketFlags.None);
					break;

				case OptionState.Requested:
					Log(LogLevel.Debug, "Received {0} option acknowledge for: {1}.", opt.Counterpart.RequestVerb, opt.OptionName);
					break;
			}

			opt.State = OptionState.Active;
		}

		private void DenyOption(OptionSide opt)
		{
			// The refusal is sent even if the side is already Refused. Example: IAC DO 39 from the
			// server is answered with IAC WONT 39.
			OptionResponse[1] = opt.RefuseCode;
			OptionResponse[2] = opt.OptionCode;

			Log(LogLevel.Debug, "Refusing {0} option request for: {1}.", opt.Counterpart.RequestVerb, opt.OptionName);

			SendInternal(OptionResponse, 0, 3, SocketFlags.None);

			opt.State = OptionState.Refused;
		}

		private void EnableOption(OptionSide opt)
		{
			// Requests only from Inactive or Refused, so repeated calls before the server answers
			// send a single request.
			switch (opt.State)
			{
				case OptionState.Inactive:
				case OptionState.Refused:
					break;

				default:
					// already requested or enabled, no new request
					return;
			}

			OptionResponse[1] = opt.RequestCode;
			OptionResponse[2] = opt.OptionCode;

			Log(LogLevel.Debug, "Requesting {0} option for: {1}.", opt.RequestVerb, opt.OptionName);

			SendInternal(OptionResponse, 0, 3, SocketFlags.None);

			opt.State = OptionState.Requested;
		}

		private void SendSubnegotiation(OptionSide opt)
		{
			int length;

			// Builds IAC SB code, payload, IAC SE. Terminal type and speed put IS before their
			// ASCII payload; window size carries four raw size bytes. Other option codes send
			// nothing.
			switch (opt.OptionCode)
			{
				case OPT_TERMINAL_TYPE:
					OptionResponse[1] = TEL_SB;
					OptionResponse[2] = opt.OptionCode;
					OptionResponse[3] = TEL_IS;

					length = 4;
					string terminalType = CopyTerminalType(OptionResponse, ref length, false);

					OptionResponse[length++] = IAC;
					OptionResponse[length++] = TEL_SE;
					Log(LogLevel.Debug, "Sending Terminal Type IS Subnegotiation ({0}).", terminalType);

					SendInternal(OptionResponse, 0, length, SocketFlags.None);

					break;

				case OPT_WINDOW_SIZE:
					OptionResponse[1] = TEL_SB;
					OptionResponse[2] = opt.OptionCode;

					// Window size has no IS byte, so the size bytes start at index 3. For 80x25
					// the block is IAC SB 31 0 80 0 25 IAC SE.
					length = 3;
					string windowSize = CopyWindowSize(OptionResponse, ref length, false);

					OptionResponse[length++] = IAC;
					OptionResponse[length++] = TEL_SE;
					Log(LogLevel.Debug, "Sending Subnegotiation About Window Size ({0}).", windowSize);

					SendInternal(OptionResponse, 0, length, SocketFlags.None);

					break;

				case OPT_TERMINAL_SPEED:
					OptionResponse[1] = TEL_SB;
					OptionResponse[2] = opt.OptionCode;
					OptionResponse[3] = TEL_IS;

					// With the default speeds the 11 payload bytes make a 17-byte block.
					length = 4;
					string terminalSpeed = CopyTerminalSpeed(OptionResponse, ref length, false);

					OptionResponse[length++] = IAC;
					OptionResponse[length++] = TEL_SE;
					Log(LogLevel.Debug, "Sending Terminal Speed IS Subnegotiation ({0}).", terminalSpeed);

					SendInternal(OptionResponse, 0, length, SocketFlags.None);

					break;
			}
		}

		private string CopyWindowSize(byte[] buf, ref int idx, bool escSE)
		{
			// Writes width then height, high byte first, each through CopyWinSizeByte. Example:
			// width 300 gives 0x01 0x2C, and width 255 gives 0x00 0xFF 0xFF. The returned text is
			// for the log.
			buf[idx] = (byte)(m_terminalWidth >> 8 & 0xff);
			CopyWinSizeByte(buf, ref idx, escSE);
			buf[idx] = (byte)(m_terminalWidth & 0xff);
			CopyWinSizeByte(buf, ref idx, escSE);
			buf[idx] = (byte)(m_terminalHeight >> 8 & 0xff);
			CopyWinSizeByte(buf, ref idx, escSE);
			buf[idx] = (byte)(m_terminalHeight & 0xff);
			CopyWinSizeByte(buf, ref idx, escSE);
			return String.Format("{0}x{1}", m_terminalWidth, m_terminalHeight);
		}

		private void CopyWinSizeByte(byte[] buf, ref int idx, bool escSE)
		{
			// Works on the byte already stored at idx: an IAC is doubled, and with escSE a TEL_SE
			// byte is doubled too; idx ends past the bytes written.
			if (buf[idx] == IAC)
				buf[++idx] = IAC;

			if (escSE && buf[idx] == TEL_SE)
				buf[++idx] = TEL_SE;

			idx++;
		}

		private string CopyTerminalType(byte[] buf, ref int idx, bool escSE)
		{
			// Writes the name's ASCII bytes at idx and moves idx past them; escSE has no effect
			// here.
			byte[] bytes = EncodingTools.ASCII.GetBytes(m_terminalType);
			Array.Copy(bytes, 0, buf, idx, bytes.Length);
			idx += bytes.Length;
			return m_terminalType;
		}

		private string CopyTerminalSpeed(byte[] buf, ref int idx, bool escSE)
		{
			string speed = String.Format("{0},{1}", InputSpeed, OutputSpeed);
			byte[] bytes = EncodingTools.ASCII.GetBytes(speed);
			Array.Copy(bytes, 0, buf, idx, bytes.Length);
			idx += bytes.Length;
			return speed;
		}

		private TelnetOption GetRecord(byte code)
		{
			// Returns one record per option code, creating it on first use, so negotiation state
			// for a code lasts for the channel's lifetime. Keys are boxed bytes, so lookups must
			// pass a byte.
			TelnetOption o = (TelnetOption)m_optionTable[code];
			if (o == null)
			{
				o = new TelnetOption(code);
				m_optionTable[code] = o;
			}

			return o;
		}

		private static readonly byte[] cmdShiftF6 = { 0x81 };
		/// <summary>
		/// The Telnet BREAK command is the two bytes IAC BRK; the other sequences are single bytes
		/// written raw.
		/// </summary>
		private static readonly byte[] cmdTelnetBreak = { IAC, TEL_BRK };
		private static readonly byte[] cmdCtrlC = { 3 };
		private static readonly byte[] cmdCtrlX = { 24 };
		private static readonly byte[] cmdCtrlZ = { 26 };

		/// <summary>
		/// One direction of an option with its own negotiation state, which starts as Inactive.
		/// Subclasses supply the command bytes and verbs, and the code and name come from the
		/// owning TelnetOption.
		/// </summary>
		private abstract class OptionSide
		{
			private OptionState m_state;

			protected TelnetOption m_owner;

			public OptionSide(TelnetOption owner)
			{
				this.m_owner = owner;
			}

			public abstract byte RequestCode { get; }

			public abstract byte RefuseCode { get; }

			public abstract string RequestVerb { get; }

			public abstract string RefuseVerb { get; }

			public abstract bool IsLocal { get; }

			/// <summary>
			/// The opposite side of the same option; log messages use its verbs, which are the ones
			/// the peer sent.
			/// </summary>
			public abstract OptionSide Counterpart { get; }

			public byte OptionCode
			{
				get { return m_owner.Code; }
			}

			public string OptionName
			{
				get { return m_owner.Name; }
			}

			public OptionState State
			{
				get { return m_state; }
				set { m_state = value; }
			}
		}

		/// <summary>
		/// Whether this client performs the option, negotiated with WILL and WONT.
		/// </summary>
		private class LocalOptionSide : OptionSide
		{
			public override byte RequestCode
			{
				get { return TEL_WILL; }
			}

			public override byte RefuseCode
			{
				get { return TEL_WONT; }
			}

			public override string RequestVerb
			{
				get { return "WILL"; }
			}

			public override string RefuseVerb
			{
				get { return "WON'T"; }
			}

			public override bool IsLocal
			{
				get { return true; }
			}

			public override OptionSide Counterpart
			{
				get { return m_owner.Remote; }
			}

			public LocalOptionSide(TelnetOption owner)
				: base(owner)
			{
			}
		}

		/// <summary>
		/// Whether the server performs the option, negotiated with DO and DONT.
		/// </summary>
		private class RemoteOptionSide : OptionSide
		{
			public override byte RequestCode
			{
				get { return TEL_DO; }
			}

			public override byte RefuseCode
			{
				get { return TEL_DONT; }
			}

			public override string RequestVerb
			{
				get { return "DO"; }
			}

			public override string RefuseVerb
			{
				get { return "DON'T"; }
			}

			public override bool IsLocal
			{
				get { return false; }
			}

			public override OptionSide Counterpart
			{
				get { return m_owner.Local; }
			}

			public RemoteOptionSide(TelnetOption owner)
				: base(owner)
			{
			}
		}

		/// <summary>
		/// Record for one option code whose Local and Remote sides are created on first access and
		/// point back to it.
		/// </summary>
		private class TelnetOption
		{
			private byte m_option;

			private OptionSide m_will;
			private OptionSide m_do;

			public byte Code
			{
				get { return m_option; }
			}

			/// <summary>
			/// Used in log messages; codes not listed give "Unknown".
			/// </summary>
			public string Name
			{
				get
				{
					switch (m_option)
					{
						case OPT_TRANSMIT_BINARY:
							return "Binary Transmission";
						case OPT_ECHO:
							return "Echo";
						case OPT_SUPPRESS_GO_AHEAD:
							return "Suppress Go Ahead";
						case OPT_STATUS:
							return "Status";
						case OPT_TERMINAL_TYPE:
							return "Terminal type";
						case OPT_EOR:
							return "End of record";
						case OPT_WINDOW_SIZE:
							return "Negotiate About Window Size";
						case OPT_TERMINAL_SPEED:
							return "Terminal speed";
						case OPT_REMOTE_FLOW_CONTROL:
							return "Remote flow control";
						case OPT_X_DISPLAY_LOCATION:
							return "X display location";
						case OPT_ENVIRONMENT:
							return "Environment";
						case OPT_AUTHENTICATION:
							return "Authentication";
						case OPT_NEW_ENVIRONMENT:
							return "New environment";
						default:
							return "Unknown";
					}
				}
			}

			public OptionSide Local
			{
				get
				{
					if (m_will == null)
					{
						m_will = new LocalOptionSide(this);
					}
					return m_will;
				}
			}

			public OptionSide Remote
			{
				get
				{
					if (m_do == null)
					{
						m_do = new RemoteOptionSide(this);
					}
					return m_do;
				}
			}


			public TelnetOption(byte code)
			{
				m_option = code;
			}
		}

		/// <summary>
		/// Requested is set after this side's own request and lets AcceptOption tell an
		/// acknowledgement from a new request.
		/// </summary>
		private enum OptionState
		{
			Inactive = 0,
			Requested = 1,
			Active = 3,
			Refused = 4,
		}

		/// <summary>
		/// Iac awaits the command byte; Will, Do, Wont and Dont await the option code; the
		/// Subnegotiation states track a block from IAC SB to IAC SE.
		/// </summary>
		private enum ParserState
		{
			Data = 0,
			Iac = 1,
			Will = 2,
			Do = 3,
			Wont = 4,
			Dont = 5,
			SubnegotiationBegin = 6,
			SubnegotiationData = 7,
			SubnegotiationIac = 8,
		}
	}
}
