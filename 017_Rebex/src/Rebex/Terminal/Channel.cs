/*
 * Runs a Telnet shell channel over a socket that can be upgraded to TLS, splitting the raw byte
 * stream into user data and option negotiation. The constructor connects, secures the link if
 * asked (at once, or by negotiating the Authentication option), and opens negotiations for echo
 * and environment variables. Poll reads socket bytes into a receive buffer and feeds them through
 * the ReceiveData state machine one step at a time. That machine answers WILL/DO/WONT/DONT,
 * handles subnegotiations and passes plain data bytes to Receive. Send doubles IAC bytes and pads
 * carriage returns, staging output in a transmit buffer before TlsSend writes it. The parser
 * state, both buffers and their offsets are shared by these methods without locking; only the
 * socket swap in SecureImplicit and Close takes the lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Terminal
{
	/// <summary>
	/// Each option's state lives in an NvtOption cached per option code, with one sender for our
	/// side (WILL/WON'T) and one for the remote side (DO/DON'T). Every outgoing negotiation message
	/// is built in one shared scratch buffer.
	/// </summary>
	internal class Channel : ShellChannel
	{
		// public constants

		public const string DefaultTerminalName = "DEC-VT100";
		/// <summary>
		/// Used when the constructor gets a negative width; it is also the size reported by NAWS
		/// until SetTerminalSize is called.
		/// </summary>
		public const int DefaultWidth = 80;
		/// <summary>
		/// Used when the constructor gets a negative height.
		/// </summary>
		public const int DefaultHeight = 25;
		/// <summary>
		/// Both speeds are sent as ASCII text "38400,38400" in the Terminal Speed subnegotiation.
		/// </summary>
		public const int DefaultInputSpeed = 38400;
		public const int DefaultOutputSpeed = 38400;

		// state constants

		const byte TELNET_COMMAND_SE = 240;    // 0xF0 // End of subnegotiation parameters.
		const byte TELNET_COMMAND_NOP = 241;   // 0xF1 // No operation.
		const byte TELNET_COMMAND_DM = 242;    // 0xF2 // Data Mark.
		const byte TELNET_COMMAND_SB = 250;    // 0xFA // Indicates that what follows is subnegotiation of the indicated option.
		const byte TELNET_COMMAND_WILL = 251;  // 0xFB // Indicates the desire to begin performing, or confirmation that you are now performing, the indicated option.
		const byte TELNET_COMMAND_WONT = 252;  // 0xFC // Indicates the refusal to perform, or continue performing, the indicated option.
		const byte TELNET_COMMAND_DO = 253;    // 0xFD // Indicates the request that the other party perform, or confirmation that you are expecting the other party to perform, the indicated option.
		const byte TELNET_COMMAND_DONT = 254;  // 0xFE // Indicates the demand that the other party stop performing, or confirmation that you are no longer expecting the other party to perform, the indicated option.
		/// <summary>
		/// Every command on the wire starts with this byte, so a data byte of 255 travels as two of
		/// them in both directions.
		/// </summary>
		const byte TELNET_COMMAND_IAC = 255;   // 0xFF // Interpret as command.

		/// <summary>
		/// Option codes follow WILL/WONT/DO/DONT/SB on the wire and are also the keys of the
		/// options table.
		/// </summary>
		const byte TELNET_OPTION_BINARY_TRANSMISSION = 0;
		const byte TELNET_OPTION_ECHO = 1;
		const byte TELNET_OPTION_SUPPRESS_GO_AHEAD = 3;
		const byte TELNET_OPTION_STATUS = 5;
		const byte TELNET_OPTION_TERMINAL_TYPE = 24;
		const byte TELNET_OPTION_EOR = 25;
		const byte TELNET_OPTION_NAWS = 31;
		const byte TELNET_OPTION_TERMINAL_SPEED = 32;
		const byte TELNET_OPTION_TOGGLE_FLOW_CONTROL = 33;
		const byte TELNET_OPTION_X_DISPLAY_LOCATION = 35;
		const byte TELNET_OPTION_ENVIRON = 36;
		const byte TELNET_OPTION_AUTHENTICATION = 37;
		const byte TELNET_OPTION_NEW_ENVIRON = 39;
		const byte TELNET_OPTION_START_TLS = 46;

		/// <summary>
		/// Of these, the parser translates only EC (into DEL). The others reach the default branch
		/// of the Command state and are dropped; BREAK is used only when sending.
		/// </summary>
		const byte TELNET_COMMAND_EC = 247;    // 0xF7 // Erase character.
		const byte TELNET_COMMAND_EL = 248;    // 0xF8 // Erase line.
		const byte TELNET_COMMAND_AYT = 246;   // 0xF6 // Are You There.
		const byte TELNET_COMMAND_GA = 249;    // 0xF9 // Invite the other party to go ahead and transmit.
		const byte TELNET_COMMAND_BREAK = 243; // 0xF3 // NVT character BRK.
		const byte TELNET_COMMAND_IP = 244;    // 0xF4 // Interrupt process.
		const byte TELNET_COMMAND_AO = 245;    // 0xF5 // Abort output.

		// EOL constants
		const byte NVT_DEL = 127;              // 0x7F
		/// <summary>
		/// CR NUL stands for a bare carriage return: the parser drops a NUL that follows CR, and
		/// Send appends NUL after a CR that is not followed by LF.
		/// </summary>
		const byte NVT_EOL_NULL = 0;           // 0x00
		const byte NVT_EOL_LINE_FEED = 10;     // 0x0A
		const byte NVT_EOL_CARRIAGE_RETURN = 13; // 0x0D

		/// <summary>
		/// The first byte after the option in a subnegotiation. Of the received types, only SEND
		/// and REPLY are acted on; replies we build start with IS.
		/// </summary>
		const byte SUBNEGOTIATION_IS = 0;
		const byte SUBNEGOTIATION_SEND = 1;
		const byte SUBNEGOTIATION_REPLY = 2;
		const byte SUBNEGOTIATION_NAME = 3;

		/// <summary>
		/// An environment entry is written as VAR or USERVAR, the name, VALUE, then the value;
		/// these four byte values are also escaped inside names and values.
		/// </summary>
		const byte NEW_ENV_VAR = 0;
		const byte NEW_ENV_VALUE = 1;
		const byte NEW_ENV_ESC = 2;
		const byte NEW_ENV_USERVAR = 3;

		// Break length constants

		static readonly byte[] BreakLengthDefault = new byte[] { TELNET_COMMAND_IAC, TELNET_COMMAND_BREAK };
		/// <summary>
		/// These are the sequences SendBreak can write, chosen by the terminal options'
		/// BreakSequence; the default is IAC BREAK.
		/// </summary>
		static readonly byte[] BreakLength1 = new byte[] { 129 };
		static readonly byte[] BreakLength2 = new byte[] { 0x03 }; // CTRL+C
		static readonly byte[] BreakLength3 = new byte[] { 0x18 }; // CTRL+X
		static readonly byte[] BreakLength4 = new byte[] { 0x1A }; // CTRL+Z

		// Keep alive data

		static readonly byte[] KeepAliveData = new byte[] { TELNET_COMMAND_IAC, TELNET_COMMAND_NOP };

		// Static fields

		static int lastTelnetId;

		// Fields

		readonly int telnetId;
		/// <summary>
		/// Guards only the replacement of socket and tlsSocket in SecureImplicit and Close; buffers
		/// and parser state are not locked.
		/// </summary>
		readonly object _lock;

		/// <summary>
		/// Supplies host, port, timeout, log and the environment variable lists.
		/// </summary>
		readonly Telnet telnet;
		readonly ShellChannelOptions channelOptions;
		readonly TerminalOptions terminalOptions;

		readonly TlsParameters tlsParameters;
		readonly SslMode security;
		readonly TelnetLogWriter logWriter;
		/// <summary>
		/// When true, the channel never sends DO ECHO and refuses a server's WILL ECHO.
		/// </summary>
		readonly bool localEcho;
		/// <summary>
		/// Never null or blank once the constructor finishes.
		/// </summary>
		readonly string terminalType;

		/// <summary>
		/// Backing field of OptionSubnegotiation; the New-Environment code replaces it with a
		/// larger array when the message does not fit.
		/// </summary>
		byte[] _option_subnegotiation;
		/// <summary>
		/// Non-null once a TLS upgrade has started; the explicit-mode checks use it to tell whether
		/// the upgrade happened.
		/// </summary>
		TlsSocket tlsSocket;
		/// <summary>
		/// Becomes the TLS socket after an upgrade and null after Close, which CheckSocket turns
		/// into ObjectDisposedException.
		/// </summary>
		ISocket socket;

		/// <summary>
		/// Sent in NAWS as 16-bit big-endian values, so only the low 16 bits of each dimension
		/// reach the server.
		/// </summary>
		int termWidth;
		int termHeight;

		/// <summary>
		/// The option named by the last WILL/DO/WONT/DONT/SB; it is still needed after IAC SE to
		/// pick the subnegotiation handler.
		/// </summary>
		NvtOption currentOption;
		/// <summary>
		/// Set to the first byte after the option of a subnegotiation; it stays null while no
		/// subnegotiation body has started. subnegotiationContent collects the bytes after it, with
		/// IAC IAC collapsed to one byte.
		/// </summary>
		byte? subnegotiationType;
		readonly List<byte> subnegotiationContent;
		/// <summary>
		/// Keyed by the boxed option byte; boxed bytes compare by value, so the same code always
		/// finds the same NvtOption.
		/// </summary>
		readonly Hashtable options;

		/// <summary>
		/// Holds the last socket read. Bytes from rxOffset up to rxCount are still unparsed, and
		/// Connected reports true while any remain.
		/// </summary>
		readonly byte[] rxBuffer;
		/// <summary>
		/// Stages outgoing user data; txOffset counts staged bytes and is back at zero after each
		/// Send returns normally.
		/// </summary>
		readonly byte[] txBuffer;

		int txOffset, rxOffset;
		int rxCount;

		/// <summary>
		/// Kept across calls, so a command split over two socket reads resumes where it stopped.
		/// </summary>
		ParserState state;

		/// <summary>
		/// Set once Poll finds the socket gone or reads zero bytes; from then on Poll returns
		/// Disconnected without touching the socket.
		/// </summary>
		bool socketClosed;

		// Properties

		byte[] OptionSubnegotiation
		{
			// Creates the 64-byte scratch array on first use with byte 0 fixed to IAC. Callers
			// overwrite from index 1 and send a prefix of it; the longest fixed message, a 40-byte
			// terminal name, needs 46 bytes.
			get
			{
				byte[] subnegotiation = _option_subnegotiation;
				if (subnegotiation == null)
				{
					// initialize subnegotiation field
					subnegotiation = new byte[64];
					subnegotiation[0] = TELNET_COMMAND_IAC;
					_option_subnegotiation = subnegotiation;
				}

				return subnegotiation;
			}
		}

		// Construction

		internal Channel(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls, TerminalOptions options = null, int width = -1, int height = -1, ShellChannelOptions flags = ShellChannelOptions.All)
		{
			// A failed license check surfaces to callers as a TelnetException carrying only the
			// original message.
			LicenseInfo license;
			try
			{
				license = Licensing.Verify(ProductInfo.GetProduct());
			}
			catch (LicenseException ex)
			{
				throw new TelnetException(ex.Message);
			}

			// Interlocked makes each channel's id unique even when channels are created on several
			// threads; the id tags its log entries.
			this.telnetId = Interlocked.Increment(ref lastTelnetId);
			this._lock = new object();

			this.telnet = telnet;
			this.tlsParameters = tls;
			this.security = security;
			this.channelOptions = flags;

			// initial value for terminal size is taken from constructor parameters
			this.termWidth = width < 0 ? DefaultWidth : width;
			// For example, width -1 and height 40 give an 80x40 terminal.
			this.termHeight = height < 0 ? DefaultHeight : height;

			this.terminalOptions = options;
			this.options = new Hashtable();

			this.subnegotiationContent = new List<byte>();

			this.rxBuffer = new byte[16384];
			this.txBuffer = new byte[4096];

			this.socketClosed = false;

			// With no options, localEcho stays false and terminalType stays null until the
			// fallback below.
			if (options != null)
			{
				this.terminalType = options.TerminalName;
				this.localEcho = options.LocalEcho;
			}

			if (terminalType == null || terminalType.Trim().Length == 0)
			{
				this.terminalType = DefaultTerminalName;
			}

			// The log writer must exist before the socket, because the factory is wrapped to log
			// through it.
			this.logWriter = telnet.Log.CreateLogWriter(null, this.telnetId);

			factory = SocketTools.GetLoggedFactory(factory, this.logWriter);
			socket = factory.CreateSocket();
			// A TLS socket created later copies this timeout.
			socket.Timeout = telnet.Timeout;

			this.VerboseLog(LogLevel.Info, "Connecting to {0}:{1} using {2}.", telnet.HostName, telnet.Port, "Telnet");

			LogWriterBase.LogAssemblyInfo(this.logWriter, ProductInfo.GetProduct(), license, typeof(Telnet), this.telnetId);

			// Every connect failure becomes a TelnetException with ConnectFailure status; proxy
			// and socket errors are first converted, so the inner exception carries the finer
			// status.
			try
			{
				socket.Connect(telnet.HostName, telnet.Port);
			}
			catch (ProxySocketException ex)
			{
				throw new TelnetException("Unable to connect to a remote host.", ConvertProxySocketException(ex), NetworkSessionExceptionStatus.ConnectFailure);
			}
			catch (SocketException ex)
			{
				throw new TelnetException("Unable to connect to a remote host.", ConvertSocketException(ex), NetworkSessionExceptionStatus.ConnectFailure);
			}
			catch (Exception ex)
			{
				LogBasicException(ex);
				throw new TelnetException("Unable to connect to a remote host.", ex, NetworkSessionExceptionStatus.ConnectFailure);
			}

			// Security setup and the first option requests run after the connection is up; their
			// failures are converted again so that callers only see TelnetException.
			try
			{
				switch (security)
				{
					// Implicit mode does the TLS handshake before any Telnet byte is exchanged.
					case SslMode.Implicit:
						try
						{
							SecureImplicit();
						}
						catch (TlsException ex)
						{
							// Only timeouts are rewritten, with a hint about the security mode;
							// all other TLS failures are rethrown unchanged.
							if (ex.Status != NetworkSessionExceptionStatus.Timeout && !ex.Message.Equals("The operation was not completed within the specified time limit."))
								throw;

							throw new TelnetException("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.", ex, NetworkSessionExceptionStatus.Timeout);
						}
						break;

					case SslMode.Explicit:
						// Explicit mode sends IAC WILL AUTHENTICATION, then polls with
						// telnet.Timeout * 1000 microseconds. During that Poll, ReceiveData
						// answers the server's DO, replies to its SEND, and on its REPLY calls
						// SecureImplicit, so tlsSocket is set if the upgrade succeeded.
						SENDER option_authentication = GetOption(TELNET_OPTION_AUTHENTICATION).WillSender;
						RequestOption(option_authentication);

						PollResult pollResult = Poll(telnet.Timeout * 1000);
						// An outright refusal (WONT or DONT Authentication) has already thrown
						// inside ReceiveData. If tlsSocket is still null here, DataAvailable means
						// plain data came instead of TLS, and None means the wait timed out.
						if (this.tlsSocket == null && pollResult != PollResult.Disconnected)
						{
							if (pollResult != PollResult.DataAvailable)
							{
								throw new TelnetException("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.", NetworkSessionExceptionStatus.Timeout);
							}
							else
							{
								throw new TelnetException("Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.", NetworkSessionExceptionStatus.ProtocolError);
							}
						}
						break;

					default:
						// If some bytes from remote host should be interpreted as "urgent data" (out-of-band),
						// the entire block of bytes preceding them and including them would be hidden to the
						// client. This option disables this behavior so even the "urgent data" are read from the
						// socket.
						ProxySocket proxySocket = socket as ProxySocket;
						// Only a ProxySocket exposes the underlying socket; for other socket types
						// this step does nothing.
						if (proxySocket != null)
							proxySocket.Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, 1);
						break;
				}

				// DO ECHO asks the server to echo typed characters, since the client does not echo
				// them itself.
				if (localEcho == false)
				{
					SENDER option_echo = GetOption(TELNET_OPTION_ECHO).DoSender;
					RequestOption(option_echo);
				}

				// WILL NEW-ENVIRON is offered only when there are variables to send; the server's
				// DO is then accepted in ReceiveData.
				if (telnet.Settings.UserVariables.Count > 0 || telnet.Settings.SystemVariables.Count > 0)
				{
					SENDER option_new_environ = GetOption(TELNET_OPTION_NEW_ENVIRON).WillSender;
					RequestOption(option_new_environ);
				}
			}
			catch (ProxySocketException ex)
			{
				throw ConvertProxySocketException(ex);
			}
			catch (SocketException ex)
			{
				throw ConvertSocketException(ex);
			}
			catch (Exception ex)
			{
				LogBasicException(ex);
				throw;
			}
		}

		// Properties

		bool EscapeCarriageReturn
		{
			// FullDuplex forces the CR escaping. Otherwise the terminal options decide, and with
			// no options carriage returns are sent unchanged.
			get
			{
				if (FullDuplex)
					return true;

				if (terminalOptions == null)
					return false;

				return terminalOptions.TelnetEscapesCarriageReturn;
			}
		}

		// Private core communication methods

		void CheckObjectReference()
		{
			// Only checks that the channel has not been closed; the socket itself is discarded.
			CheckSocket();
		}

		/// <summary>
		/// Returns a local copy, so a Close that nulls the field meanwhile does not affect a call
		/// already using it.
		/// </summary>
		ISocket CheckSocket()
		{
			ISocket sh = socket;
			if (sh == null)
				throw new ObjectDisposedException("Telnet", "Telnet channel has been already closed.");

			return sh;
		}

		// Private TLS negotiation methods

		void SecureImplicit()
		{
			// Replaces the socket with a TLS socket built over it under the lock, so every later
			// TlsSend and TlsReceive goes through TLS; the handshake runs after the lock is
			// released. It is called by the constructor in implicit mode and by
			// ProcessSubnegotiationContent in explicit mode.
			lock (_lock)
			{
				CheckObjectReference();

				tlsSocket = TlsSocket.InternalCreate(socket, false);
				tlsSocket.Timeout = socket.Timeout;

				socket = tlsSocket;
			}

			this.VerboseLog(LogLevel.Debug, "Upgrading connection to {0}.", tlsParameters.GetEnumName());

			tlsSocket.Parameters = tlsParameters;
			tlsSocket.LogWriter = logWriter;
			tlsSocket.Negotiate();

			this.VerboseLog(LogLevel.Debug, "Connection upgraded to {0}.", tlsSocket.Cipher.Protocol);
		}

		// Private exception conversion

		TelnetException ConvertProxySocketException(ProxySocketException ex)
		{
			// Both kinds of name resolution failure (host and proxy) map to NameResolutionFailure;
			// unknown statuses map to UnclassifiableError.
			LogBasicException(ex);

			switch (ex.Status)
			{
				case ProxySocketExceptionStatus.NameResolutionFailure:
				case ProxySocketExceptionStatus.ProxyNameResolutionFailure:
					return new TelnetException(ex.Message, ex, NetworkSessionExceptionStatus.NameResolutionFailure);

				case ProxySocketExceptionStatus.ConnectFailure:
					return new TelnetException(ex.Message, ex, NetworkSessionExceptionStatus.ConnectFailure);

				case ProxySocketExceptionStatus.ConnectionClosed:
					return new TelnetException(ex.Message, ex, NetworkSessionExceptionStatus.ConnectionClosed);

				case ProxySocketExceptionStatus.Timeout:
					return new TelnetException(ex.Message, ex, NetworkSessionExceptionStatus.Timeout);

				default:
					return new TelnetException(ex.Message, ex, NetworkSessionExceptionStatus.UnclassifiableError);
			}
		}

		TelnetException ConvertSocketException(SocketException ex)
		{
			LogBasicException(ex);
			// Plain socket errors are always UnclassifiableError, with the message taken from
			// SocketErrorTools.
			return new TelnetException(SocketErrorTools.GetMessage(ex), ex, NetworkSessionExceptionStatus.UnclassifiableError);
		}

		// Private logging methods

		// Logs exception into log file
		void LogBasicException(Exception ex)
		{
			// Writes the full exception text only when the log level is Error or more verbose.
			if (telnet.Log.Level <= LogLevel.Error)
			{
				this.BasicLog(LogLevel.Error, ex.ToString());
			}
		}

		void BasicLog(LogLevel verbosity, string message)
		{
			this.logWriter.LineLog(verbosity, "Info", message);
		}

		void BasicLog(LogLevel verbosity, string message, byte[] buffer, int offset, int count)
		{
			this.logWriter.BulkLog(verbosity, "Info", message, buffer, offset, count);
		}

		internal override void VerboseLog(LogLevel verbosity, string format, params object[] args)
		{
			NetworkTools.VerboseLog(this.logWriter, verbosity, "Info", format, args);
		}

		// Overriden internal members

		internal override ShellChannelType ChannelType
		{
			get { return ShellChannelType.Telnet; }
		}

		// Public methods

		/// <summary>
		/// Gets the channel options.
		/// </summary>
		public override ShellChannelOptions Options
		{
			get { return this.channelOptions; }
		}

		/// <summary>
		/// Gets whether data are available for reading.
		/// </summary>
		/// <remarks>
		/// The value will be <c>0</c> if no data are available for reading or channel remote endpoint has
		/// disconnected. Otherwise, the value would be <c>1</c>.
		/// </remarks>
		public override int Available
		{
			get
			{
				// Waits at most 100 microseconds. The 1 is a flag, not a byte count, and any
				// pending negotiation is answered as a side effect.
				if (Poll(100) == PollResult.DataAvailable)
					return 1;

				return 0;
			}
		}

		/// <summary>
		/// Gets a value indicating if the ShellChannel is connected to remote endpoint.
		/// </summary>
		/// <remarks>
		/// The value is true while received data are still waiting to be read; otherwise it reflects
		/// the state of the underlying socket.
		/// </remarks>
		public override bool Connected
		{
			get
			{
				// Unread buffered bytes count as connected even if the socket has already closed,
				// so a reader can drain them.
				if (rxOffset < rxCount)
					return true;

				ISocket sh = socket;
				if (sh == null)
					return false;

				return sh.Connected;
			}
		}

		/// <summary>
		/// Gets a width of ShellChannel's terminal (NAWS indicator).
		/// </summary>
		/// <remarks>
		/// See <see cref="DefaultWidth"/> for the default value.
		/// </remarks>
		public override int TerminalWidth
		{
			get { return this.termWidth; }
		}

		/// <summary>
		/// Gets a height of ShellChannel's terminal (NAWS indicator).
		/// </summary>
		/// <remarks>
		/// See <see cref="DefaultHeight"/> for the default value.
		/// </remarks>
		public override int TerminalHeight
		{
			get { return this.termHeight; }
		}

		/// <summary>
		/// Gets short connection state.
		/// </summary>
		/// <returns>
		/// Returns <see cref="ShellChannelState.Connected"/> if the underlying socket is still
		/// connected; otherwise <see cref="ShellChannelState.Disconnected"/>.
		/// </returns>
		public override ShellChannelState GetConnectionState()
		{
			ISocket _socket = socket;
			// Unlike Connected, this ignores buffered data and looks only at the socket.
			if (_socket != null && SocketTools.GetState(_socket) != SocketState.NotConnected)
				return ShellChannelState.Connected;

			return ShellChannelState.Disconnected;
		}

		/// <summary>
		/// Polls the channel for state.
		/// </summary>
		/// <param name="microSeconds">Maximum time to wait for any observable change in microseconds.</param>
		/// <returns>Returns the result of the polling operation.</returns>
		public override PollResult Poll(int microSeconds)
		{
			// Loop: when the buffer is used up, wait on the socket and refill it; then run the
			// parser in probe mode until it meets a data byte. Negotiation bytes are consumed and
			// answered along the way, so a buffer holding only commands leads to another socket
			// wait with the remaining time.
			if (socketClosed)
				return PollResult.Disconnected;

			int startTicks = Environment.TickCount;

			int timeout = microSeconds;

			bool anythingRead = false;

			while (true)
			{
				// read data
				if (rxOffset == rxCount)
				{
					ISocket _socket;

					try
					{
						_socket = socket;
						if (_socket == null)
						{
							socketClosed = true;
							return PollResult.Disconnected;
						}

						// The socket timeout is in microseconds, the same unit as the parameter.
						if (_socket.Poll(timeout, SocketSelectMode.SelectRead) == false)
						{
							// timeout reached
							return PollResult.None;
						}

						anythingRead = true;

						rxOffset = 0;
						// The buffer is only refilled once every earlier byte has been parsed, so
						// nothing unread is overwritten.
						rxCount = TlsReceive(rxBuffer, 0, rxBuffer.Length);

						// A zero-byte read means the peer closed the connection.
						if (rxCount == 0)
						{
							socketClosed = true;
							return PollResult.Disconnected;
						}
					}
					catch (ProxySocketException ex)
					{
						throw ConvertProxySocketException(ex);
					}
					catch (SocketException ex)
					{
						throw ConvertSocketException(ex);
					}
					catch (Exception ex)
					{
						LogBasicException(ex);
						throw;
					}
				}

				// handle read data
				while (rxOffset < rxCount)
				{
					bool anythingReceived;
					// In probe mode the parser stops at the first data byte and leaves it unread.
					// For example, with IAC WILL ECHO 'h' the first call consumes and answers
					// three bytes; the second call sees 'h', sets the flag and leaves rxOffset at
					// 3.
					RawPollReceive(rxBuffer, ref rxOffset, rxCount, out anythingReceived);

					if (anythingReceived == true)
					{
						// there is some data available right now
						return PollResult.DataAvailable;
					}
				}

				// recompute timeout
				int curTimeMicroseconds = (Environment.TickCount - startTicks) * 1000;
				if (curTimeMicroseconds < microSeconds)
				{
					timeout = microSeconds - curTimeMicroseconds;
				}
				else
				{
					// Past the deadline, return None if the socket was read. Otherwise only
					// buffered command bytes were parsed, so make one more 1-microsecond check of
					// the socket.
					if (anythingRead == true)
						return PollResult.None;

					timeout = 1;
				}
			}
		}

		/// <summary>
		/// Sends data to ShellChannel.
		/// </summary>
		/// <param name="buffer">The array of Byte type containing data to be sent.</param>
		/// <param name="offset">A zero-based position in the buffer array of the first byte to be sent.</param>
		/// <param name="count">The number of bytes to be sent.</param>
		/// <returns>Returns the number of bytes that were sent to the channel.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="buffer"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="count"/> is negative.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="offset"/> is negative.</exception>
		/// <exception cref="ArgumentException"><paramref name="offset"/> and <em>count</em> describe a buffer
		/// location that is outside of the buffer.</exception>
		public override int Send(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");

			if (count < 0)
				throw new ArgumentOutOfRangeException("count");

			if (offset < 0)
				throw new ArgumentOutOfRangeException("offset");

			if ((offset + count) > buffer.Length)
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

			// An empty send returns 0 without touching the socket.
			if (count <= 0)
				return 0;

			// Handling commands sent by the user (Telnet-Escaping)

			int sentOut = 0;

			int length = offset + count;

			while (count > 0)
			{
				// Finds the next IAC or CR; -1 is below offset and ends the loop, leaving the rest
				// for the final flush.
				int curPos = FindCommand(buffer, offset, length - offset);

				if (curPos < offset)
					break;

				// jump over read byte
				byte command = buffer[curPos++];

				switch (command)
				{
					case TELNET_COMMAND_IAC:
						// The second IAC doubles the one just buffered, and -1 keeps that added
						// byte out of the count. For example, 61 FF 62 is sent as 61 FF FF 62: 4
						// bytes flushed minus 1 gives 3, the caller's count.
						sentOut += BufferUserData(buffer, offset, curPos - offset);
						sentOut += CustomFlushTelnet(TELNET_COMMAND_IAC) - 1;
						break;

					case NVT_EOL_CARRIAGE_RETURN:

						// CR is buffered as is. In escaping mode a NUL follows unless the next
						// caller byte is LF, and a CR at the very end also gets a NUL. For
						// example, "x\r" goes out as x CR NUL and still reports 2.
						sentOut += BufferUserData(buffer, offset, curPos - offset);

						/* [RFC 854]
						 * The sequence "CR LF", as defined, will cause the NVT to be positioned at the left margin of the
						 * next print line
						 */
						if (this.EscapeCarriageReturn)
						{
							/* NOTE: RFC-854 states that if carriage return is sent, another byte should be sent (LF or NULL). */
							if (curPos == length || buffer[curPos] != NVT_EOL_LINE_FEED)
								sentOut += CustomFlushTelnet(NVT_EOL_NULL) - 1;
						}
						break;
				}

				// The next search starts after the special byte; any LF after a CR is sent as
				// ordinary data.
				offset = curPos;
			}

			// Sends the tail together with whatever is staged, so txBuffer is empty when Send
			// returns.
			sentOut += FlushUserDataTelnet(buffer, offset, length - offset);

			// The -1 adjustments only cancel bytes once they are flushed, so the running total can
			// be negative, and the result is clamped at zero.
			return Math.Max(0, sentOut);
		}

		// Private methods

		int FlushUserDataTelnet(byte[] buffer, int offset, int count)
		{
			// When nothing is staged, the caller's bytes go straight to the socket without being
			// copied.
			if (txOffset == 0)
				return TlsSend(buffer, offset, count, SocketFlags.None);

			// buffer data in normal stream buffer
			int sentBytes = BufferUserData(buffer, offset, count);

			// send the rest of the buffered data
			if (txOffset > 0)
			{
				sentBytes += TlsSend(txBuffer, 0, txOffset, SocketFlags.None);
				txOffset = 0;
			}

			return sentBytes;
		}

		int BufferUserData(byte[] buffer, int offset, int count)
		{
			int sentBytes = 0;
			while (count > 0)
			{
				// Copies in chunks, sending the buffer whenever it fills, and returns only bytes
				// actually sent. For example, with txOffset 4000 and count 200, 96 bytes fill it,
				// 4096 are sent, and 104 stay staged.
				int lengthToCopy = Math.Min(count, txBuffer.Length - txOffset);
				Array.Copy(buffer, offset, txBuffer, txOffset, lengthToCopy);
				txOffset += lengthToCopy;
				offset += lengthToCopy;
				count -= lengthToCopy;

				// if buffer is full, send it
				if (txOffset == txBuffer.Length)
				{
					sentBytes += TlsSend(txBuffer, 0, txOffset, SocketFlags.None);
					txOffset = 0;
				}
			}

			return sentBytes;
		}

		/// <summary>
		/// Appends one protocol byte; txOffset is reset before sending because the full buffer is
		/// sent from index 0 anyway.
		/// </summary>
		int CustomFlushTelnet(byte data)
		{
			txBuffer[txOffset++] = data;
			if (txOffset == txBuffer.Length)
			{
				txOffset = 0;
				return TlsSend(txBuffer, 0, txBuffer.Length, SocketFlags.None);
			}

			return 0;
		}

		// Private methods for sending real NVT command through stream

		int TlsSend(byte[] buffer, int offset, int count, SocketFlags flags)
		{
			// Loops until every byte is written; a zero-byte send stops early and returns the
			// partial count.
			ISocket _socket = CheckSocket();

			try
			{
				int sent = 0;

				while (sent < count)
				{
					int cntSended = _socket.Send(buffer, offset + sent, count - sent, flags);

					VerboseLog(LogLevel.Debug, "Sent {0} byte(s) of data.", cntSended);
					BasicLog(LogLevel.Verbose, "Sent data: ", buffer, offset + sent, cntSended);

					if (cntSended == 0)
						return sent;

					sent += cntSended;
				}

				return sent;
			}
			catch (ProxySocketException ex)
			{
				throw ConvertProxySocketException(ex);
			}
			catch (SocketException ex)
			{
				throw ConvertSocketException(ex);
			}
			catch (Exception ex)
			{
				LogBasicException(ex);
				throw;
			}
		}

		#region READ/WRITE methods

		/// <summary>
		/// Reads data from ShellChannel.
		/// </summary>
		/// <remarks>
		/// If no data are waiting, the method blocks until some data arrive. It returns 0 when the
		/// remote endpoint has disconnected.
		/// </remarks>
		/// <param name="buffer">An array of Byte type that is the storage location for received data.</param>
		/// <param name="offset">The location in the buffer parameter to store the received data.</param>
		/// <param name="count">The number of bytes to receive.</param>
		/// <returns>Returns the number of bytes that were received from the channel.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="buffer"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="count"/> is negative.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="offset"/> is negative.</exception>
		/// <exception cref="ArgumentException"><paramref name="offset"/> and <em>count</em> describe a buffer
		/// location that is outside of the buffer.</exception>
		public override int Receive(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");

			if (count < 0)
				throw new ArgumentOutOfRangeException("count");

			if (offset < 0)
				throw new ArgumentOutOfRangeException("offset");

			if ((offset + count) > buffer.Length)
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

			// First waits for data, then repeatedly parses one step and bulk-copies plain bytes up
			// to the next IAC or CR until the caller's buffer is full or no more data is ready.
			int totalLength = 0;

			while (totalLength < count)
			{
				// data can be loaded in read buffer
				if (rxOffset == rxCount)
				{
					// Only the first byte is waited for, in 60-second polls repeated while they
					// time out; Disconnected returns 0 as end of stream.
					if (totalLength == 0)
					{
						// wait until data are available
						bool loop = true;
						while (loop)
						{
							switch (Poll(60000000)) // wait until remote endpoint responds
							{
								case PollResult.DataAvailable:
									loop = false; // we have data -> go on reading the data
									break;
								case PollResult.Disconnected:
									return 0; // got EOF
							}
						}
					}
					else
					{
						// Once some bytes are collected, a 1-microsecond check decides whether to
						// continue or return what is already there.
						PollResult result = Poll(1); // just check if there are any data right now
						if (result != PollResult.DataAvailable)
							return totalLength; // got data or timeout
					}
				}

				// One parser step delivers at most one data byte, or completes one command.
				RawPollReceive(rxBuffer, ref rxOffset, rxCount, buffer, ref offset, ref totalLength, count - totalLength);

				// this code is design mainly to read big blocks of data
				// without this cycle, Receive would return after first TCP packet
				if (rxOffset < rxCount && totalLength < count)
				{
					// copy whole rx buffer into output buffer
					int bufferOffset = FindCommand(rxBuffer, rxOffset, rxCount - rxOffset);

					int toSend;
					// For example, with rxOffset 10, an IAC at 15 and room for 100, 5 bytes are
					// copied. A command exactly at rxOffset copies nothing and leaves it to the
					// parser; no command copies up to the room left.
					if (bufferOffset > rxOffset)
					{
						// there is command - send user data
						toSend = Math.Min(bufferOffset - rxOffset, count - totalLength);
					}
					else if (bufferOffset == rxOffset)
					{
						// user data cannot be mixed with command data yet
						toSend = 0;
					}
					else
					{
						// there is no command - send whole buffer data
						toSend = Math.Min(rxCount - rxOffset, count - totalLength);
					}

					if (toSend > 0)
					{
						Array.Copy(rxBuffer, rxOffset, buffer, offset, toSend);
						rxOffset += toSend;
						offset += toSend;
						totalLength += toSend;
					}
				}
			}

			// return success

			return totalLength;
		}

		/// <summary>
		/// Returns the absolute index of the earliest IAC or CR within the range, or -1 when
		/// neither occurs.
		/// </summary>
		int FindCommand(byte[] data, int offset, int count)
		{
			int iac = Array.IndexOf(data, TELNET_COMMAND_IAC, offset, count);
			int cr = Array.IndexOf(data, NVT_EOL_CARRIAGE_RETURN, offset, count);

			if (iac < 0)
				return cr;

			if (cr >= 0)
			{
				return Math.Min(iac, cr);
			}

			return iac;
		}

		int TlsReceive(byte[] buffer, int offset, int count)
		{
			ISocket _socket = CheckSocket();

			try
			{
				// A single read; zero bytes means the peer closed, which Poll turns into
				// Disconnected.
				int recv = _socket.Receive(buffer, offset, count, SocketFlags.None);

				if (recv == 0)
				{
					BasicLog(LogLevel.Debug, "Channel has been closed.");
				}
				else
				{
					VerboseLog(LogLevel.Debug, "Received {0} byte(s) of data.", recv);
					BasicLog(LogLevel.Verbose, "Received data: ", buffer, offset, recv);
				}

				return recv;
			}
			catch (ProxySocketException ex)
			{
				throw ConvertProxySocketException(ex);
			}
			catch (SocketException ex)
			{
				throw ConvertSocketException(ex);
			}
			catch (Exception ex)
			{
				LogBasicException(ex);
				throw;
			}
		}
		#endregion

		/// <summary>
		/// Attempts to set a new terminal size.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This method notifies the ShellChannel server of the change of the terminal window size
		/// by sending the NAWS subnegotiation if the option has already been accepted; otherwise
		/// it requests the NAWS option.
		/// </para>
		/// </remarks>
		/// <param name="width">The new terminal width in characters.</param>
		/// <param name="height">The new terminal height in characters (i.e. lines).</param>
		public override void SetTerminalSize(int width, int height)
		{
			// The size is stored first, so the NAWS message carries it whether it is sent now or
			// after the server's DO.
			termWidth = width;
			termHeight = height;

			VerboseLog(LogLevel.Debug, "Set terminal size to {0}x{1}.", width, height);

			// update WindowSettings
			SENDER resizeNaws = GetOption(TELNET_OPTION_NAWS).WillSender;
			// If NAWS is active, the size is sent at once. Otherwise WILL NAWS is requested (only
			// from No or Refused), and when the server answers DO, ReceiveData accepts and sends
			// the size.
			if (resizeNaws.State == OptionState.IsYes)
			{
				SendOptionSubnegotiation(resizeNaws);
			}
			else
			{
				RequestOption(resizeNaws);
			}
		}

		/// <summary>
		/// Sends a break signal to the ShellChannel.
		/// </summary>
		/// <remarks>
		/// The sequence sent is chosen by the <em>BreakSequence</em> of the terminal options.
		/// </remarks>
		/// <param name="breakLength">Desired break length.</param>
		public override void SendBreak(int breakLength)
		{
			// Break sequences bypass txBuffer and go straight to the socket.
			this.BasicLog(LogLevel.Debug, "Send BREAK.");

			// Without terminal options, the default IAC BREAK sequence is used.
			switch (terminalOptions == null ? BreakSequence.Default : terminalOptions.BreakSequence)
			{
				case BreakSequence.Default:
				default: TlsSend(BreakLengthDefault, 0, BreakLengthDefault.Length, SocketFlags.None); break;
				case BreakSequence.Break: TlsSend(BreakLength1, 0, BreakLength1.Length, SocketFlags.None); break;
				case BreakSequence.CtrlC: TlsSend(BreakLength2, 0, BreakLength2.Length, SocketFlags.None); break;
				case BreakSequence.CtrlX: TlsSend(BreakLength3, 0, BreakLength3.Length, SocketFlags.None); break;
				case BreakSequence.CtrlZ: TlsSend(BreakLength4, 0, BreakLength4.Length, SocketFlags.None); break;
			}
		}

		/// <summary>
		/// Sends a keep-alive packet through ShellChannel.
		/// This should normally be called at regular intervals to prevent the channel from idling.
		/// </summary>
		public override void KeepAlive()
		{
			// IAC NOP carries no data; this class's own parser drops a received NOP through its
			// default command branch.
			TlsSend(KeepAliveData, 0, KeepAliveData.Length, SocketFlags.None);
		}

		/// <summary>
		/// Closes the current ShellChannel and frees any associated resources.
		/// </summary>
		public override void Close()
		{
			// synchronized registration
			lock (_lock)
			{
				// A second Close finds the socket null and returns.
				if (socket == null)
					return;

				socket.Close();

				// After this, CheckSocket throws ObjectDisposedException and Poll reports
				// Disconnected.
				socket = null;
				tlsSocket = null;
			}
		}

		// RAW NVT methods

		public void RawPollReceive(byte[] buffer, ref int bufferOffset, int bufferCount, out bool hasCommand)
		{
			try
			{
				int data = 0;
				// One local serves as both target offset and count; with targetLength 0,
				// ReceiveChar never writes to the null target and steps back over every data byte.
				ReceiveData(buffer, ref bufferOffset, bufferCount, null, ref data, ref data, 0, out hasCommand);
			}
			catch (Exception ex)
			{
				LogBasicException(ex);
				throw;
			}
		}

		/// <summary>
		/// Copies at most targetLength data bytes into the target, advancing both offsets and
		/// targetCount.
		/// </summary>
		public void RawPollReceive(byte[] sourceBuffer, ref int sourceOffset, int sourceCount, byte[] targetBuffer, ref int targetOffset, ref int targetCount, int targetLength)
		{
			try
			{
				bool data;
				ReceiveData(sourceBuffer, ref sourceOffset, sourceCount, targetBuffer, ref targetOffset, ref targetCount, targetLength, out data);
			}
			catch (Exception ex)
			{
				LogBasicException(ex);
				throw;
			}
		}

		/// <summary>
		/// Runs until one data byte is delivered, one command completes, the target is full, or the
		/// source runs out. hasCommand is set when a data byte was seen, even if there was no room
		/// for it.
		/// </summary>
		public void ReceiveData(byte[] sourceBuffer, ref int sourceOffset, int sourceCount, byte[] targetBuffer, ref int targetOffset, ref int targetCount, int targetLength, out bool hasCommand)
		{
			hasCommand = false;

			while (sourceOffset < sourceCount)
			{
				byte data = sourceBuffer[sourceOffset++];
				SENDER command;

				switch (state)
				{
					// *** TELNET STATES ***

					// normal state, read byte
					case ParserState.Normal:

						switch (data)
						{
							// The CR is delivered and the state changes, so the loop continues and
							// the next byte decides whether a NUL after it is dropped.
							case NVT_EOL_CARRIAGE_RETURN:
								if (ReceiveChar(data, targetBuffer, ref targetOffset, ref targetCount, ref sourceOffset, ref targetLength, ref hasCommand) == false)
									return;
								state = ParserState.AfterCarriageReturn;
								break;

							case TELNET_COMMAND_IAC:
								// Nothing is delivered for IAC; the loop continues with the
								// command byte.
								state = ParserState.Command;
								break;

							default:
								// An ordinary byte always ends the call; if there was no room,
								// ReceiveChar has already stepped back over it.
								ReceiveChar(data, targetBuffer, ref targetOffset, ref targetCount, ref sourceOffset, ref targetLength, ref hasCommand);
								return;
						}
						break;

					// CR NUL drops the NUL; CR followed by anything else, such as LF, reprocesses
					// that byte as normal. A CR at the end of a read leaves this state for the
					// next read.
					case ParserState.AfterCarriageReturn:
						state = ParserState.Normal;
						if (data == NVT_EOL_NULL)
							return;
						// process the byte again in normal state
						sourceOffset--;
						continue;

					case ParserState.Command:
						switch (data)
						{
							// IAC IAC is a literal 255 data byte.
							case TELNET_COMMAND_IAC:
								if (ReceiveChar(data, targetBuffer, ref targetOffset, ref targetCount, ref sourceOffset, ref targetLength, ref hasCommand) == false)
									return;
								state = ParserState.Normal;
								return;

							// Erase Character is delivered to the reader as DEL.
							case TELNET_COMMAND_EC:
								if (ReceiveChar(NVT_DEL, targetBuffer, ref targetOffset, ref targetCount, ref sourceOffset, ref targetLength, ref hasCommand) == false)
									return;
								state = ParserState.Normal;
								return;

							case TELNET_COMMAND_SB:
								state = ParserState.ReadingSubnegotiationOption;
								break;

							case TELNET_COMMAND_WILL:
								state = ParserState.ReadingWill;
								break;

							case TELNET_COMMAND_DO:
								state = ParserState.ReadingDo;
								break;

							case TELNET_COMMAND_WONT:
								state = ParserState.ReadingWont;
								break;

							case TELNET_COMMAND_DONT:
								state = ParserState.ReadingDont;
								break;

							// Data Mark is passed through as the raw byte only when ShowDataMark
							// is set; otherwise it is dropped.
							case TELNET_COMMAND_DM:
								if (ShowDataMark)
								{
									if (ReceiveChar(data, targetBuffer, ref targetOffset, ref targetCount, ref sourceOffset, ref targetLength, ref hasCommand) == false)
										return;
								}
								state = ParserState.Normal;
								break;

							// Other commands, such as NOP, AYT, GA, BREAK, IP and AO, are dropped.
							default:
								state = ParserState.Normal;
								return;
						}
						break;

						// *** WILL OPTIONS ***

					case ParserState.ReadingWill:
						// A server WILL is answered on the remote side, with DO or DON'T.
						currentOption = GetOption(data);
						command = currentOption.DoSender;
						VerboseLog(LogLevel.Debug, "Received WILL option for: {0} (0x{1:X2}).", command.OptionName, command.OptionCode);
						switch (data)
						{
							// can you perform this? yes
							case TELNET_OPTION_BINARY_TRANSMISSION:
							case TELNET_OPTION_SUPPRESS_GO_AHEAD:
								AcceptOption(command);
								break;

							// remote echo is refused when echoing locally
							case TELNET_OPTION_ECHO:
								if (localEcho == true)
								{
									RefuseOption(command);
								}
								else
								{
									AcceptOption(command);
								}
								break;

							// no, we are not suporting that
							default:
								RefuseOption(command);
								break;
						}

						state = ParserState.Normal;
						return;

						// *** DO OPTIONS ***
					case ParserState.ReadingDo:
						// A server DO is answered on our side, with WILL or WON'T.
						currentOption = GetOption(data);
						command = currentOption.WillSender;
						VerboseLog(LogLevel.Debug, "Received DO option for: {0} (0x{1:X2}).", command.OptionName, command.OptionCode);

						// NEW-ENVIRON is accepted when variables exist or when we already
						// requested it. Anything not listed is refused.
						switch (data)
						{
							// this option is known
							case TELNET_OPTION_BINARY_TRANSMISSION:
							case TELNET_OPTION_SUPPRESS_GO_AHEAD:
							case TELNET_OPTION_TERMINAL_TYPE:
							case TELNET_OPTION_TERMINAL_SPEED:
								AcceptOption(command);
								break;

							// subnegotiate environment
							case TELNET_OPTION_NEW_ENVIRON:
								// send option when some variables were loaded; otherwise refuse
								if (telnet.Settings.UserVariables.Count > 0 || telnet.Settings.SystemVariables.Count > 0 || command.State == OptionState.WantYes || command.State == OptionState.IsYes)
									AcceptOption(command);
								else
									RefuseOption(command);
								break;

							// we want to change window sizes
							case TELNET_OPTION_NAWS:
								// When we had requested NAWS, AcceptOption sends nothing because
								// the state is WantYes; the size is sent in every case.
								AcceptOption(command);
								SendOptionSubnegotiation(command);
								break;

							// secure telnet: switch to TLS
							case TELNET_OPTION_AUTHENTICATION:
								// Authentication is accepted only in explicit mode before the
								// upgrade, so a repeat offer after TLS is refused.
								if (security == SslMode.Explicit && tlsSocket == null)
									AcceptOption(command);
								else
									RefuseOption(command);
								break;

							default:
								RefuseOption(command);
								break;
						}

						state = ParserState.Normal;
						return;

						// *** WONT OPTIONS ***

					case ParserState.ReadingWont:
					case ParserState.ReadingDont:
						// WONT concerns the remote side (DoSender), and DONT concerns our side
						// (WillSender).
						currentOption = GetOption(data);
						command = (state == ParserState.ReadingWont) ? currentOption.DoSender : currentOption.WillSender;
						string opType = (state == ParserState.ReadingWont) ? "WON'T" : "DON'T";
						VerboseLog(LogLevel.Debug, "Received {0} option for: {1} (0x{2:X2}).", opType, command.OptionName, command.OptionCode);

						// An enabled option is acknowledged with a refusal. Otherwise it is only
						// marked Refused, since answering a reply to our own request would start a
						// loop.
						if (command.State == OptionState.IsYes)
						{
							RefuseOption(command);
						}
						else
						{
							command.State = OptionState.Refused;
							VerboseLog(LogLevel.Debug, "Refused: {0} (0x{1:X2}).", command.OptionName, command.OptionCode);
						}

						// Secure telnet: Don't start TLS => break connection
						if (data == TELNET_OPTION_AUTHENTICATION && security == SslMode.Explicit)
						{
							// In explicit mode, a refusal before TLS is up ends the connection.
							if (tlsSocket == null)
								throw new TelnetException("Server doesn't support Telnet/SSL.", NetworkSessionExceptionStatus.ProtocolError);
						}

						state = ParserState.Normal;
						return;

						// *** SUBNEGOTIATIONS ***
					case ParserState.ReadingSubnegotiationOption:
						// The byte after SB names the option, and the body follows.
						currentOption = GetOption(data);
						state = ParserState.ReadingSubnegotiation;
						break;

						// read subnegotiation
					case ParserState.ReadingSubnegotiation:
						if (data == TELNET_COMMAND_IAC)
						{
							state = ParserState.ReadingSubnegotiationIac;
						}
						else
						{
							// The first body byte becomes the type and clears leftovers from an
							// earlier subnegotiation; later bytes are appended.
							if (subnegotiationType.HasValue)
							{
								subnegotiationContent.Add(data);
							}
							else
							{
								subnegotiationType = data;
								subnegotiationContent.Clear();
							}
						}
						break;

						// end of subnegotiation?
					case ParserState.ReadingSubnegotiationIac:
						switch (data)
						{
								// is this terminator? yes
							case TELNET_COMMAND_SE:
								// IAC SE ends the body; processing continues below the switch.
								state = ParserState.Normal;
								break;

								// FF FF is correct input 'FF'
							case TELNET_COMMAND_IAC:
								// IAC IAC inside a body stands for one 255 byte.
								subnegotiationContent.Add(data);
								state = ParserState.ReadingSubnegotiation;
								break;

							default:
								// Any other byte after IAC also ends the subnegotiation, and a
								// collected type is still processed below.
								VerboseLog(LogLevel.Error, "Unexpected byte ({0:X2}) received during option subnegotiation.", data);
								state = ParserState.Normal;
								break;
						}
						break;

					default:
						throw new InvalidOperationException("Invalid Telnet State.");
				}

				// Keep consuming bytes while a command or subnegotiation is unfinished.
				if (state != ParserState.Normal)
					continue;

				// detect finished subnegotiation
				if (!subnegotiationType.HasValue)
					return;

				// Reaching here in Normal state with a type set means a subnegotiation has just
				// ended; the type is cleared so it is handled only once.
				byte data2 = subnegotiationType.Value;
				subnegotiationType = null;

				// The chosen sender does not change the message, since both senders report the
				// same option code, which is all the handlers use.
				command = currentOption.DoSender.State == OptionState.IsYes ? currentOption.DoSender : currentOption.WillSender;

				switch (data2)
				{
					// SEND asks for our IS reply (NAWS, terminal type, speed, environment or
					// authentication); other types, such as IS, are ignored.
					case SUBNEGOTIATION_SEND:
						SendOptionSubnegotiation(command);
						break;

					case SUBNEGOTIATION_REPLY:
						ProcessSubnegotiationContent(command);
						break;
				}

				return;
			}
		}

		// Telnet options collection logic

		bool ReceiveChar(byte data, byte[] targetBuffer, ref int targetOffset, ref int targetCount, ref int sourceOffset, ref int targetLength, ref bool hasData)
		{
			// The flag is set before the space check, which is how Poll's probe detects data. For
			// example, with targetLength 1 the byte is written; on the next call 0 becomes -1, the
			// byte is stepped back and false is returned.
			hasData = true;

			if (targetLength-- == 0)
			{
				// no space left, the byte will be read again
				sourceOffset--;
				return false;
			}

			targetBuffer[targetOffset++] = data;
			targetCount++;
			return true;
		}

		// Private command list parser

		void AcceptOption(SENDER option)
		{
			// Sends the accept only from No or Refused. From WantYes the peer's message confirms
			// our request, and from IsYes it is already active; in all cases the state ends as
			// IsYes.
			switch (option.State)
			{
				case OptionState.No:
				case OptionState.Refused:
					byte[] buffer = OptionSubnegotiation;
					buffer[1] = option.AcceptCommand;
					buffer[2] = option.OptionCode;
					VerboseLog(LogLevel.Debug, "Sending {0} accept option for: {1} (0x{2:X2}).", option.AcceptName, option.OptionName, option.OptionCode);
					// The message is three bytes: IAC, the command, the option.
					TlsSend(buffer, 0, 3, SocketFlags.None);
					break;
			}

			option.State = OptionState.IsYes;
			VerboseLog(LogLevel.Debug, "Accepted: {0} (0x{1:X2}).", option.OptionName, option.OptionCode);
		}

		void RefuseOption(SENDER option)
		{
			// A refusal is always sent, even if the option was already refused.
			byte[] ret = OptionSubnegotiation;
			ret[1] = option.RefuseCommand;

			ret[2] = option.OptionCode;
			VerboseLog(LogLevel.Debug, "Sending {0} refuse option for: {1} (0x{2:X2}).", option.RefuseName, option.OptionName, option.OptionCode);
			TlsSend(ret, 0, 3, SocketFlags.None);
			option.State = OptionState.Refused;

			VerboseLog(LogLevel.Debug, "Refused: {0} (0x{1:X2}).", option.OptionName, option.OptionCode);
		}

		void RequestOption(SENDER option)
		{
			// Sends the request only from No or Refused; WantYes is already waiting for a reply,
			// and IsYes is already on.
			switch (option.State)
			{
				case OptionState.No:
				case OptionState.Refused:
					byte[] buffer = OptionSubnegotiation;
					buffer[1] = option.AcceptCommand;
					buffer[2] = option.OptionCode;
					VerboseLog(LogLevel.Debug, "Sending {0} request option for: {1} (0x{2:X2}).", option.AcceptName, option.OptionName, option.OptionCode);
					TlsSend(buffer, 0, 3, SocketFlags.None);
					break;

				default:
					// WantYes
					// - request already sent, wait for response

					// IsYes
					// - we should not send request
					//   because we have this option enabled

					return;
			}

			// WantYes makes AcceptOption treat the peer's answer as a confirmation and send
			// nothing back.
			option.State = OptionState.WantYes;
		}

		void SendOptionSubnegotiation(SENDER option)
		{
			// Every message is IAC SB code ... IAC SE; option codes not listed send nothing.
			byte[] buffer = OptionSubnegotiation;
			switch (option.OptionCode)
			{
				// NAWS option
				case TELNET_OPTION_NAWS:
					buffer[1] = TELNET_COMMAND_SB;
					buffer[2] = option.OptionCode;

					// Starts after IAC SB NAWS. For example, 80x25 gives 00 50 00 19, and a width
					// of 255 gives 00 FF FF with the IAC doubled.
					int offset = 3;
					// subnegotiations are really tricky [RFC1053]
					// if bytes in subnegotiation must contains 0xFF (which is IAC)
					// we must escape (=> IAC, IAC)
					string size = ConvertWindowSizeCommand(buffer, ref offset, false);
					buffer[offset++] = TELNET_COMMAND_IAC;
					buffer[offset++] = TELNET_COMMAND_SE;

					VerboseLog(LogLevel.Debug, "Sending subnegotiation About Window Size ({0}).", size);
					TlsSend(buffer, 0, offset, SocketFlags.None);
					break;

				// Terminal type
				case TELNET_OPTION_TERMINAL_TYPE:
					buffer[1] = TELNET_COMMAND_SB;
					buffer[2] = option.OptionCode;
					// IS is followed by the terminal name in ASCII.
					buffer[3] = SUBNEGOTIATION_IS;

					offset = 4;
					// TERMINAL name
					string command = ConvertTerminalNameCommand(buffer, ref offset, false);
					buffer[offset++] = TELNET_COMMAND_IAC;
					// seal command
					buffer[offset++] = TELNET_COMMAND_SE;

					VerboseLog(LogLevel.Debug, "Sending subnegotiation Terminal Type ({0}).", command);
					TlsSend(buffer, 0, offset, SocketFlags.None);
					break;

				// Terminal speed
				case TELNET_OPTION_TERMINAL_SPEED:
					buffer[1] = TELNET_COMMAND_SB;
					buffer[2] = option.OptionCode;
					buffer[3] = SUBNEGOTIATION_IS;

					offset = 4;
					// Speed is sent as ASCII text.
					command = ConvertTerminalSpeedCommand(buffer, ref offset, false);

					buffer[offset++] = TELNET_COMMAND_IAC;
					buffer[offset++] = TELNET_COMMAND_SE;

					VerboseLog(LogLevel.Debug, "Sending subnegotiation Terminal Speed ({0}).", command);
					TlsSend(buffer, 0, offset, SocketFlags.None);
					break;

				// Update environment
				case TELNET_OPTION_NEW_ENVIRON:
					buffer[1] = TELNET_COMMAND_SB;
					buffer[2] = option.OptionCode;
					buffer[3] = SUBNEGOTIATION_IS;

					offset = 4;
					// System variables are written as VAR entries and user variables as USERVAR
					// entries, then the message is closed with IAC SE.
					int count = 0;

					foreach (KeyValuePair<string, string> pair in telnet.Settings.SystemVariables)
					{
						// store variables
						byte[] newRet = StoreNewEnvironmentVariables(buffer, ref offset, NEW_ENV_VAR, pair.Key, pair.Value);
						// StoreNewEnvironmentVariables may return a larger array; storing it back
						// keeps OptionSubnegotiation pointing at it for later messages.
						if (newRet.Length != buffer.Length)
							buffer = _option_subnegotiation = newRet;
						count++;
					}

					foreach (KeyValuePair<string, string> pair in telnet.Settings.UserVariables)
					{
						// store variables
						byte[] newRet = StoreNewEnvironmentVariables(buffer, ref offset, NEW_ENV_USERVAR, pair.Key, pair.Value);
						if (newRet.Length != buffer.Length)
							buffer = _option_subnegotiation = newRet;
						count++;
					}

					buffer[offset++] = TELNET_COMMAND_IAC;
					buffer[offset++] = TELNET_COMMAND_SE;

					VerboseLog(LogLevel.Debug, "Sending subnegotiation New-Environment ({0} variable{1}).", count, count == 1 ? "" : "s");
					TlsSend(buffer, 0, offset, SocketFlags.None);
					break;

				// Authentication answers the server's SEND by choosing TLS, or throws.
				case TELNET_OPTION_AUTHENTICATION:
					AuthenticationHandshake(option);
					break;
			}
		}

		void AuthenticationHandshake(SENDER option)
		{
			bool sslSupported = false;

			for (int i = 0; i < subnegotiationContent.Count; i += 2)
			{
				if (subnegotiationContent[i] == 7)
				{
					if (i + 1 < subnegotiationContent.Count && subnegotiationContent[i + 1] != 0)
						throw new TelnetException("Server uses unsupported TLS/SSL negotiation routine.", NetworkSessionExceptionStatus.ProtocolError);

					sslSupported = true;
					break;
				}
			}

			if (!sslSupported)
				throw new TelnetException("Server doesn't support Telnet/SSL.", NetworkSessionExceptionStatus.ProtocolError);

			// The reply is IAC SB AUTH IS, the three bytes explained beside them, then IAC SE: 9
			// bytes.
			byte[] buffer = OptionSubnegotiation;
			buffer[1] = TELNET_COMMAND_SB;
			buffer[2] = option.OptionCode;
			buffer[3] = 0;
			buffer[4] = 0x07; // Negotiate Transport Layer Security
			buffer[5] = 0x00; // Caller is a Client.
			buffer[6] = 0x01; // Client does support requested TLS/SSL.
			buffer[7] = TELNET_COMMAND_IAC;
			buffer[8] = TELNET_COMMAND_SE;
			BasicLog(LogLevel.Debug, "Sending subnegotiation Authentication (SSL).");

			TlsSend(buffer, 0, 9, SocketFlags.None);
		}

		void ProcessSubnegotiationContent(SENDER option)
		{
			byte type = option.OptionCode;

			switch (type)
			{
				case TELNET_OPTION_AUTHENTICATION:
					// Only the exact REPLY body 07 00 02 starts the TLS upgrade; any other
					// authentication reply throws, and other options' replies are ignored.
					if (subnegotiationContent.Count == 3 &&
						subnegotiationContent[0] == 7 &&
						subnegotiationContent[1] == 0 &&
						subnegotiationContent[2] == 2)
					{
						SecureImplicit();
					}
					else
					{
						throw new TelnetException("Server uses unsupported TLS/SSL negotiation routine.", NetworkSessionExceptionStatus.ProtocolError);
					}
					break;

				default:
					break;
			}
		}

		// Private functions

		// Store variable value into new environment message
		static byte[] StoreNewEnvironmentVariables(byte[] buffer, ref int offset, byte type, string key, string value)
		{
			// A null name or value is written as empty. UTF-8 never produces byte 255, so these
			// bytes need no IAC doubling.
			byte[] variableBuffer = Encoding.UTF8.GetBytes(EscapeNewEnvironmentString((key == null) ? "" : key));
			byte[] valueBuffer = Encoding.UTF8.GetBytes(EscapeNewEnvironmentString((value == null) ? "" : value));

			// The +2 covers the type byte and the VALUE marker, and comparing against Length-2
			// keeps room for IAC SE. For example, offset 50 with a 10-byte name and a 5-byte value
			// gives 67 ≥ 62, so the array grows to max(128, 69) = 128.
			int newLength = offset + variableBuffer.Length + valueBuffer.Length + 2;
			if (newLength >= buffer.Length - 2)
			{
				byte[] newRet = new byte[Math.Max(buffer.Length * 2, newLength + 2)];
				Array.Copy(buffer, 0, newRet, 0, offset);
				buffer = newRet;
			}

			// SubNegotiation
			buffer[offset++] = type;

			Array.Copy(variableBuffer, 0, buffer, offset, variableBuffer.Length);
			offset += variableBuffer.Length;

			buffer[offset++] = NEW_ENV_VALUE;

			Array.Copy(valueBuffer, 0, buffer, offset, valueBuffer.Length);
			offset += valueBuffer.Length;

			// return possibly new buffer
			return buffer;
		}

		/// <summary>
		/// Applied to both names and values before encoding; the four characters replaced are the
		/// VAR, VALUE, ESC and USERVAR codes.
		/// </summary>
		static string EscapeNewEnvironmentString(string data)
		{
			return data.Replace(
				"\0", "\x0002\0").Replace(
				"\x0001", "\x0002\x0001").Replace(
				"\x0002", "\x0002\x0002").Replace(
				"\x0003", "\x0002\x0003");
		}

		#region speed optimized

		string ConvertWindowSizeCommand(byte[] buffer, ref int offset, bool sendAway)
		{
			// Each dimension is written as high byte then low byte, and each byte passes through
			// ReplaceTelnetCommands so that a 255 is doubled.
			buffer[offset] = (byte)((termWidth >> 8) & 0xFF);
			ReplaceTelnetCommands(buffer, ref offset, sendAway);
			buffer[offset] = (byte)(termWidth & 0xFF);
			ReplaceTelnetCommands(buffer, ref offset, sendAway);
			buffer[offset] = (byte)((termHeight >> 8) & 0xFF);
			ReplaceTelnetCommands(buffer, ref offset, sendAway);
			buffer[offset] = (byte)(termHeight & 0xFF);
			ReplaceTelnetCommands(buffer, ref offset, sendAway);

			return string.Format(CultureInfo.InvariantCulture, "{0}x{1}", termWidth, termHeight);
		}

		// escapes the byte at the offset and moves the offset behind it
		void ReplaceTelnetCommands(byte[] buffer, ref int offset, bool sendAway)
		{
			// Doubling an IAC moves the offset one extra place. sendAway is false in every call
			// here, so the SE branch is never taken.
			if (buffer[offset] == TELNET_COMMAND_IAC)
				buffer[++offset] = TELNET_COMMAND_IAC;

			if (sendAway && buffer[offset] == TELNET_COMMAND_SE)
				buffer[++offset] = TELNET_COMMAND_SE;

			offset++;
		}

		string ConvertTerminalNameCommand(byte[] buffer, ref int offset, bool sendAway)
		{
			string name = this.terminalType;
			// ASCII encoding turns non-ASCII characters into '?'; at most 40 bytes are copied,
			// which keeps the message inside the 64-byte scratch buffer.
			byte[] nameBuffer = Encoding.ASCII.GetBytes(name);
			int length = Math.Min(40, nameBuffer.Length);
			// no more than 40 bytes
			Array.Copy(nameBuffer, 0, buffer, offset, length);
			offset += length;
			return name;
		}

		string ConvertTerminalSpeedCommand(byte[] buffer, ref int offset, bool sendAway)
		{
			// Always the two default speeds, whatever the real line speed.
			string speed = string.Format(CultureInfo.InvariantCulture, "{0},{1}", DefaultInputSpeed, DefaultOutputSpeed);
			// (speed is in ASCII, not binary like others)
			byte[] speedBuffer = Encoding.ASCII.GetBytes(speed);
			Array.Copy(speedBuffer, 0, buffer, offset, speedBuffer.Length);
			offset += speedBuffer.Length;
			return speed;
		}
		#endregion

		// Get or create option

		NvtOption GetOption(byte optionId)
		{
			// options are stored into hashtable to avoid multiple declaration
			NvtOption option = (NvtOption)options[optionId];
			// Options are created on first mention, so unknown codes also get an entry whose name
			// reads "Unknown".
			if (option == null)
			{
				option = new NvtOption(optionId);
				options[optionId] = option;
			}

			return option;
		}

		/// <summary>
		/// Holds the negotiation state for one direction of one option and supplies the command
		/// bytes and names used to accept or refuse it.
		/// </summary>
		abstract class SENDER
		{
			OptionState state;
			protected NvtOption Option;

			/// <summary>
			/// Command sent to accept or request the option.
			/// </summary>
			public abstract byte AcceptCommand { get; }

			/// <summary>
			/// Command sent to refuse the option.
			/// </summary>
			public abstract byte RefuseCommand { get; }

			/// <summary>
			/// Name of the accept command.
			/// </summary>
			public abstract string AcceptName { get; }

			/// <summary>
			/// Name of the refuse command.
			/// </summary>
			public abstract string RefuseName { get; }

			public abstract bool Excited { get; }

			/// <summary>
			/// Code of the option.
			/// </summary>
			public byte OptionCode
			{
				get { return Option.OptionValue; }
			}

			/// <summary>
			/// Description of the option.
			/// </summary>
			public string OptionName
			{
				get { return Option.OptionName; }
			}

			/// <summary>
			/// Moved between No, WantYes, IsYes and Refused by AcceptOption, RefuseOption,
			/// RequestOption and the WONT/DONT handling.
			/// </summary>
			public OptionState State
			{
				get { return state; }
				set { state = value; }
			}

			public SENDER(NvtOption option)
			{
				Option = option;
			}
		}

		/// <summary>
		/// Our own side of an option: accepting sends WILL, refusing sends WON'T.
		/// </summary>
		class SenderWill : SENDER
		{
			/// <summary>
			/// WILL
			/// </summary>
			public override byte AcceptCommand { get { return TELNET_COMMAND_WILL; } }

			/// <summary>
			/// WON'T
			/// </summary>
			public override byte RefuseCommand { get { return TELNET_COMMAND_WONT; } }

			public override string AcceptName { get { return "WILL"; } }

			public override string RefuseName { get { return "WON'T"; } }

			public override bool Excited { get { return true; } }

			public SenderWill(NvtOption option)
			  : base(option)
			{
			}
		}

		/// <summary>
		/// The remote side of an option: accepting sends DO, refusing sends DON'T.
		/// </summary>
		class SenderDo : SENDER
		{
			/// <summary>
			/// DO
			/// </summary>
			public override byte AcceptCommand { get { return TELNET_COMMAND_DO; } }

			/// <summary>
			/// DON'T
			/// </summary>
			public override byte RefuseCommand { get { return TELNET_COMMAND_DONT; } }

			public override string AcceptName { get { return "DO"; } }

			public override string RefuseName { get { return "DON'T"; } }

			public override bool Excited { get { return false; } }

			public SenderDo(NvtOption option)
			  : base(option)
			{
			}
		}

		/// <summary>
		/// One per option code. The two senders are created on first access and then reused, so
		/// their states persist for the life of the channel.
		/// </summary>
		class NvtOption
		{
			byte optionValue;

			SENDER willSender, doSender;

			public byte OptionValue { get { return optionValue; } }

			/// <summary>
			/// Readable names used only in log messages.
			/// </summary>
			public string OptionName
			{
				get
				{
					switch (optionValue)
					{
						// Binary Transmission
						case TELNET_OPTION_BINARY_TRANSMISSION:
							return "Binary Transmission";
						// Echo
						case TELNET_OPTION_ECHO:
							return "Echo";
						// Suppress Go Ahead
						case TELNET_OPTION_SUPPRESS_GO_AHEAD:
							return "Suppress Go Ahead";
						// Status
						case TELNET_OPTION_STATUS:
							return "Status";
						// Terminal Type
						case TELNET_OPTION_TERMINAL_TYPE:
							return "Terminal Type";
						// End Of Record
						case TELNET_OPTION_EOR:
							return "End Of Record";
						// Negotiate About Window Size
						case TELNET_OPTION_NAWS:
							return "Negotiate About Window Size";
						// Terminal Speed
						case TELNET_OPTION_TERMINAL_SPEED:
							return "Terminal Speed";
						// Remote Flow Control
						case TELNET_OPTION_TOGGLE_FLOW_CONTROL:
							return "Remote Flow Control";
						// X Display Location
						case TELNET_OPTION_X_DISPLAY_LOCATION:
							return "X Display Location";
						// Environment
						case TELNET_OPTION_ENVIRON:
							return "Environment";
						// Authentication
						case TELNET_OPTION_AUTHENTICATION:
							return "Authentication";
						// New-Environment
						case TELNET_OPTION_NEW_ENVIRON:
							return "New-Environment";
						// Start TLS
						case TELNET_OPTION_START_TLS:
							return "Start TLS";
						default:
							return "Unknown";
					}
				}
			}

			public SENDER WillSender
			{
				get
				{
					if (willSender == null)
						willSender = new SenderWill(this);
					return willSender;
				}
			}

			public SENDER DoSender
			{
				get
				{
					if (doSender == null)
						doSender = new SenderDo(this);
					return doSender;
				}
			}

			public NvtOption(byte optionCode)
			{
				optionValue = optionCode;
			}
		}

		enum TelnetState
		{
			NormalData = 0,
			SendingCRLF = 1,
			CommandReadingWILL = 2,
			CommandReadingWONT = 3,
			CommandReadingDO = 4,
			CommandReadingDONT = 5,
			CommandReadingSB = 6,
			ReadingSubnegotiationCmd = 7,
			WaitingForTLS = 10,
			ReadingSubnegotiation = 11,
			ReadingSubnegotiationIAC = 12,
			CustomCharSequence = 13,
			ReadingSubnegotiationEchar = 14,
			ReadingSubnegotiationSecondEchar = 15
		}

		/// <summary>
		/// No means never negotiated, WantYes means we sent a request and await the answer, IsYes
		/// means active, and Refused means refused by either side and open to a new request.
		/// </summary>
		enum OptionState
		{
			No = 0,
			WantYes = 1,
			IsYes = 3,
			Refused = 4,
		}

		/// <summary>
		/// Normal passes data bytes through, Command follows IAC, the Reading states wait for an
		/// option byte or a subnegotiation body, and AfterCarriageReturn decides whether a NUL
		/// after CR is dropped.
		/// </summary>
		enum ParserState
		{
			Normal = 0,
			AfterCarriageReturn = 99,
			Command = 1,
			ReadingWill = 2,
			ReadingDo = 3,
			ReadingWont = 4,
			ReadingDont = 5,
			ReadingSubnegotiationOption = 6,
			ReadingSubnegotiation = 7,
			ReadingSubnegotiationIac = 8,
		}
	}
}
